namespace Kancelista
{
    partial class dlgParProg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labOkno = new System.Windows.Forms.Label();
            this.cmbOkno = new System.Windows.Forms.ComboBox();
            this.cbZasobnikIntel = new System.Windows.Forms.CheckBox();
            this.cbZasobnikMaleSlo = new System.Windows.Forms.CheckBox();
            this.cbDokumentUstawSzer = new System.Windows.Forms.CheckBox();
            this.labZasobnikSzer = new System.Windows.Forms.Label();
            this.numZasobnikSzer = new System.Windows.Forms.NumericUpDown();
            this.labWidok = new System.Windows.Forms.Label();
            this.cbWidokLeweMenu = new System.Windows.Forms.CheckBox();
            this.cbWidokZakladkiGora = new System.Windows.Forms.CheckBox();
            this.cbWidokPasek = new System.Windows.Forms.CheckBox();
            this.cbWidokStatus = new System.Windows.Forms.CheckBox();
            this.cbKontrahenci = new System.Windows.Forms.CheckBox();
            this.cbPrzedstawiciele = new System.Windows.Forms.CheckBox();
            this.cbWyodrebnij = new System.Windows.Forms.CheckBox();
            this.labMoje = new System.Windows.Forms.Label();
            this.labInni = new System.Windows.Forms.Label();
            this.labGrupy = new System.Windows.Forms.Label();
            this.cbMojeOpcje = new System.Windows.Forms.CheckBox();
            this.cbMojeLiczba = new System.Windows.Forms.CheckBox();
            this.cbMojeStatusy = new System.Windows.Forms.CheckBox();
            this.cbMojeStatusyLiczba = new System.Windows.Forms.CheckBox();
            this.cbInniOpcje = new System.Windows.Forms.CheckBox();
            this.cbInniLiczba = new System.Windows.Forms.CheckBox();
            this.cbInniStatusy = new System.Windows.Forms.CheckBox();
            this.cbInniStatusyLiczba = new System.Windows.Forms.CheckBox();
            this.cbGrupyOpcje = new System.Windows.Forms.CheckBox();
            this.cbGrupyLiczba = new System.Windows.Forms.CheckBox();
            this.labSzerokosc = new System.Windows.Forms.Label();
            this.numSzerokosc = new System.Windows.Forms.NumericUpDown();
            this.cbUkryj = new System.Windows.Forms.CheckBox();
            this.labOdswiez = new System.Windows.Forms.Label();
            this.numOdswiez = new System.Windows.Forms.NumericUpDown();
            this.tabParametry = new System.Windows.Forms.TabControl();
            this.tabOgolne = new System.Windows.Forms.TabPage();
            this.tabMenu = new System.Windows.Forms.TabPage();
            this.butOK = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.tabParametry.SuspendLayout();
            this.tabOgolne.SuspendLayout();
            this.tabMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numZasobnikSzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerokosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdswiez)).BeginInit();
            this.SuspendLayout();
            // 
            // tabParametry
            // 
            this.tabParametry.Controls.Add(this.tabOgolne);
            this.tabParametry.Controls.Add(this.tabMenu);
            this.tabParametry.Location = new System.Drawing.Point(12, 12);
            this.tabParametry.Name = "tabParametry";
            this.tabParametry.SelectedIndex = 0;
            this.tabParametry.Size = new System.Drawing.Size(410, 300);
            this.tabParametry.TabIndex = 0;
            // 
            // tabOgolne
            // 
            this.tabOgolne.Controls.Add(this.labOkno);
            this.tabOgolne.Controls.Add(this.cmbOkno);
            this.tabOgolne.Controls.Add(this.cbZasobnikIntel);
            this.tabOgolne.Controls.Add(this.cbZasobnikMaleSlo);
            this.tabOgolne.Controls.Add(this.cbDokumentUstawSzer);
            this.tabOgolne.Controls.Add(this.labZasobnikSzer);
            this.tabOgolne.Controls.Add(this.numZasobnikSzer);
            this.tabOgolne.Controls.Add(this.labWidok);
            this.tabOgolne.Controls.Add(this.cbWidokLeweMenu);
            this.tabOgolne.Controls.Add(this.cbWidokZakladkiGora);
            this.tabOgolne.Controls.Add(this.cbWidokPasek);
            this.tabOgolne.Controls.Add(this.cbWidokStatus);
            this.tabOgolne.Location = new System.Drawing.Point(4, 22);
            this.tabOgolne.Name = "tabOgolne";
            this.tabOgolne.Padding = new System.Windows.Forms.Padding(3);
            this.tabOgolne.Size = new System.Drawing.Size(402, 274);
            this.tabOgolne.TabIndex = 0;
            this.tabOgolne.Text = "Ogólne";
            this.tabOgolne.UseVisualStyleBackColor = true;
            // 
            // labOkno
            // 
            this.labOkno.AutoSize = true;
            this.labOkno.Location = new System.Drawing.Point(12, 15);
            this.labOkno.Name = "labOkno";
            this.labOkno.Text = "Okno programu po uruchomieniu";
            // 
            // cmbOkno
            // 
            this.cmbOkno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOkno.Items.AddRange(new object[] {
            "maksymalny",
            "minimalny",
            "poprzedni"});
            this.cmbOkno.Location = new System.Drawing.Point(200, 12);
            this.cmbOkno.Name = "cmbOkno";
            this.cmbOkno.Size = new System.Drawing.Size(120, 21);
            this.cmbOkno.TabIndex = 0;
            // 
            // cbZasobnikIntel
            // 
            this.cbZasobnikIntel.AutoSize = true;
            this.cbZasobnikIntel.Location = new System.Drawing.Point(15, 45);
            this.cbZasobnikIntel.Name = "cbZasobnikIntel";
            this.cbZasobnikIntel.TabIndex = 1;
            this.cbZasobnikIntel.Text = "Inteligentny zasobnik";
            // 
            // cbZasobnikMaleSlo
            // 
            this.cbZasobnikMaleSlo.AutoSize = true;
            this.cbZasobnikMaleSlo.Location = new System.Drawing.Point(15, 68);
            this.cbZasobnikMaleSlo.Name = "cbZasobnikMaleSlo";
            this.cbZasobnikMaleSlo.TabIndex = 2;
            this.cbZasobnikMaleSlo.Text = "Małe słowniki w zasobniku";
            // 
            // cbDokumentUstawSzer
            // 
            this.cbDokumentUstawSzer.AutoSize = true;
            this.cbDokumentUstawSzer.Location = new System.Drawing.Point(15, 91);
            this.cbDokumentUstawSzer.Name = "cbDokumentUstawSzer";
            this.cbDokumentUstawSzer.TabIndex = 3;
            this.cbDokumentUstawSzer.Text = "Dopasuj szerokość dokumentu do okna";
            // 
            // labZasobnikSzer
            // 
            this.labZasobnikSzer.AutoSize = true;
            this.labZasobnikSzer.Location = new System.Drawing.Point(12, 120);
            this.labZasobnikSzer.Name = "labZasobnikSzer";
            this.labZasobnikSzer.Text = "Szerokość zasobnika";
            // 
            // numZasobnikSzer
            // 
            this.numZasobnikSzer.Location = new System.Drawing.Point(200, 118);
            this.numZasobnikSzer.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numZasobnikSzer.Name = "numZasobnikSzer";
            this.numZasobnikSzer.Size = new System.Drawing.Size(70, 20);
            this.numZasobnikSzer.TabIndex = 4;
            // 
            // labWidok
            // 
            this.labWidok.AutoSize = true;
            this.labWidok.Location = new System.Drawing.Point(12, 152);
            this.labWidok.Name = "labWidok";
            this.labWidok.Text = "Widok okna programu:";
            // 
            // cbWidokLeweMenu
            // 
            this.cbWidokLeweMenu.AutoSize = true;
            this.cbWidokLeweMenu.Location = new System.Drawing.Point(15, 172);
            this.cbWidokLeweMenu.Name = "cbWidokLeweMenu";
            this.cbWidokLeweMenu.TabIndex = 5;
            this.cbWidokLeweMenu.Text = "Menu dokumentów";
            // 
            // cbWidokZakladkiGora
            // 
            this.cbWidokZakladkiGora.AutoSize = true;
            this.cbWidokZakladkiGora.Location = new System.Drawing.Point(15, 195);
            this.cbWidokZakladkiGora.Name = "cbWidokZakladkiGora";
            this.cbWidokZakladkiGora.TabIndex = 6;
            this.cbWidokZakladkiGora.Text = "Nazwy kart u góry";
            // 
            // cbWidokPasek
            // 
            this.cbWidokPasek.AutoSize = true;
            this.cbWidokPasek.Location = new System.Drawing.Point(15, 218);
            this.cbWidokPasek.Name = "cbWidokPasek";
            this.cbWidokPasek.TabIndex = 7;
            this.cbWidokPasek.Text = "Pasek narzędziowy";
            // 
            // cbWidokStatus
            // 
            this.cbWidokStatus.AutoSize = true;
            this.cbWidokStatus.Location = new System.Drawing.Point(15, 241);
            this.cbWidokStatus.Name = "cbWidokStatus";
            this.cbWidokStatus.TabIndex = 8;
            this.cbWidokStatus.Text = "Pasek statusu";
            // 
            // tabMenu
            // 
            this.tabMenu.Controls.Add(this.cbKontrahenci);
            this.tabMenu.Controls.Add(this.cbPrzedstawiciele);
            this.tabMenu.Controls.Add(this.cbWyodrebnij);
            this.tabMenu.Controls.Add(this.labMoje);
            this.tabMenu.Controls.Add(this.labInni);
            this.tabMenu.Controls.Add(this.labGrupy);
            this.tabMenu.Controls.Add(this.cbMojeOpcje);
            this.tabMenu.Controls.Add(this.cbMojeLiczba);
            this.tabMenu.Controls.Add(this.cbMojeStatusy);
            this.tabMenu.Controls.Add(this.cbMojeStatusyLiczba);
            this.tabMenu.Controls.Add(this.cbInniOpcje);
            this.tabMenu.Controls.Add(this.cbInniLiczba);
            this.tabMenu.Controls.Add(this.cbInniStatusy);
            this.tabMenu.Controls.Add(this.cbInniStatusyLiczba);
            this.tabMenu.Controls.Add(this.cbGrupyOpcje);
            this.tabMenu.Controls.Add(this.cbGrupyLiczba);
            this.tabMenu.Controls.Add(this.labSzerokosc);
            this.tabMenu.Controls.Add(this.numSzerokosc);
            this.tabMenu.Controls.Add(this.cbUkryj);
            this.tabMenu.Controls.Add(this.labOdswiez);
            this.tabMenu.Controls.Add(this.numOdswiez);
            this.tabMenu.Location = new System.Drawing.Point(4, 22);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.Padding = new System.Windows.Forms.Padding(3);
            this.tabMenu.Size = new System.Drawing.Size(402, 274);
            this.tabMenu.TabIndex = 1;
            this.tabMenu.Text = "Menu dokumentów";
            this.tabMenu.UseVisualStyleBackColor = true;
            // 
            // cbKontrahenci
            // 
            this.cbKontrahenci.AutoSize = true;
            this.cbKontrahenci.Location = new System.Drawing.Point(15, 12);
            this.cbKontrahenci.Name = "cbKontrahenci";
            this.cbKontrahenci.TabIndex = 0;
            this.cbKontrahenci.Text = "Pokaż kontrahentów";
            // 
            // cbPrzedstawiciele
            // 
            this.cbPrzedstawiciele.AutoSize = true;
            this.cbPrzedstawiciele.Location = new System.Drawing.Point(200, 12);
            this.cbPrzedstawiciele.Name = "cbPrzedstawiciele";
            this.cbPrzedstawiciele.TabIndex = 1;
            this.cbPrzedstawiciele.Text = "Pokaż przedstawicieli";
            // 
            // cbWyodrebnij
            // 
            this.cbWyodrebnij.AutoSize = true;
            this.cbWyodrebnij.Location = new System.Drawing.Point(15, 35);
            this.cbWyodrebnij.Name = "cbWyodrebnij";
            this.cbWyodrebnij.TabIndex = 2;
            this.cbWyodrebnij.Text = "Wyodrębnij zalogowanego użytkownika";
            // 
            // labMoje
            // 
            this.labMoje.AutoSize = true;
            this.labMoje.Location = new System.Drawing.Point(12, 67);
            this.labMoje.Name = "labMoje";
            this.labMoje.Text = "Moje:";
            // 
            // labInni
            // 
            this.labInni.AutoSize = true;
            this.labInni.Location = new System.Drawing.Point(137, 67);
            this.labInni.Name = "labInni";
            this.labInni.Text = "Innych użytkowników:";
            // 
            // labGrupy
            // 
            this.labGrupy.AutoSize = true;
            this.labGrupy.Location = new System.Drawing.Point(272, 67);
            this.labGrupy.Name = "labGrupy";
            this.labGrupy.Text = "Grup:";
            // 
            // cbMojeOpcje
            // 
            this.cbMojeOpcje.AutoSize = true;
            this.cbMojeOpcje.Location = new System.Drawing.Point(15, 87);
            this.cbMojeOpcje.Name = "cbMojeOpcje";
            this.cbMojeOpcje.TabIndex = 3;
            this.cbMojeOpcje.Text = "Opcje";
            // 
            // cbMojeLiczba
            // 
            this.cbMojeLiczba.AutoSize = true;
            this.cbMojeLiczba.Location = new System.Drawing.Point(15, 110);
            this.cbMojeLiczba.Name = "cbMojeLiczba";
            this.cbMojeLiczba.TabIndex = 4;
            this.cbMojeLiczba.Text = "Liczba dokumentów";
            // 
            // cbMojeStatusy
            // 
            this.cbMojeStatusy.AutoSize = true;
            this.cbMojeStatusy.Location = new System.Drawing.Point(15, 133);
            this.cbMojeStatusy.Name = "cbMojeStatusy";
            this.cbMojeStatusy.TabIndex = 5;
            this.cbMojeStatusy.Text = "Statusy";
            // 
            // cbMojeStatusyLiczba
            // 
            this.cbMojeStatusyLiczba.AutoSize = true;
            this.cbMojeStatusyLiczba.Location = new System.Drawing.Point(15, 156);
            this.cbMojeStatusyLiczba.Name = "cbMojeStatusyLiczba";
            this.cbMojeStatusyLiczba.TabIndex = 6;
            this.cbMojeStatusyLiczba.Text = "Liczba w statusach";
            // 
            // cbInniOpcje
            // 
            this.cbInniOpcje.AutoSize = true;
            this.cbInniOpcje.Location = new System.Drawing.Point(140, 87);
            this.cbInniOpcje.Name = "cbInniOpcje";
            this.cbInniOpcje.TabIndex = 7;
            this.cbInniOpcje.Text = "Opcje";
            // 
            // cbInniLiczba
            // 
            this.cbInniLiczba.AutoSize = true;
            this.cbInniLiczba.Location = new System.Drawing.Point(140, 110);
            this.cbInniLiczba.Name = "cbInniLiczba";
            this.cbInniLiczba.TabIndex = 8;
            this.cbInniLiczba.Text = "Liczba dokumentów";
            // 
            // cbInniStatusy
            // 
            this.cbInniStatusy.AutoSize = true;
            this.cbInniStatusy.Location = new System.Drawing.Point(140, 133);
            this.cbInniStatusy.Name = "cbInniStatusy";
            this.cbInniStatusy.TabIndex = 9;
            this.cbInniStatusy.Text = "Statusy";
            // 
            // cbInniStatusyLiczba
            // 
            this.cbInniStatusyLiczba.AutoSize = true;
            this.cbInniStatusyLiczba.Location = new System.Drawing.Point(140, 156);
            this.cbInniStatusyLiczba.Name = "cbInniStatusyLiczba";
            this.cbInniStatusyLiczba.TabIndex = 10;
            this.cbInniStatusyLiczba.Text = "Liczba w statusach";
            // 
            // cbGrupyOpcje
            // 
            this.cbGrupyOpcje.AutoSize = true;
            this.cbGrupyOpcje.Location = new System.Drawing.Point(275, 87);
            this.cbGrupyOpcje.Name = "cbGrupyOpcje";
            this.cbGrupyOpcje.TabIndex = 11;
            this.cbGrupyOpcje.Text = "Opcje";
            // 
            // cbGrupyLiczba
            // 
            this.cbGrupyLiczba.AutoSize = true;
            this.cbGrupyLiczba.Location = new System.Drawing.Point(275, 110);
            this.cbGrupyLiczba.Name = "cbGrupyLiczba";
            this.cbGrupyLiczba.TabIndex = 12;
            this.cbGrupyLiczba.Text = "Liczba dokumentów";
            // 
            // labSzerokosc
            // 
            this.labSzerokosc.AutoSize = true;
            this.labSzerokosc.Location = new System.Drawing.Point(12, 194);
            this.labSzerokosc.Name = "labSzerokosc";
            this.labSzerokosc.Text = "Szerokość menu";
            // 
            // numSzerokosc
            // 
            this.numSzerokosc.Location = new System.Drawing.Point(200, 192);
            this.numSzerokosc.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numSzerokosc.Name = "numSzerokosc";
            this.numSzerokosc.Size = new System.Drawing.Size(70, 20);
            this.numSzerokosc.TabIndex = 13;
            // 
            // cbUkryj
            // 
            this.cbUkryj.AutoSize = true;
            this.cbUkryj.Location = new System.Drawing.Point(280, 193);
            this.cbUkryj.Name = "cbUkryj";
            this.cbUkryj.TabIndex = 14;
            this.cbUkryj.Text = "Ukryj menu";
            // 
            // labOdswiez
            // 
            this.labOdswiez.AutoSize = true;
            this.labOdswiez.Location = new System.Drawing.Point(12, 222);
            this.labOdswiez.Name = "labOdswiez";
            this.labOdswiez.Text = "Odświeżaj co (sekund, 0 - nie)";
            // 
            // numOdswiez
            // 
            this.numOdswiez.Location = new System.Drawing.Point(200, 220);
            this.numOdswiez.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numOdswiez.Name = "numOdswiez";
            this.numOdswiez.Size = new System.Drawing.Size(70, 20);
            this.numOdswiez.TabIndex = 15;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(266, 322);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 1;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(347, 322);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 2;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            // 
            // dlgParProg
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(434, 357);
            this.Controls.Add(this.tabParametry);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgParProg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry programu";
            this.Load += new System.EventHandler(this.dlgParProg_Load);
            this.tabParametry.ResumeLayout(false);
            this.tabOgolne.ResumeLayout(false);
            this.tabOgolne.PerformLayout();
            this.tabMenu.ResumeLayout(false);
            this.tabMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numZasobnikSzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerokosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdswiez)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labOkno;
        private System.Windows.Forms.ComboBox cmbOkno;
        private System.Windows.Forms.CheckBox cbZasobnikIntel;
        private System.Windows.Forms.CheckBox cbZasobnikMaleSlo;
        private System.Windows.Forms.CheckBox cbDokumentUstawSzer;
        private System.Windows.Forms.Label labZasobnikSzer;
        private System.Windows.Forms.NumericUpDown numZasobnikSzer;
        private System.Windows.Forms.Label labWidok;
        private System.Windows.Forms.CheckBox cbWidokLeweMenu;
        private System.Windows.Forms.CheckBox cbWidokZakladkiGora;
        private System.Windows.Forms.CheckBox cbWidokPasek;
        private System.Windows.Forms.CheckBox cbWidokStatus;
        private System.Windows.Forms.CheckBox cbKontrahenci;
        private System.Windows.Forms.CheckBox cbPrzedstawiciele;
        private System.Windows.Forms.CheckBox cbWyodrebnij;
        private System.Windows.Forms.Label labMoje;
        private System.Windows.Forms.Label labInni;
        private System.Windows.Forms.Label labGrupy;
        private System.Windows.Forms.CheckBox cbMojeOpcje;
        private System.Windows.Forms.CheckBox cbMojeLiczba;
        private System.Windows.Forms.CheckBox cbMojeStatusy;
        private System.Windows.Forms.CheckBox cbMojeStatusyLiczba;
        private System.Windows.Forms.CheckBox cbInniOpcje;
        private System.Windows.Forms.CheckBox cbInniLiczba;
        private System.Windows.Forms.CheckBox cbInniStatusy;
        private System.Windows.Forms.CheckBox cbInniStatusyLiczba;
        private System.Windows.Forms.CheckBox cbGrupyOpcje;
        private System.Windows.Forms.CheckBox cbGrupyLiczba;
        private System.Windows.Forms.Label labSzerokosc;
        private System.Windows.Forms.NumericUpDown numSzerokosc;
        private System.Windows.Forms.CheckBox cbUkryj;
        private System.Windows.Forms.Label labOdswiez;
        private System.Windows.Forms.NumericUpDown numOdswiez;
        private System.Windows.Forms.TabControl tabParametry;
        private System.Windows.Forms.TabPage tabOgolne;
        private System.Windows.Forms.TabPage tabMenu;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butAnuluj;
    }
}
