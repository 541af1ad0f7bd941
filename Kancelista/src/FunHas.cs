/*
 * Converts a password to uppercase hex text and back by XORing its UTF-8 bytes with a key stream
 * derived from the login. Both directions call the same Szyfruj, because XOR undoes itself.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Kancelista
{
    //-----------------------------------------------------
    // Kodowanie haseł zapisywanych w rejestrze i w tablicy db_users.
    // Klucz zależy tylko od loginu, bo db_users.haslo czytają wszystkie stanowiska.
    //-----------------------------------------------------
    class FunHas
    {
        public static string HasloKoduj(string par_haslo, string par_login)
        {
            // An empty or null password gives an empty string; otherwise there are two hex digits
            // per byte.
            if (string.IsNullOrEmpty(par_haslo)) return "";
            byte[] dane = Encoding.UTF8.GetBytes(par_haslo);
            Szyfruj(dane, par_login);
            StringBuilder wynik = new StringBuilder();
            foreach (byte b in dane) wynik.Append(b.ToString("X2"));
            return wynik.ToString();
        }

        public static string HasloDekoduj(string par_kod, string par_login)
        {
            try
            {
                // Empty or odd-length input cannot be hex pairs and returns empty, as does a
                // non-hex pair caught below.
                if (string.IsNullOrEmpty(par_kod) || par_kod.Length % 2 != 0) return "";
                byte[] dane = new byte[par_kod.Length / 2];
                for (int i = 0; i < dane.Length; i++)
                    dane[i] = Convert.ToByte(par_kod.Substring(2 * i, 2), 16);
                Szyfruj(dane, par_login);
                return Encoding.UTF8.GetString(dane);
            }
            catch (FormatException)
            {
                return "";
            }
        }

        // XOR ze strumieniem bajtów wyliczonym z loginu (operacja odwracalna)
        private static void Szyfruj(byte[] dane, string par_login)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // SHA-256 of a fixed prefix plus the lower-cased login, so login case does not
                // matter and null counts as empty. The 32 key bytes repeat for longer input.
                byte[] klucz = sha.ComputeHash(Encoding.UTF8.GetBytes("Kancelista:" + (par_login ?? "").ToLowerInvariant()));
                for (int i = 0; i < dane.Length; i++)
                    dane[i] ^= klucz[i % klucz.Length];
            }
        }
    }
}
