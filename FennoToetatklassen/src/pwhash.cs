using System;
using System.Security.Cryptography;
using System.Text;

namespace FennoTo.hilfsmethoden
{
    public static class pwhash
    {
        /// <summary>
        /// Gibt den SHA-256-Hash des Passworts als Hex-String zurück
        /// </summary>
        /// <param name="pw">Passwort</param>
        /// <returns>Hash; ein leeres Passwort ergibt einen leeren String (siehe userdaten.istpwleer)</returns>
        public static string getpwhash(string pw)
        {
            if (pw == "")
            {
                return "";
            }
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(pw))).Replace("-", "");
            }
        }
    }
}
