/*
 * Reads, checks and registers the program licence. A licence code is a 64-character key/IV header
 * followed by Base64 Rijndael ciphertext, which DecryptRJ256 turns into a '|'-separated record
 * (company, workstation, key, count, program, version, end date). Odczyt fills the shared
 * ParSys.Licencja* fields from that record and sets LicencjaStatus, and Sprawdz relies on those
 * fields to decide whether to show the demo dialog. RejStanowisko then records this machine in the
 * db_login table under the licence key, so Odczyt must have run first to fill LicencjaKlucz and
 * LicencjaLiczba. EncryptRJ256 builds codes in the same header-plus-Base64 shape using random
 * letters from rand_char.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Management;
using System.Data;
using System.Data.SqlClient;

namespace Kancelista
{
    class FunLic
    {
        /// <summary>
        /// Resets every licence field in ParSys to empty or zero and the status to "brak". Both
        /// failure paths of Odczyt call it, so a bad code never leaves values from a partly parsed
        /// record behind.
        /// </summary>
        public static void Clear()
        {
            ParSys.LicencjaKod          = "";
            ParSys.LicencjaFirma        = "";
            ParSys.LicencjaStanowisko   = "";
            ParSys.LicencjaWersja       = "";
            ParSys.LicencjaKlucz        = "";
            ParSys.LicencjaLiczba       = 0;
            ParSys.LicencjaStatus       = "brak";
        }
        
        /// <summary>
        /// Returns true only when the record decrypts, splits into at least seven fields, has a
        /// count that parses as Int32, a date that parses and a known version name; otherwise the
        /// licence fields are cleared and false is returned. LicencjaStatus can be "ok", "+14" or
        /// "brak", and a true result does not mean the status is "ok".
        /// </summary>
        public static bool Odczyt( string par_kod )
        {
            // An empty code is not sent to DecryptRJ256, which would throw on Substring(0, 64).
            if ( par_kod.Length == 0 )
            {
                Clear();
                return false;
            }

            bool    bNaprawione; //Blad w systemie licensji blad konwersji itp wymagane aktualizacji kluczy
            bool    bResult = false;
            string  sKod, DekodowanyTekst;
            string[] parametry;
            DateTime date;
                
            try
            {
                ParSys.LicencjaStatus = "brak";
                bNaprawione = false;
                sKod = par_kod;

                DekodowanyTekst = DecryptRJ256(sKod);
                // Decryption leaves NUL characters from zero padding and from the unused end of
                // its buffer, so they are removed before splitting to keep them out of the last
                // field.
                DekodowanyTekst = DekodowanyTekst.Replace("\0", "");
                parametry       = DekodowanyTekst.Split(new string[] { "|" }, StringSplitOptions.None);
                
                ParSys.LicencjaFirma        = parametry[0];
                ParSys.LicencjaStanowisko   = parametry[1];
                ParSys.LicencjaKlucz        = parametry[2];
                // Convert.ToInt32 throws on text that is not a number, and the catch block then
                // clears everything. Field 4 is not read here.
                ParSys.LicencjaLiczba       = Convert.ToInt32(parametry[3]);
                ParSys.LicencjaWersja       = parametry[5];

                // Only the first 10 characters of the date field are parsed, which fits a
                // yyyy-MM-dd date with a time part after it. A field shorter than 10 characters
                // throws and ends in the catch block.
                parametry[6]                = parametry[6].Substring( 0, 10 );
                if ( DateTime.TryParse( parametry[6], out date ) )
                {
                    ParSys.LicencjaDatado = date;
                }
                else
                {
                    // If parsing fails, date holds DateTime.MinValue, so the status checks below
                    // give "brak", and Clear runs afterwards anyway.
                    bNaprawione = true;
                }

                // The non-short-circuit & evaluates all four comparisons, and the result is true
                // only when the version matches none of the four names.
                if ( ParSys.LicencjaWersja != "demo" &
                     ParSys.LicencjaWersja != "Standard" &
                     ParSys.LicencjaWersja != "Optimum" &
                     ParSys.LicencjaWersja != "Premium" )
                {
                    bNaprawione = true;
                }
                
                if (ParSys.LicencjaWersja != "demo")
                {
                    // ProgramWersja is set before the record is known to be valid, and Clear does
                    // not reset it.
                    ParSys.ProgramWersja    = ParSys.LicencjaWersja;
                }

                // A licence counts as "ok" through the day after its end date. For example, an end
                // date of yesterday still meets Today minus one day <= date.
                if (DateTime.Today.AddDays(-1) <= date)
                {
                    ParSys.LicencjaStatus = "ok";
                }
                else if ((DateTime.Now - date).TotalDays <= 14) //+14
                {
                    if (ParSys.LicencjaWersja != "demo")
                    {
                        ParSys.LicencjaStatus = "+14";
                    }
                    else
                    { 
                        ParSys.LicencjaStatus = "brak";
                    }
                }
                else
                {
                    ParSys.LicencjaStatus = "brak";
                }

                if (bNaprawione)
                {
                    Clear();
                    bResult = false;
                }
                else
                {
                    // The code is stored only when the record is valid, so ParSys.LicencjaKod
                    // always holds the last code that passed.
                    ParSys.LicencjaKod = par_kod;
                    bResult = true;
                }
            }
            catch
            {
                Clear();
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Converts by getting ISO-8859-2 bytes for the string and re-encoding them as UTF-8, so
        /// characters outside that code page come out as the encoder's replacement character.
        /// </summary>
        private static string Latin2ToUTF8(string lancuch)
        {
            Encoding z = Encoding.GetEncoding("iso-8859-2");
            Encoding d = Encoding.UTF8;
            string s = lancuch;
            byte[] z1 = z.GetBytes(s);
            byte[] d1 = Encoding.Convert(z, d, z1);
            string d2 = Encoding.UTF8.GetString(d1);
            return d2;
        }
                
        /// <summary>
        /// Decrypts the code and returns one named field as a string. It returns "" for an empty
        /// code, an unknown name, a failed decryption or a record with too few fields.
        /// </summary>
        public static string OdczytParametr(string par_parametr, string par_kod)
        {
            if (par_kod.Length == 0)
            {
                return "";
            }

            string sKod, DekodowanyTekst, wynik;
            string[] parametry;

            string sParametr;
            int    iParametr;
            DateTime date;

            try
            {
                sKod            = par_kod;
                DekodowanyTekst = DecryptRJ256(sKod);
                // Unlike Odczyt, NUL characters are not removed here, so they stay in whatever
                // field ends the decrypted text.
                parametry       = DekodowanyTekst.Split(new string[] { "|" }, StringSplitOptions.None);
                
                switch (par_parametr)
                {
                    case "firma":
                        wynik = parametry[0];
                        break;
                    
                    case "stanowisko":
                        wynik = parametry[1];
                        break;

                    case "klucz":
                        wynik = parametry[2];
                        break;

                    case "liczba":
                        sParametr = parametry[3];
                        // A count that does not parse is returned as "0" instead of failing.
                        if ( Int32.TryParse( sParametr, out iParametr ) )
                        {
                            wynik = iParametr.ToString();
                        }
                        else
                        {
                            wynik = "0";
                        }
                        break;

                    case "program":
                        wynik = parametry[4];
                        break;

                    case "wersja":
                        sParametr = parametry[5];
                        // Only the four known version names are passed through; any other value is
                        // returned as "".
                        if (sParametr == "demo" | sParametr == "Standard" | sParametr == "Optimum" | sParametr == "Premium" )
                        {
                            wynik = parametry[5];
                        }
                        else
                        { 
                            wynik = "";
                        }
                        break;

                    case "datado": //2024-12-01
                        sParametr = parametry[6];
                        // The whole field is parsed and normalised to yyyy-MM-dd, so a date with a
                        // time part still returns only the date.
                        if ( DateTime.TryParse( sParametr, out date ) )
                        {
                            wynik = date.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            wynik = "";
                        }
                        break;

                    default:
                        return "";
                }
            }
            catch
            {
                return "";
            }

            return wynik;
        }

        /// <summary>
        /// Re-reads the stored licence code so the status reflects the current clock. Only a paid
        /// licence with status "ok" skips the dialog, so "+14" and demo licences always see
        /// dlgDemo. The dialog's OK result then decides the outcome.
        /// </summary>
        public static bool Sprawdz(Form par_parent)
        {
            ParSys.LicencjaData = DateTime.Now;
            FunLic.Odczyt( ParSys.LicencjaKod );

            if (ParSys.LicencjaStatus == "ok" & ParSys.LicencjaWersja != "demo")
            {
                return true;
            }
              
            // The modal dialog is owned by par_parent. Its DialogResult after closing is the only
            // thing that decides the return value.
            Form frmDemo = new dlgDemo( "" );
            frmDemo.ShowDialog( par_parent );

            if ( frmDemo.DialogResult == DialogResult.OK )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Registers this workstation in db_login for the current licence key and returns false
        /// when the database date query or the insert fails, or when no row with the key exists
        /// afterwards. With no licence key, or with an empty hardware serial, it skips registration
        /// and returns true.
        /// </summary>
        public static bool RejStanowisko(Form par_parent)
        {
            string zapytanie, komp_id, komp_name, komp_ip;
            bool bResult;

            // Gets the server's current date with the time cut to midnight.
            zapytanie = "SELECT DATEADD(day, DATEDIFF(day, 0, GETDATE()), 0) ";
            ParSys.BazaData = FunBaza.ExecuteSelectDate( zapytanie, DateTime.Today.AddDays(-1) );

            // Yesterday is passed as the fallback value, so getting it back is treated as a failed
            // query.
            if ( ParSys.BazaData == DateTime.Today.AddDays(-1) )
            {
               return false;
            }

            if (ParSys.LicencjaKlucz.Length > 0)
            {
                // Style 111 formats as yyyy/mm/dd, so this comparison deletes every login row not
                // dated today on the server. The table then only ever holds today's registrations.
                zapytanie = "DELETE FROM db_login WHERE CONVERT(NVARCHAR(10),data,111) != CONVERT(NVARCHAR(10),GETDATE(),111) ";
                bResult = FunBaza.ExecuteNonQuery(zapytanie);
                
                if (bResult)
                {
                    komp_id = FunLic.GetSerial();

                    if (komp_id.Length > 0 )
                    {
                        komp_name = System.Environment.MachineName;
                        komp_ip = FunLic.GetIP();

                        // The machine name is cut to 30 characters before it is written to
                        // komp_name.
                        if (komp_name.Length > 30)
                        {
                            komp_name = komp_name.Substring(0, 30);
                        }

                        zapytanie = "SELECT * FROM db_login WHERE komp_id = '" + SqlTekst(komp_id) + "'";

                        // Each machine is inserted once per day. An existing komp_id row is kept
                        // as is, even if the key, name or IP has changed.
                        if (FunBaza.Exists(zapytanie) == false)
                        {
                            // The @ names are text placeholders replaced below, not SqlCommand
                            // parameters. Text values go through SqlTekst, and @liczba is written
                            // as a bare number.
                            zapytanie = "INSERT INTO db_login (data, komp_id, komp_name, komp_ip, klucz, liczba) VALUES (GETDATE(), '@komp_id', '@komp_name', '@komp_ip', '@klucz', @liczba) ";
                            zapytanie = zapytanie.Replace("@komp_id", SqlTekst(komp_id));
                            zapytanie = zapytanie.Replace("@komp_name", SqlTekst(komp_name));
                            zapytanie = zapytanie.Replace("@komp_ip", SqlTekst(komp_ip));
                            zapytanie = zapytanie.Replace("@klucz", SqlTekst(ParSys.LicencjaKlucz));
                            zapytanie = zapytanie.Replace("@liczba", ParSys.LicencjaLiczba.ToString());

                            if (!FunBaza.ExecuteNonQuery(zapytanie))
                            {
                                return false;
                            }
                        }

                        zapytanie = "SELECT count(*) FROM db_login WHERE klucz = '" + SqlTekst(ParSys.LicencjaKlucz) + "' ";
                        // The count is read as an integer with 1 and 0 as further arguments. A
                        // result of 0 means no row for this key was found after the insert, and
                        // the method fails.
                        int result = FunBaza.ExecuteSelectInt(zapytanie, 1, 0);
                                   
                        if (result == 0)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null value is returned as null.
        /// </summary>
        private static string SqlTekst(string par_tekst)
        {
            if (par_tekst == null)
            {
                return par_tekst;
            }

            return par_tekst.Replace("'", "''");
        }

        /// <summary>
        /// Splits the first 64 characters into a key string and an IV string and Base64-decodes the
        /// rest as the ciphertext. The length table is walked in order: even positions take
        /// characters for the key and odd positions take characters for the IV, each slice starting
        /// where the previous one ended.
        /// </summary>
        public static string DecryptRJ256(string prm_text_to_decrypt)
        {
            //RIJEWELFISH 256 algorytm 
            //Iv prefix/sufix 10 cyfr        
            string Iv_Key               = prm_text_to_decrypt.Substring(0 , 64);
            byte[] Iv_Key_Length        = { 9, 7, 7, 9, 6, 2, 4, 5, 6, 9 };
            string    strKey            = Iv_Key.Substring(0, Iv_Key_Length[0]) +
                                          Iv_Key.Substring(Iv_Key_Length[0] + Iv_Key_Length[1], Iv_Key_Length[2]) +
                                          Iv_Key.Substring(Iv_Key_Length[0] + Iv_Key_Length[1] + Iv_Key_Length[2] + Iv_Key_Length[3], Iv_Key_Length[4]) +
                                          Iv_Key.Substring(Iv_Key_Length[0] + Iv_Key_Length[1] + Iv_Key_Length[2] + Iv_Key_Length[3] + Iv_Key_Length[4] + Iv_Key_Length[5], Iv_Key_Length[6]) +
                                          Iv_Key.Substring(Iv_Key_Length[0] + Iv_Key_Length[1] + Iv_Key_Length[2] + Iv_Key_Length[3] + Iv_Key_Length[4] + Iv_Key_Length[5] + Iv_Key_Length[6] + Iv_Key_Length[7], Iv_Key_Length[8]);
            string    strIV             = Iv_Key.Substring(Iv_Key_Length[0], Iv_Key_Length[1]) +
                                          Iv_Key.Substring(Iv_Key_Length[0] + Iv_Key_Length[1] + Iv_Key_Length[2], Iv_Key_Length[3]) +
                                          Iv_Key.Substring(Iv_Key_Length[0] + Iv_Key_Length[1] + Iv_Key_Length[2] + Iv_Key_Length[3] + Iv_Key_Length[4], Iv_Key_Length[5]) +
                                          Iv_Key.Substring(Iv_Key_Length[0] + Iv_Key_Length[1] + Iv_Key_Length[2] + Iv_Key_Length[3] + Iv_Key_Length[4] + Iv_Key_Length[5] + Iv_Key_Length[6], Iv_Key_Length[7]) +
                                          Iv_Key.Substring(Iv_Key_Length[0] + Iv_Key_Length[1] + Iv_Key_Length[2] + Iv_Key_Length[3] + Iv_Key_Length[4] + Iv_Key_Length[5] + Iv_Key_Length[6] + Iv_Key_Length[7] + Iv_Key_Length[8], Iv_Key_Length[9]);

            prm_text_to_decrypt         = prm_text_to_decrypt.Substring(64);
            string  sEncryptedString    = prm_text_to_decrypt;
            RijndaelManaged
                    objRijndaelCSP      = new RijndaelManaged();

            objRijndaelCSP.Padding      = PaddingMode.Zeros;
            objRijndaelCSP.Mode         = CipherMode.CBC;
            objRijndaelCSP.KeySize      = 256;
            // Rijndael with a 256-bit block size (not AES), so both the key and the IV must come
            // to 32 ASCII bytes. CreateDecryptor throws otherwise.
            objRijndaelCSP.BlockSize    = 256;

            byte[] key                      = System.Text.Encoding.ASCII.GetBytes( strKey );
            byte[] IV                       = System.Text.Encoding.ASCII.GetBytes( strIV );
      
            ICryptoTransform objTransform   = objRijndaelCSP.CreateDecryptor( key, IV);
            byte[] encryptedBytes           = Convert.FromBase64String(sEncryptedString);

            // The buffer is one byte longer than the ciphertext and starts as zeros. Together with
            // zero padding, this is why the decoded text ends in NUL characters that callers
            // strip.
            byte[] plainTextBytes = new byte[encryptedBytes.Length + 1];
            MemoryStream objStream = new MemoryStream(encryptedBytes);
            CryptoStream objCryptoStream = new CryptoStream(objStream, objTransform, CryptoStreamMode.Read);
            objCryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            
            return System.Text.Encoding.UTF8.GetString( plainTextBytes );
        }

        /// <summary>
        /// Builds a code in the layout DecryptRJ256 reads: a 64-character header followed by Base64
        /// ciphertext. The header holds "==" plus 30 random letters (used as the IV) and 32 random
        /// letters (used as the key), cut into five slices each and interleaved.
        /// </summary>
        public static string EncryptRJ256(string prm_text_to_encrypt)
        {
            string  sToEncrypt          = prm_text_to_encrypt;
            string  Iv_Key;
            string  Iv_strKey;

            RijndaelManaged objRijndaelCSP = new RijndaelManaged();
            objRijndaelCSP.Padding = PaddingMode.Zeros;
            objRijndaelCSP.Mode = CipherMode.CBC;
            objRijndaelCSP.KeySize = 256;
            objRijndaelCSP.BlockSize = 256;

            byte[] encryptedBytes = null;
            byte[] bytesToBeEncrypted = null;
            byte[] IV = null;
            byte[] key = null;

            Iv_Key = "==" + rand_char(30);
            Iv_strKey = rand_char(32);

            string Iv_Key_1 = Iv_Key.Substring(0, 9);
            string Iv_Key_2 = Iv_Key.Substring(9, 7);
            string Iv_Key_3 = Iv_Key.Substring(16, 6);
            string Iv_Key_4 = Iv_Key.Substring(22, 4);
            string Iv_Key_5 = Iv_Key.Substring(26, 6);

            string Iv_Str_Key_1 = Iv_strKey.Substring(0, 7);
            string Iv_Str_Key_2 = Iv_strKey.Substring(7, 9);
            string Iv_Str_Key_3 = Iv_strKey.Substring(16, 2);
            string Iv_Str_Key_4 = Iv_strKey.Substring(18, 5);
            string Iv_Str_Key_5 = Iv_strKey.Substring(23, 9);


            // The slices alternate, one from the IV string and then one from the key string, and
            // add up to 64 characters.
            string Iv_Encrypt = Iv_Key_1 + Iv_Str_Key_1 + Iv_Key_2 + Iv_Str_Key_2 + Iv_Key_3 + Iv_Str_Key_3 +
                                Iv_Key_4 + Iv_Str_Key_4 + Iv_Key_5 + Iv_Str_Key_5;


            IV = System.Text.Encoding.ASCII.GetBytes( Iv_Key );
            key = System.Text.Encoding.ASCII.GetBytes( Iv_strKey );


            ICryptoTransform objTransform = objRijndaelCSP.CreateEncryptor(key, IV);
            MemoryStream objStream = new MemoryStream();
            CryptoStream objCryptoStream = new CryptoStream(objStream, objTransform, CryptoStreamMode.Write);


            
            // The plaintext is encoded as ASCII before encryption, while decryption reads the
            // result back as UTF-8.
            bytesToBeEncrypted = System.Text.Encoding.ASCII.GetBytes(sToEncrypt);
            objCryptoStream.Write(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
            // FlushFinalBlock writes the last zero-padded block. Without it, the final partial
            // block would be missing from the stream.
            objCryptoStream.FlushFinalBlock();


            encryptedBytes = objStream.ToArray();


            return Iv_Encrypt + System.Convert.ToBase64String(encryptedBytes);


        }

        /// <summary>
        /// Builds a string of random letters, lowercase at even indices and uppercase at odd ones,
        /// so a 30-character result starts with a lowercase letter.
        /// </summary>
        private static string rand_char(int length)
        {
            string text = "";
            using (RandomNumberGenerator rand = RandomNumberGenerator.Create())
            {
                for (int I = 0; I < length; I++)
                {
                    if (Convert.ToBoolean(I % 2) == true)
                    {
                        // The upper bound is exclusive, so codes 65..90 give 'A' to 'Z'.
                        text = text + Convert.ToChar(rand_next(rand, 65, 91));
                    }
                    else
                    {
                        // With 122 as the exclusive bound, this branch gives only 'a' to 'y'.
                        text = text + Convert.ToChar(rand_next(rand, 97, 122));
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Returns a value in [min, max) by taking four random bytes as a UInt32 modulo the range.
        /// For example, min 65 and max 91 give 65 plus 0..25.
        /// </summary>
        private static int rand_next(RandomNumberGenerator rand, int min, int max)
        {
            byte[] bytes = new byte[4];
            rand.GetBytes(bytes);
            return min + (int)(BitConverter.ToUInt32(bytes, 0) % (uint)(max - min));
        }

        /// <summary>
        /// Resolves the host's own name and takes the last address in its address list. The result
        /// is cut to 15 characters, the length of the longest dotted IPv4 address.
        /// </summary>
        private static string GetIP()
        {
            string komp_name = "";
            string komp_ip = "";

            komp_name = Dns.GetHostName();
            IPHostEntry ipHost = Dns.GetHostEntry(komp_name);
            IPAddress[] ipAddress = ipHost.AddressList;
            komp_ip = ipAddress[ipAddress.Length - 1].ToString();

            if (komp_ip.Length > 15)
            {
                komp_ip = komp_ip.Substring(0, 15);
            }

            return komp_ip;
        }

        /// <summary>
        /// Builds a machine identifier from the first processor's ProcessorId, the first
        /// baseboard's SerialNumber, the C: volume serial and the machine name, cut to 30
        /// characters. Because of the cut, the later parts often do not appear in the result.
        /// </summary>
        public static string GetSerial()
        {
            string uSerial = "";
            string CPU_ProcessorId = string.Empty;
            string BIOS_SerialNumber = string.Empty;

            ManagementClass management = new ManagementClass("Win32_Processor");
            ManagementObjectCollection inst1 = management.GetInstances();
            foreach ( ManagementObject mgo in inst1) {
                // Only the first processor with an ID is used, so machines with several processors
                // get the same value as with one.
                if (CPU_ProcessorId == string.Empty) {
                    CPU_ProcessorId = mgo.Properties["ProcessorId"].Value.ToString();
                }
            }

            ManagementClass MC = new ManagementClass("Win32_BaseBoard");
            ManagementObjectCollection MOC = MC.GetInstances();
            ManagementObjectCollection.ManagementObjectEnumerator etor = MOC.GetEnumerator();
            // Only the first baseboard instance is read.
            etor.MoveNext();

            var objMOC = (ManagementObject)etor.Current;

            BIOS_SerialNumber = objMOC.Properties["SerialNumber"].Value.ToString();

            ManagementObject dsk = new ManagementObject(@"win32_logicaldisk.deviceid=""C:""");
            dsk.Get();
            string driveSerial = dsk["VolumeSerialNumber"].ToString();
            
            uSerial = CPU_ProcessorId.Trim() + BIOS_SerialNumber.Trim() + driveSerial.Trim() + System.Environment.MachineName;

            if (uSerial.Length > 30)
            {
                uSerial = uSerial.Substring(0, 30);
            }

            return uSerial;
        }
    }
}
