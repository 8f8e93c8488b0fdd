-- Datenbank etat-db.mdb in Version 1; dbupdate.update() bringt sie beim ersten Start auf den neuesten Stand
CREATE TABLE dbversion (id INTEGER PRIMARY KEY, version INT NOT NULL);
CREATE TABLE tbl_kostenstellen (ID INTEGER PRIMARY KEY AUTOINCREMENT, Bezeichnung TEXT(255) COLLATE NOCASE, alt BIT NOT NULL DEFAULT 0);
CREATE TABLE tbl_Buchungsarten (ID INTEGER PRIMARY KEY AUTOINCREMENT, Bezeichnung TEXT(255) COLLATE NOCASE, positiv BIT NOT NULL DEFAULT 0, standard BIT NOT NULL DEFAULT 0);
CREATE TABLE tbl_Buchungen (ID INTEGER PRIMARY KEY AUTOINCREMENT, id_Kostenstelle INT, id_Buchungsart INT, Datum DATETIME, virtuelle_Buchung BIT NOT NULL DEFAULT 0, Bezeichnung TEXT(255) COLLATE NOCASE, Betrag CURRENCY);
CREATE TABLE tbl_Haushaltsjahr (ID INTEGER PRIMARY KEY AUTOINCREMENT, Bezeichnung TEXT(255) COLLATE NOCASE, Start DATETIME, Ende DATETIME);
CREATE TABLE tbl_Etat (id_Haushaltsjahr INT, id_kostenstelle INT, Summe CURRENCY);
CREATE TABLE tbl_user (ID INTEGER PRIMARY KEY AUTOINCREMENT, Benutzername TEXT(255) COLLATE NOCASE, pwhash TEXT(255) COLLATE NOCASE, admin BIT NOT NULL DEFAULT 0, etatsverwalten BIT NOT NULL DEFAULT 0);

INSERT INTO dbversion (id, version) VALUES (1, 1);
INSERT INTO tbl_kostenstellen (ID, Bezeichnung, alt) VALUES (0, 'unbekannt', 0);
INSERT INTO tbl_Buchungsarten (ID, Bezeichnung, positiv, standard) VALUES (0, 'Einnahme', 1, 0);
INSERT INTO tbl_Buchungsarten (ID, Bezeichnung, positiv, standard) VALUES (1, 'Ausgabe', 0, 1);
INSERT INTO tbl_user (Benutzername, pwhash, admin, etatsverwalten) VALUES ('admin', '', 1, 1);
