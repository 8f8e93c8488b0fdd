using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace FennoTo.hilfsmethoden
{
    public static class lizenzdaten
    {
        /// <summary>
        /// Öffentlicher Schlüssel, mit dem die Signatur der Lizenzdatei geprüft wird
        /// </summary>
        const string publickey = "<RSAKeyValue><Modulus>zYp59xH9fDgi9C7T4H40IuxHyRWOFnzwPgIHuZJ9j0+Zat7CTon6WObqs/l6fYD/ssOeaaLxuMKQfll6uDR5/WFnqRPz6xZnk38sbLc//2240ysoMUXq7AYIbndPbmmYw0VcR7AVd1Gvx/9bN9cEKncTxzSY6F3SbZdxpEE7x5K7+K7Ou+F9tFBPcwrKG6LZz1OvDmD0UxCX3EpSvST9MLAEikiP9aVDgaJWAy77ttytEBktFN+STKk7/GuLu0Zb5KjLdK9LrPZqge2SS6oM8EYArS/wfVbO3S3fCWAe8P64ncoXlRAQYNntIn3oNqEIQgFOFqi17O1j5ucLfiSJ2Q==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// Liest die Lizenzdatei lizenz.key aus dem Programmordner: erste Zeile der Lizenztext,
        /// zweite Zeile dessen Signatur (RSA, SHA-256) in Base64
        /// </summary>
        /// <param name="progpfad">Programmordner</param>
        /// <returns>lizenz, die nur bei gültiger Signatur ok ist; eine fehlende oder fehlerhafte Datei ist nicht ok</returns>
        public static lizenz keyfile_lesen(string progpfad)
        {
            bool ok;
            try
            {
                string[] zeilen = File.ReadAllLines(progpfad + "\\lizenz.key");
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(publickey);
                    ok = rsa.VerifyData(Encoding.UTF8.GetBytes(zeilen[0]), "SHA256", Convert.FromBase64String(zeilen[1]));
                }
            }
            catch (Exception)
            {
                ok = false;
            }
            return new lizenz(ok);
        }
    }
}
