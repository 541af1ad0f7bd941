namespace Kancelista
{
    partial class dlgParBaza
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
            this.tabParametry = new System.Windows.Forms.TabControl();
            this.tabOgolne = new System.Windows.Forms.TabPage();
            this.tabNaglowek = new System.Windows.Forms.TabPage();
            this.tabCzcionki = new System.Windows.Forms.TabPage();
            this.tabLinie = new System.Windows.Forms.TabPage();
            this.cbPodstawDysponenta = new System.Windows.Forms.CheckBox();
            this.cbZrodlaTworzWersje = new System.Windows.Forms.CheckBox();
            this.cbZrodlaZachowajUsuniete = new System.Windows.Forms.CheckBox();
            this.labNaglowek = new System.Windows.Forms.Label();
            this.txtNaglowek1 = new System.Windows.Forms.TextBox();
            this.txtNaglowek2 = new System.Windows.Forms.TextBox();
            this.txtNaglowek3 = new System.Windows.Forms.TextBox();
            this.txtNaglowek4 = new System.Windows.Forms.TextBox();
            this.labNaglowekWydruk = new System.Windows.Forms.Label();
            this.txtNaglowekWydruk = new System.Windows.Forms.TextBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.butLogo = new System.Windows.Forms.Button();
            this.labLogoFormat = new System.Windows.Forms.Label();
            this.cmbLogoFormat = new System.Windows.Forms.ComboBox();
            this.labStopka = new System.Windows.Forms.Label();
            this.cbStopkaProgram = new System.Windows.Forms.CheckBox();
            this.cbStopkaBaza = new System.Windows.Forms.CheckBox();
            this.cbStopkaUser = new System.Windows.Forms.CheckBox();
            this.cbStopkaData = new System.Windows.Forms.CheckBox();
            this.labFont = new System.Windows.Forms.Label();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.gridCzcionki = new System.Windows.Forms.DataGridView();
            this.gridLinie = new System.Windows.Forms.DataGridView();
            this.labLinieTyp = new System.Windows.Forms.Label();
            this.colEleNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEleRozmiar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEleKolor = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colEleTlo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLinNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinGrubosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinKolor = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLinTyp = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.butOK = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.tabParametry.SuspendLayout();
            this.tabOgolne.SuspendLayout();
            this.tabNaglowek.SuspendLayout();
            this.tabCzcionki.SuspendLayout();
            this.tabLinie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCzcionki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLinie)).BeginInit();
            this.SuspendLayout();
            // 
            // tabParametry
            // 
            this.tabParametry.Controls.Add(this.tabOgolne);
            this.tabParametry.Controls.Add(this.tabNaglowek);
            this.tabParametry.Controls.Add(this.tabCzcionki);
            this.tabParametry.Controls.Add(this.tabLinie);
            this.tabParametry.Location = new System.Drawing.Point(12, 12);
            this.tabParametry.Name = "tabParametry";
            this.tabParametry.SelectedIndex = 0;
            this.tabParametry.Size = new System.Drawing.Size(470, 300);
            this.tabParametry.TabIndex = 0;
            // 
            // tabOgolne
            // 
            this.tabOgolne.Controls.Add(this.cbPodstawDysponenta);
            this.tabOgolne.Controls.Add(this.cbZrodlaTworzWersje);
            this.tabOgolne.Controls.Add(this.cbZrodlaZachowajUsuniete);
            this.tabOgolne.Location = new System.Drawing.Point(4, 22);
            this.tabOgolne.Name = "tabOgolne";
            this.tabOgolne.Padding = new System.Windows.Forms.Padding(3);
            this.tabOgolne.Size = new System.Drawing.Size(462, 274);
            this.tabOgolne.TabIndex = 0;
            this.tabOgolne.Text = "Ogólne";
            this.tabOgolne.UseVisualStyleBackColor = true;
            // 
            // cbPodstawDysponenta
            // 
            this.cbPodstawDysponenta.AutoSize = true;
            this.cbPodstawDysponenta.Location = new System.Drawing.Point(15, 15);
            this.cbPodstawDysponenta.Name = "cbPodstawDysponenta";
            this.cbPodstawDysponenta.TabIndex = 0;
            this.cbPodstawDysponenta.Text = "Symbole dysponenta (komórka, pracownik) w numerze rejestru";
            // 
            // cbZrodlaTworzWersje
            // 
            this.cbZrodlaTworzWersje.AutoSize = true;
            this.cbZrodlaTworzWersje.Location = new System.Drawing.Point(15, 38);
            this.cbZrodlaTworzWersje.Name = "cbZrodlaTworzWersje";
            this.cbZrodlaTworzWersje.TabIndex = 1;
            this.cbZrodlaTworzWersje.Text = "Twórz wersje modyfikowanych plików załączników";
            // 
            // cbZrodlaZachowajUsuniete
            // 
            this.cbZrodlaZachowajUsuniete.AutoSize = true;
            this.cbZrodlaZachowajUsuniete.Location = new System.Drawing.Point(15, 61);
            this.cbZrodlaZachowajUsuniete.Name = "cbZrodlaZachowajUsuniete";
            this.cbZrodlaZachowajUsuniete.TabIndex = 2;
            this.cbZrodlaZachowajUsuniete.Text = "Zachowaj pliki usuniętych załączników";
            // 
            // tabNaglowek
            // 
            this.tabNaglowek.Controls.Add(this.labNaglowek);
            this.tabNaglowek.Controls.Add(this.txtNaglowek1);
            this.tabNaglowek.Controls.Add(this.txtNaglowek2);
            this.tabNaglowek.Controls.Add(this.txtNaglowek3);
            this.tabNaglowek.Controls.Add(this.txtNaglowek4);
            this.tabNaglowek.Controls.Add(this.labNaglowekWydruk);
            this.tabNaglowek.Controls.Add(this.txtNaglowekWydruk);
            this.tabNaglowek.Controls.Add(this.picLogo);
            this.tabNaglowek.Controls.Add(this.butLogo);
            this.tabNaglowek.Controls.Add(this.labLogoFormat);
            this.tabNaglowek.Controls.Add(this.cmbLogoFormat);
            this.tabNaglowek.Controls.Add(this.labStopka);
            this.tabNaglowek.Controls.Add(this.cbStopkaProgram);
            this.tabNaglowek.Controls.Add(this.cbStopkaBaza);
            this.tabNaglowek.Controls.Add(this.cbStopkaUser);
            this.tabNaglowek.Controls.Add(this.cbStopkaData);
            this.tabNaglowek.Location = new System.Drawing.Point(4, 22);
            this.tabNaglowek.Name = "tabNaglowek";
            this.tabNaglowek.Padding = new System.Windows.Forms.Padding(3);
            this.tabNaglowek.Size = new System.Drawing.Size(462, 274);
            this.tabNaglowek.TabIndex = 1;
            this.tabNaglowek.Text = "Nagłówek i stopka";
            this.tabNaglowek.UseVisualStyleBackColor = true;
            // 
            // labNaglowek
            // 
            this.labNaglowek.AutoSize = true;
            this.labNaglowek.Location = new System.Drawing.Point(12, 12);
            this.labNaglowek.Name = "labNaglowek";
            this.labNaglowek.Text = "Nagłówek raportów";
            // 
            // txtNaglowek1
            // 
            this.txtNaglowek1.Location = new System.Drawing.Point(15, 30);
            this.txtNaglowek1.Name = "txtNaglowek1";
            this.txtNaglowek1.MaxLength = 1000;
            this.txtNaglowek1.Size = new System.Drawing.Size(280, 20);
            this.txtNaglowek1.TabIndex = 0;
            // 
            // txtNaglowek2
            // 
            this.txtNaglowek2.Location = new System.Drawing.Point(15, 56);
            this.txtNaglowek2.Name = "txtNaglowek2";
            this.txtNaglowek2.MaxLength = 1000;
            this.txtNaglowek2.Size = new System.Drawing.Size(280, 20);
            this.txtNaglowek2.TabIndex = 1;
            // 
            // txtNaglowek3
            // 
            this.txtNaglowek3.Location = new System.Drawing.Point(15, 82);
            this.txtNaglowek3.Name = "txtNaglowek3";
            this.txtNaglowek3.MaxLength = 1000;
            this.txtNaglowek3.Size = new System.Drawing.Size(280, 20);
            this.txtNaglowek3.TabIndex = 2;
            // 
            // txtNaglowek4
            // 
            this.txtNaglowek4.Location = new System.Drawing.Point(15, 108);
            this.txtNaglowek4.Name = "txtNaglowek4";
            this.txtNaglowek4.MaxLength = 1000;
            this.txtNaglowek4.Size = new System.Drawing.Size(280, 20);
            this.txtNaglowek4.TabIndex = 3;
            // 
            // labNaglowekWydruk
            // 
            this.labNaglowekWydruk.AutoSize = true;
            this.labNaglowekWydruk.Location = new System.Drawing.Point(12, 138);
            this.labNaglowekWydruk.Name = "labNaglowekWydruk";
            this.labNaglowekWydruk.Text = "Nagłówek na stronach wydruku";
            // 
            // txtNaglowekWydruk
            // 
            this.txtNaglowekWydruk.Location = new System.Drawing.Point(15, 154);
            this.txtNaglowekWydruk.Name = "txtNaglowekWydruk";
            this.txtNaglowekWydruk.MaxLength = 1000;
            this.txtNaglowekWydruk.Size = new System.Drawing.Size(280, 20);
            this.txtNaglowekWydruk.TabIndex = 4;
            // 
            // picLogo
            // 
            this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLogo.Location = new System.Drawing.Point(310, 30);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(130, 80);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabStop = false;
            // 
            // butLogo
            // 
            this.butLogo.Location = new System.Drawing.Point(310, 116);
            this.butLogo.Name = "butLogo";
            this.butLogo.Size = new System.Drawing.Size(130, 23);
            this.butLogo.TabIndex = 5;
            this.butLogo.Text = "Wczytaj logo...";
            this.butLogo.UseVisualStyleBackColor = true;
            this.butLogo.Click += new System.EventHandler(this.butLogo_Click);
            // 
            // labLogoFormat
            // 
            this.labLogoFormat.AutoSize = true;
            this.labLogoFormat.Location = new System.Drawing.Point(307, 148);
            this.labLogoFormat.Name = "labLogoFormat";
            this.labLogoFormat.Text = "Format logo (szer. : wys.)";
            // 
            // cmbLogoFormat
            // 
            this.cmbLogoFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogoFormat.Location = new System.Drawing.Point(310, 164);
            this.cmbLogoFormat.Name = "cmbLogoFormat";
            this.cmbLogoFormat.Size = new System.Drawing.Size(60, 21);
            this.cmbLogoFormat.TabIndex = 6;
            // 
            // labStopka
            // 
            this.labStopka.AutoSize = true;
            this.labStopka.Location = new System.Drawing.Point(12, 192);
            this.labStopka.Name = "labStopka";
            this.labStopka.Text = "Stopka raportów";
            // 
            // cbStopkaProgram
            // 
            this.cbStopkaProgram.AutoSize = true;
            this.cbStopkaProgram.Location = new System.Drawing.Point(15, 210);
            this.cbStopkaProgram.Name = "cbStopkaProgram";
            this.cbStopkaProgram.TabIndex = 7;
            this.cbStopkaProgram.Text = "Nazwa programu";
            // 
            // cbStopkaBaza
            // 
            this.cbStopkaBaza.AutoSize = true;
            this.cbStopkaBaza.Location = new System.Drawing.Point(150, 210);
            this.cbStopkaBaza.Name = "cbStopkaBaza";
            this.cbStopkaBaza.TabIndex = 8;
            this.cbStopkaBaza.Text = "Nazwa bazy";
            // 
            // cbStopkaUser
            // 
            this.cbStopkaUser.AutoSize = true;
            this.cbStopkaUser.Location = new System.Drawing.Point(15, 233);
            this.cbStopkaUser.Name = "cbStopkaUser";
            this.cbStopkaUser.TabIndex = 9;
            this.cbStopkaUser.Text = "Użytkownik";
            // 
            // cbStopkaData
            // 
            this.cbStopkaData.AutoSize = true;
            this.cbStopkaData.Location = new System.Drawing.Point(150, 233);
            this.cbStopkaData.Name = "cbStopkaData";
            this.cbStopkaData.TabIndex = 10;
            this.cbStopkaData.Text = "Data wydruku";
            // 
            // tabCzcionki
            // 
            this.tabCzcionki.Controls.Add(this.labFont);
            this.tabCzcionki.Controls.Add(this.cmbFont);
            this.tabCzcionki.Controls.Add(this.gridCzcionki);
            this.tabCzcionki.Location = new System.Drawing.Point(4, 22);
            this.tabCzcionki.Name = "tabCzcionki";
            this.tabCzcionki.Padding = new System.Windows.Forms.Padding(3);
            this.tabCzcionki.Size = new System.Drawing.Size(462, 274);
            this.tabCzcionki.TabIndex = 2;
            this.tabCzcionki.Text = "Czcionki";
            this.tabCzcionki.UseVisualStyleBackColor = true;
            // 
            // labFont
            // 
            this.labFont.AutoSize = true;
            this.labFont.Location = new System.Drawing.Point(12, 15);
            this.labFont.Name = "labFont";
            this.labFont.Text = "Czcionka raportów";
            // 
            // cmbFont
            // 
            this.cmbFont.Location = new System.Drawing.Point(130, 12);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(200, 21);
            this.cmbFont.TabIndex = 0;
            // 
            // gridCzcionki
            // 
            this.gridCzcionki.AllowUserToAddRows = false;
            this.gridCzcionki.AllowUserToDeleteRows = false;
            this.gridCzcionki.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridCzcionki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCzcionki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEleNazwa,
            this.colEleRozmiar,
            this.colEleKolor,
            this.colEleTlo});
            this.gridCzcionki.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridCzcionki.Location = new System.Drawing.Point(15, 45);
            this.gridCzcionki.Name = "gridCzcionki";
            this.gridCzcionki.RowHeadersVisible = false;
            this.gridCzcionki.Size = new System.Drawing.Size(430, 215);
            this.gridCzcionki.TabIndex = 1;
            // 
            // colEleNazwa
            // 
            this.colEleNazwa.HeaderText = "Element raportu";
            this.colEleNazwa.Name = "colEleNazwa";
            this.colEleNazwa.ReadOnly = true;
            this.colEleNazwa.Width = 150;
            // 
            // colEleRozmiar
            // 
            this.colEleRozmiar.HeaderText = "Rozmiar";
            this.colEleRozmiar.Name = "colEleRozmiar";
            this.colEleRozmiar.Width = 60;
            // 
            // colEleKolor
            // 
            this.colEleKolor.HeaderText = "Kolor czcionki";
            this.colEleKolor.Name = "colEleKolor";
            this.colEleKolor.Width = 100;
            // 
            // colEleTlo
            // 
            this.colEleTlo.HeaderText = "Kolor tła";
            this.colEleTlo.Name = "colEleTlo";
            this.colEleTlo.Width = 100;
            // 
            // tabLinie
            // 
            this.tabLinie.Controls.Add(this.gridLinie);
            this.tabLinie.Controls.Add(this.labLinieTyp);
            this.tabLinie.Location = new System.Drawing.Point(4, 22);
            this.tabLinie.Name = "tabLinie";
            this.tabLinie.Padding = new System.Windows.Forms.Padding(3);
            this.tabLinie.Size = new System.Drawing.Size(462, 274);
            this.tabLinie.TabIndex = 3;
            this.tabLinie.Text = "Linie";
            this.tabLinie.UseVisualStyleBackColor = true;
            // 
            // gridLinie
            // 
            this.gridLinie.AllowUserToAddRows = false;
            this.gridLinie.AllowUserToDeleteRows = false;
            this.gridLinie.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridLinie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLinie.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLinNazwa,
            this.colLinGrubosc,
            this.colLinKolor,
            this.colLinTyp});
            this.gridLinie.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridLinie.Location = new System.Drawing.Point(15, 15);
            this.gridLinie.Name = "gridLinie";
            this.gridLinie.RowHeadersVisible = false;
            this.gridLinie.Size = new System.Drawing.Size(430, 95);
            this.gridLinie.TabIndex = 0;
            // 
            // labLinieTyp
            // 
            this.labLinieTyp.AutoSize = true;
            this.labLinieTyp.Location = new System.Drawing.Point(12, 120);
            this.labLinieTyp.Name = "labLinieTyp";
            this.labLinieTyp.Text = "Typ linii: 0 - brak, 1 - ciągła, 2 - kreskowa, 3 - kropkowa";
            // 
            // colLinNazwa
            // 
            this.colLinNazwa.HeaderText = "Linia";
            this.colLinNazwa.Name = "colLinNazwa";
            this.colLinNazwa.ReadOnly = true;
            this.colLinNazwa.Width = 150;
            // 
            // colLinGrubosc
            // 
            this.colLinGrubosc.HeaderText = "Grubość";
            this.colLinGrubosc.Name = "colLinGrubosc";
            this.colLinGrubosc.Width = 60;
            // 
            // colLinKolor
            // 
            this.colLinKolor.HeaderText = "Kolor";
            this.colLinKolor.Name = "colLinKolor";
            this.colLinKolor.Width = 100;
            // 
            // colLinTyp
            // 
            this.colLinTyp.HeaderText = "Typ";
            this.colLinTyp.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.colLinTyp.Name = "colLinTyp";
            this.colLinTyp.Width = 100;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(326, 322);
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
            this.butAnuluj.Location = new System.Drawing.Point(407, 322);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 2;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            // 
            // dlgParBaza
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(494, 357);
            this.Controls.Add(this.tabParametry);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgParBaza";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry bazy danych";
            this.Load += new System.EventHandler(this.dlgParBaza_Load);
            this.tabParametry.ResumeLayout(false);
            this.tabOgolne.ResumeLayout(false);
            this.tabOgolne.PerformLayout();
            this.tabNaglowek.ResumeLayout(false);
            this.tabNaglowek.PerformLayout();
            this.tabCzcionki.ResumeLayout(false);
            this.tabCzcionki.PerformLayout();
            this.tabLinie.ResumeLayout(false);
            this.tabLinie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCzcionki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLinie)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabParametry;
        private System.Windows.Forms.TabPage tabOgolne;
        private System.Windows.Forms.TabPage tabNaglowek;
        private System.Windows.Forms.TabPage tabCzcionki;
        private System.Windows.Forms.TabPage tabLinie;
        private System.Windows.Forms.CheckBox cbPodstawDysponenta;
        private System.Windows.Forms.CheckBox cbZrodlaTworzWersje;
        private System.Windows.Forms.CheckBox cbZrodlaZachowajUsuniete;
        private System.Windows.Forms.Label labNaglowek;
        private System.Windows.Forms.TextBox txtNaglowek1;
        private System.Windows.Forms.TextBox txtNaglowek2;
        private System.Windows.Forms.TextBox txtNaglowek3;
        private System.Windows.Forms.TextBox txtNaglowek4;
        private System.Windows.Forms.Label labNaglowekWydruk;
        private System.Windows.Forms.TextBox txtNaglowekWydruk;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Button butLogo;
        private System.Windows.Forms.Label labLogoFormat;
        private System.Windows.Forms.ComboBox cmbLogoFormat;
        private System.Windows.Forms.Label labStopka;
        private System.Windows.Forms.CheckBox cbStopkaProgram;
        private System.Windows.Forms.CheckBox cbStopkaBaza;
        private System.Windows.Forms.CheckBox cbStopkaUser;
        private System.Windows.Forms.CheckBox cbStopkaData;
        private System.Windows.Forms.Label labFont;
        private System.Windows.Forms.ComboBox cmbFont;
        private System.Windows.Forms.DataGridView gridCzcionki;
        private System.Windows.Forms.DataGridView gridLinie;
        private System.Windows.Forms.Label labLinieTyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEleNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEleRozmiar;
        private System.Windows.Forms.DataGridViewComboBoxColumn colEleKolor;
        private System.Windows.Forms.DataGridViewComboBoxColumn colEleTlo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLinNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLinGrubosc;
        private System.Windows.Forms.DataGridViewComboBoxColumn colLinKolor;
        private System.Windows.Forms.DataGridViewComboBoxColumn colLinTyp;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butAnuluj;
    }
}
