/*
 * Reads and writes settings under the current user's registry hive, in three areas whose paths
 * come from ParSys: a program key, a workstation key, and a bases key that holds one subkey per
 * named base. Each public method opens the key it needs and reads or sets values there. Any
 * exception is caught, shown in a message box, and turned into false or the caller's default, so
 * callers never see it thrown. ProgKeyCreate makes the three area keys. The plain program and
 * workstation saves need those keys to exist already, while the subkey and base saves create
 * missing keys themselves. A base's login password is stored after FunHas.HasloKoduj with the
 * login and is read back through FunHas.HasloDekoduj. Renaming a base copies its whole key tree
 * under the new name and then deletes the old tree.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Sql;

namespace Kancelista
{
    //-----------------------------------------------------
    // Klasa zarzadzajaca rejestrami systemowymi
    //-----------------------------------------------------
    class FunReg
    {
        //-----------------------------------------------------
        // zapis do rejestrów logowania progrmu
        //-----------------------------------------------------
        public static bool ProgKeySave(String par_nazwa, String par_wartosc)
        {
            try
            {
                Microsoft.Win32.RegistryKey key;
                // Opens the program key for writing but never creates it. A call made before
                // ProgKeyCreate therefore returns false and stores nothing.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczProgramu, true);
                if (key != null)
                {
                    // Stores the value as a string under the given name and replaces any earlier
                    // value of that name, whatever its kind.
                    key.SetValue(par_nazwa, par_wartosc, Microsoft.Win32.RegistryValueKind.String);
                    key.Close();
                    return true;
                }
                else return false;
            }
            catch (Exception e)
            {
                // The error appears in a modal box at once, so the caller only gets false and
                // never the exception itself.
                MessageBox.Show(e.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        //-----------------------------------------------------
        // odczyt  z rejestrów logowania progrmu
        //-----------------------------------------------------
        public static string ProgKeyRead(String par_nazwa, String par_default)
        {
            try
            {
                Microsoft.Win32.RegistryKey key;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczProgramu);
                if (key != null)
                {
                    // GetValue falls back to par_default only when the name is absent. A value of
                    // another kind, such as a DWORD, fails the string cast, lands in the catch,
                    // and also yields par_default after a message box.
                    String ret = (String)key.GetValue(par_nazwa, par_default);
                    key.Close();
                    return ret;
                }
                return par_default;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return par_default;
            }
        }

        //-----------------------------------------------------
        // zapis do rejestrów logowania progrmu
        //-----------------------------------------------------
        public static bool ProgSubKeySave(String par_subkey, String par_nazwa, String par_wartosc)
        {
            // Builds the path of a subkey below the program key. Backslashes inside par_subkey
            // reach deeper levels, e.g. "A\B" gives two nested keys.
            String in_key = ParSys.KluczProgramu + "\\" + par_subkey;

            try
            {
                Microsoft.Win32.RegistryKey key;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(in_key, true);
                if (key == null)
                {
                    // CreateSubKey makes every missing level of the path, the program key
                    // included, and opens the result for writing. Unlike ProgKeySave, this save
                    // therefore works even before ProgKeyCreate.
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(in_key);
                }
                if (key != null)
                {
                    key.SetValue(par_nazwa, par_wartosc, Microsoft.Win32.RegistryValueKind.String);
                    key.Close();
                    return true;
                }
                else return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        //-----------------------------------------------------
        // odczyt  z rejestrów logowania progrmu
        //-----------------------------------------------------
        public static string ProgSubKeyRead(String par_subkey, String par_nazwa, String par_default)
        {
            // Same path rule as the save above, but here the key is opened read-only and never
            // created. A missing subkey just yields par_default.
            String in_key = ParSys.KluczProgramu + "\\" + par_subkey;
            try
            {
                Microsoft.Win32.RegistryKey key;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(in_key);
                if (key != null)
                {
                    String ret = (String)key.GetValue(par_nazwa, par_default);
                    key.Close();
                    return ret;
                }
                return par_default;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return par_default;
            }
        }

        //-----------------------------------------------------
        // kreowanie rejestrów logowania progrmu
        //-----------------------------------------------------
        public static bool ProgKeyCreate()
        {
            // Each area key is opened read-only only to test whether it exists, and is created
            // when it does not. Existing keys and their values are left as they are, so repeated
            // calls do no harm.
            try
            {
                Microsoft.Win32.RegistryKey key;

                // klucz programu
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczProgramu);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ParSys.KluczProgramu);
                }
                // If a CreateSubKey throws, for example for lack of access, the catch reports it
                // and the keys after it are not attempted.
                key.Close();

                // klucz baz
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczBazy);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ParSys.KluczBazy);
                }
                key.Close();

                // klucz stanowisk
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczStanowiska);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ParSys.KluczStanowiska);
                }
                key.Close();

                // True means all three area keys exist after the call.
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd rejestu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        //-----------------------------------------------------
        // odczyt z rejestrów rejestrów stanowiska
        //-----------------------------------------------------
        public static string StanKeyRead(String par_nazwa, String par_default)
        {
            try
            {
                Microsoft.Win32.RegistryKey key;
                // Same lookup as ProgKeyRead, but in the workstation key. A missing key or name
                // gives par_default.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczStanowiska);
                if (key != null)
                {
                    String ret = (String)key.GetValue(par_nazwa, par_default);
                    key.Close();
                    return ret;
                }
                return par_default;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return par_default;
            }
        }

        //-----------------------------------------------------
        // zapis do rejestrów stanowiska
        //-----------------------------------------------------
        public static bool StanKeySave(String par_nazwa, String par_wartosc)
        {
            try
            {
                Microsoft.Win32.RegistryKey key;
                // Like ProgKeySave, this needs the workstation key to exist already, normally made
                // by ProgKeyCreate. Otherwise it returns false.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczStanowiska, true);
                if (key != null)
                {
                    key.SetValue(par_nazwa, par_wartosc, Microsoft.Win32.RegistryValueKind.String);
                    key.Close();
                    return true;
                }
                else return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }


        //-----------------------------------------------------
        // zapis do rejestrów stanowiska - subkey
        //-----------------------------------------------------
        public static bool StanSubKeySave(String par_subkey, String par_nazwa, String par_wartosc)
        {
            // Builds the path of a subkey below the workstation key. The save creates any missing
            // levels, while StanSubKeyRead never creates them.
            String in_key = ParSys.KluczStanowiska + "\\" + par_subkey;

            try
            {
                Microsoft.Win32.RegistryKey key;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(in_key, true);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(in_key);
                }
                if (key != null)
                {
                    key.SetValue(par_nazwa, par_wartosc, Microsoft.Win32.RegistryValueKind.String);
                    key.Close();
                    return true;
                }
                else return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        //-----------------------------------------------------
        // odczyt  z rejestrów stanowiska - subkey
        //-----------------------------------------------------
        public static string StanSubKeyRead(String par_subkey, String par_nazwa, String par_default)
        {
            String in_key = ParSys.KluczStanowiska + "\\" + par_subkey;
            try
            {
                Microsoft.Win32.RegistryKey key;
                // A read-only open, so a subkey that was never saved yields par_default without
                // being created.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(in_key);
                if (key != null)
                {
                    String ret = (String)key.GetValue(par_nazwa, par_default);
                    key.Close();
                    return ret;
                }
                return par_default;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd zapisu do rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return par_default;
            }
        }

        //-----------------------------------------------------
        // zapis do rejestrów bazy nieszyfrowany
        //-----------------------------------------------------
        public static bool BaseKeySave(String baza_nazwa, String par_nazwa, String par_wartosc)
        {
            try
            {
                Microsoft.Win32.RegistryKey key, bkey;
                // Both the bases key and the base's own subkey are created when missing, so any
                // base name can be written to without setup. The value is stored as plain text.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczBazy, true);

                // jeśli nie istnieje rejestr to tworzymy go
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ParSys.KluczBazy);
                }

                // otwieram rejestr w którym znajdują się bazy
                bkey = key.OpenSubKey(baza_nazwa, true);

                // jeśli nie istnieje rejestr bazy to tworzymy go
                if (bkey == null)
                {
                    // Created under the bases key that was opened for writing, so the new base key
                    // can take values right away.
                    bkey = key.CreateSubKey(baza_nazwa);
                }

                bkey.SetValue(par_nazwa, par_wartosc, Microsoft.Win32.RegistryValueKind.String);

                key.Close();
                bkey.Close();

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd zapisu do rejestrów bazy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        //-----------------------------------------------------
        // zapis do rejestrów bazy szyfrowany login
        //-----------------------------------------------------
        public static bool BaseKeySaveLogin(String par_nazwa, String par_rodzaj, String par_lokalizacja, String par_baza, String par_login, String par_haslo, String par_folder)
        {
            try
            {
                // The password is replaced by FunHas.HasloKoduj(password, login) before anything
                // is written. Reading it back needs the same login, which BaseKeyReadLogin takes
                // from the stored Login value.
                par_haslo = FunHas.HasloKoduj(par_haslo, par_login);
                Microsoft.Win32.RegistryKey key, bkey;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczBazy, true);

                // jeśli nie istnieje rejestr to tworzymy go
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ParSys.KluczBazy);
                }

                // otwieram rejestr w którym znajdują się bazy
                bkey = key.OpenSubKey(par_nazwa, true);

                // jeśli nie istnieje rejestr bazy to tworzymy go
                if (bkey == null)
                {
                    bkey = key.CreateSubKey(par_nazwa);
                }

                // Writes six fixed value names that BaseKeyReadLogin and BaseKeyReadZrodlo read
                // back. Each call overwrites all six, including the document folder. Other values
                // already in the base key, such as the folder domain, user and password, keep
                // their old contents.
                bkey.SetValue("Rodzaj", par_rodzaj, Microsoft.Win32.RegistryValueKind.String);
                bkey.SetValue("Lokalizacja", par_lokalizacja, Microsoft.Win32.RegistryValueKind.String);
                bkey.SetValue("Nazwa", par_baza, Microsoft.Win32.RegistryValueKind.String);
                bkey.SetValue("Login", par_login, Microsoft.Win32.RegistryValueKind.String);
                bkey.SetValue("Haslo", par_haslo, Microsoft.Win32.RegistryValueKind.String);
                bkey.SetValue("Folder dokumentow", par_folder, Microsoft.Win32.RegistryValueKind.String);

                key.Close();
                bkey.Close();

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd zapisu do rejestrów bazy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        //-----------------------------------------------------
        // odczyt z rejestrów bazy
        //-----------------------------------------------------
        public static string BaseKeyRead(String par_baza, String par_nazwa, String par_default)
        {
            // ret starts as par_default, so a missing bases key or base subkey falls through to it
            // without any error.
            String ret = par_default;
            try
            {
                Microsoft.Win32.RegistryKey key, bkey;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczBazy);

                // jeśli istnieje rejestr otwarty
                if (key != null)
                {
                    // otwieram rejestr w którym znajdują się bazy
                    bkey = key.OpenSubKey(par_baza);

                    // jeśli istnieje rejestr bazy 
                    if (bkey != null)
                    {
                        // A non-string value fails the cast and ends in the catch, which also
                        // returns par_default.
                        ret = (String)bkey.GetValue(par_nazwa, par_default);
                        bkey.Close();
                        key.Close();
                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd odczytu rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return par_default;
            }
        }

        //-----------------------------------------------------
        // odczyt z rejestrów bazy szyfrowany login
        //-----------------------------------------------------
        public static bool BaseKeyReadLogin(String par_nazwa, ref String par_rodzaj, ref String par_lokalizacja, ref String par_baza, ref String par_login, ref String par_haslo)
        {
            // The ref parameters are assigned only when the base subkey exists. When either key is
            // missing they keep the values the caller passed in.
            try
            {
                Microsoft.Win32.RegistryKey key, bkey;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczBazy);

                // jeśli istnieje rejestr
                if (key != null)
                {
                    // otwieram rejestr w którym znajdują się bazy
                    bkey = key.OpenSubKey(par_nazwa);

                    // jeśli istnieje rejestr bazy
                    if (bkey != null)
                    {
                        // Missing names read as empty strings here, not as the caller's earlier
                        // values.
                        par_rodzaj = (String)bkey.GetValue("Rodzaj", "");
                        par_lokalizacja = (String)bkey.GetValue("Lokalizacja", "");
                        par_baza = (String)bkey.GetValue("Nazwa", "");
                        par_login = (String)bkey.GetValue("Login", "");
                        par_haslo = (String)bkey.GetValue("Haslo", "");
                        // Decoding uses the login read just above, so the password and login must
                        // come from the same save. An absent password is passed to HasloDekoduj as
                        // an empty string.
                        par_haslo = FunHas.HasloDekoduj(par_haslo, par_login);

                        bkey.Close();
                        key.Close();
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd odczytu rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        //-----------------------------------------------------
        // odczyt z rejestrów bazy źródlo szyfrowany login
        //-----------------------------------------------------
        public static bool BaseKeyReadZrodlo(String par_nazwa, ref String par_folder, ref String par_domena, ref String par_login, ref String par_haslo)
        {
            try
            {
                Microsoft.Win32.RegistryKey key, bkey;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczBazy);

                // jeśli istnieje rejestr
                if (key != null)
                {
                    // otwieram rejestr w którym znajdują się bazy
                    bkey = key.OpenSubKey(par_nazwa);

                    // jeśli istnieje rejestr bazy
                    if (bkey != null)
                    {
                        // Reads the document folder saved by BaseKeySaveLogin plus three folder
                        // access values. None of those three is written in this class, so each
                        // reads as empty when absent.
                        par_folder = (String)bkey.GetValue("Folder dokumentow", "");
                        par_domena = (String)bkey.GetValue("Folder domena", "");
                        par_login = (String)bkey.GetValue("Folder user", "");
                        par_haslo = (String)bkey.GetValue("Folder haslo", "");
                        // The folder password is decoded with the folder user name read above, not
                        // with the base login.
                        par_haslo = FunHas.HasloDekoduj(par_haslo, par_login);

                        bkey.Close();
                        key.Close();
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd odczytu rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }


        //-----------------------------------------------------
        // zmiana nazwy klucza
        //-----------------------------------------------------
        public static bool BaseKeyRename(String par_old_nazwa, String par_new_nazwa)
        {
            try
            {
                Microsoft.Win32.RegistryKey key;
                // Opened for writing because the rename creates and deletes subkeys beneath this
                // key.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczBazy, true);

                if (key != null)
                {
                    // The result of RenameSubKey is not checked; this returns true whenever the
                    // bases key opened, even if the old name did not exist. A new name that
                    // already belongs to another base is refused, so its definition is kept; so is
                    // an empty name, which would name the bases key itself.
                    if (par_new_nazwa.Length == 0 || String.Compare(par_old_nazwa, par_new_nazwa, true) != 0 && key.GetSubKeyNames().Contains(par_new_nazwa, StringComparer.OrdinalIgnoreCase))
                    {
                        key.Close();
                        return false;
                    }
                    // Example: renaming "Biuro" to "BIURO" passes the check above, since the names
                    // match when case is ignored. RenameSubKey then leaves the key untouched.
                    RenameSubKey(key, par_old_nazwa, par_new_nazwa);
                    key.Close();
                    return true;
                }
                else return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd rejestru", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        //-----------------------------------------------------
        // lista zarejestrowanych baz
        //-----------------------------------------------------
        public static bool BaseKeyEnum( ref String[] tab_baz)
        {
            try
            {
                Microsoft.Win32.RegistryKey key;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczBazy);

                if (key != null)
                {
                    // Each subkey name of the bases key is one registered base. The caller's array
                    // is replaced only when the key exists, and it is empty when no base is
                    // registered.
                    tab_baz = key.GetSubKeyNames();
                    return true;
                }
                else return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd rejestru", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        //-----------------------------------------------------
        // Kasowanie bazy
        //-----------------------------------------------------
        public static bool BaseKeyDelete(String par_nazwa)
        {
            try
            {
                Microsoft.Win32.RegistryKey key;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParSys.KluczBazy, true);

                if (key != null)
                {
                    Microsoft.Win32.RegistryKey bkey;
                    // Opened read-only only to test whether the base exists. Deleting a base that
                    // is not registered still returns true.
                    bkey = key.OpenSubKey(par_nazwa);
                    if (bkey != null)
                    {
                        // DeleteSubKey throws when the base key has subkeys of its own. That case
                        // lands in the catch and returns false, and the base stays in place.
                        key.DeleteSubKey(par_nazwa);
                    }

                    key.Close();
                    return true;
                }
                else return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Błąd rejestru", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

        }

        //-----------------------------------------------------
        // prywatne procedury
        //-----------------------------------------------------
        static Boolean RenameSubKey(Microsoft.Win32.RegistryKey parentKey, String subKeyName, String newSubKeyName)
        {
            // The copy runs inside the condition, so the old key is deleted only after the new key
            // exists with all its values and nested keys.
            if (String.Compare(subKeyName, newSubKeyName, true) != 0 && CopyKey(parentKey, subKeyName, newSubKeyName))
            {
                // Runs only when CopyKey found the source, so a missing old name never deletes
                // anything; the same name (registry names ignore letter case) is the same key and
                // is left as it is. DeleteSubKeyTree removes nested subkeys as well, which plain
                // DeleteSubKey would refuse. The method returns true in every path, so its result
                // says nothing about whether a copy happened.
                parentKey.DeleteSubKeyTree(subKeyName);
            }

            return true;
        }

        /// <summary>
        /// Returns false and creates nothing when the source name is missing. Otherwise
        /// CreateSubKey opens the destination, making it new or reusing an existing key of that
        /// name, and the whole source tree is copied into it.
        /// </summary>
        static Boolean CopyKey(Microsoft.Win32.RegistryKey parentKey, String keyNameToCopy, String newKeyName)
        {
            //Open the sourceKey we are copying from
            Microsoft.Win32.RegistryKey sourceKey = parentKey.OpenSubKey(keyNameToCopy);

            if (sourceKey != null)
            {
                //Create new key
                Microsoft.Win32.RegistryKey destinationKey = parentKey.CreateSubKey(newKeyName);
                // Both handles stay open until the recursive copy has finished, then both are
                // closed.
                RecurseCopyKey(sourceKey, destinationKey);
                sourceKey.Close();
                destinationKey.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// A depth-first copy: first the values, then each subkey is created under the destination
        /// and filled by a recursive call. The destination tree thus matches the source at every
        /// level. Destination values with the same names are overwritten, and any others are kept.
        /// </summary>
        static void RecurseCopyKey(Microsoft.Win32.RegistryKey sourceKey, Microsoft.Win32.RegistryKey destinationKey)
        {
            //copy all values
            foreach (String valueName in sourceKey.GetValueNames())
            {
                Object objValue = sourceKey.GetValue(valueName);
                // Passing the source kind to SetValue keeps each value's kind, e.g. a DWORD stays
                // a DWORD instead of becoming a string.
                Microsoft.Win32.RegistryValueKind valKind = sourceKey.GetValueKind(valueName);
                destinationKey.SetValue(valueName, objValue, valKind);
            }

            //For Each subKey 
            //Create a new subKey in destinationKey 
            //Call myself 
            foreach (String sourceSubKeyName in sourceKey.GetSubKeyNames())
            {
                Microsoft.Win32.RegistryKey sourceSubKey = sourceKey.OpenSubKey(sourceSubKeyName);
                Microsoft.Win32.RegistryKey destSubKey = destinationKey.CreateSubKey(sourceSubKeyName);
                // Recursion goes as deep as the key tree is nested. Each level's pair of handles
                // is closed as soon as its subtree has been copied.
                RecurseCopyKey(sourceSubKey, destSubKey);
                sourceSubKey.Close();
                destSubKey.Close();
            }

        }
    }
}
