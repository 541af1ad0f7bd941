namespace Kancelista.Properties
{
    // Obrazy programu (Properties/Resources.resx)
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Kancelista.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap admin
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("admin", resourceCulture); }
        }

        internal static System.Drawing.Bitmap aktualizuj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("aktualizuj", resourceCulture); }
        }

        internal static System.Drawing.Bitmap aktywacja
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("aktywacja", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bazaarch
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bazaarch", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bazalink
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bazalink", resourceCulture); }
        }

        internal static System.Drawing.Bitmap dalej
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dalej", resourceCulture); }
        }

        internal static System.Drawing.Bitmap dodaj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dodaj", resourceCulture); }
        }

        internal static System.Drawing.Bitmap dokument
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dokument", resourceCulture); }
        }

        internal static System.Drawing.Bitmap drukuj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("drukuj", resourceCulture); }
        }

        internal static System.Drawing.Bitmap edycja
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("edycja", resourceCulture); }
        }

        internal static System.Drawing.Bitmap info
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("info", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kancelista
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kancelista", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kartoteka
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kartoteka", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kontakty
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kontakty", resourceCulture); }
        }

        internal static System.Drawing.Bitmap odswiez
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("odswiez", resourceCulture); }
        }

        internal static System.Drawing.Bitmap otworz
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("otworz", resourceCulture); }
        }

        internal static System.Drawing.Bitmap otworzz
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("otworzz", resourceCulture); }
        }

        internal static System.Drawing.Bitmap parbazy
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("parbazy", resourceCulture); }
        }

        internal static System.Drawing.Bitmap paruser
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("paruser", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pin
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pin", resourceCulture); }
        }

        internal static System.Drawing.Bitmap podglad
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("podglad", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pomoc
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pomoc", resourceCulture); }
        }

        internal static System.Drawing.Bitmap przesun_dol
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("przesun_dol", resourceCulture); }
        }

        internal static System.Drawing.Bitmap przesun_gora
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("przesun_gora", resourceCulture); }
        }

        internal static System.Drawing.Bitmap przesun_lewo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("przesun_lewo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap przesun_prawo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("przesun_prawo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pytanie
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pytanie", resourceCulture); }
        }

        internal static System.Drawing.Bitmap raport
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("raport", resourceCulture); }
        }

        internal static System.Drawing.Bitmap rozwin
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rozwin", resourceCulture); }
        }

        internal static System.Drawing.Bitmap savepdf
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("savepdf", resourceCulture); }
        }

        internal static System.Drawing.Bitmap skaner
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("skaner", resourceCulture); }
        }

        internal static System.Drawing.Bitmap skanuj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("skanuj", resourceCulture); }
        }

        internal static System.Drawing.Bitmap slownik
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("slownik", resourceCulture); }
        }

        internal static System.Drawing.Bitmap start
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("start", resourceCulture); }
        }

        internal static System.Drawing.Bitmap status
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("status", resourceCulture); }
        }

        internal static System.Drawing.Bitmap szukaj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("szukaj", resourceCulture); }
        }

        internal static System.Drawing.Bitmap user
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("user", resourceCulture); }
        }

        internal static System.Drawing.Bitmap usun
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("usun", resourceCulture); }
        }

        internal static System.Drawing.Bitmap uzytkownik
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("uzytkownik", resourceCulture); }
        }

        internal static System.Drawing.Bitmap wklej
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wklej", resourceCulture); }
        }

        internal static System.Drawing.Bitmap wlasciwosci
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wlasciwosci", resourceCulture); }
        }

        internal static System.Drawing.Bitmap wstecz
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wstecz", resourceCulture); }
        }

        internal static System.Drawing.Bitmap wydruk
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wydruk", resourceCulture); }
        }

        internal static System.Drawing.Bitmap wyslij
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wyslij", resourceCulture); }
        }

        internal static System.Drawing.Bitmap zalacz
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zalacz", resourceCulture); }
        }

        internal static System.Drawing.Bitmap zamknij
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zamknij", resourceCulture); }
        }

        internal static System.Drawing.Bitmap zapisz_wyglad
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zapisz_wyglad", resourceCulture); }
        }

        internal static System.Drawing.Bitmap zatwierdz
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zatwierdz", resourceCulture); }
        }

        internal static System.Drawing.Bitmap zmientryb
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zmientryb", resourceCulture); }
        }
    }
}
