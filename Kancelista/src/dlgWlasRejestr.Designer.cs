namespace Kancelista
{
    partial class dlgWlasRejestr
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
            this.labNazwa = new System.Windows.Forms.Label();
            this.txtnazwa = new System.Windows.Forms.TextBox();
            this.labSymbol = new System.Windows.Forms.Label();
            this.txtsymbol = new System.Windows.Forms.TextBox();
            this.labGrupa = new System.Windows.Forms.Label();
            this.cmbgrupa = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtidrej = new System.Windows.Forms.TextBox();
            this.labSzablon = new System.Windows.Forms.Label();
            this.txtszablon = new System.Windows.Forms.TextBox();
            this.labZnacznik = new System.Windows.Forms.Label();
            this.cmbZnacznik = new System.Windows.Forms.ComboBox();
            this.labZerowanie = new System.Windows.Forms.Label();
            this.cmbzerowanie = new System.Windows.Forms.ComboBox();
            this.cbnumer_edycja = new System.Windows.Forms.CheckBox();
            this.cbnumer_auto = new System.Windows.Forms.CheckBox();
            this.labModTryb = new System.Windows.Forms.Label();
            this.cmbModTryb = new System.Windows.Forms.ComboBox();
            this.labModKto = new System.Windows.Forms.Label();
            this.cmbModKto = new System.Windows.Forms.ComboBox();
            this.labFolder = new System.Windows.Forms.Label();
            this.txtfolder = new System.Windows.Forms.TextBox();
            this.labDokumenty = new System.Windows.Forms.Label();
            this.clbDokumenty = new System.Windows.Forms.CheckedListBox();
            this.butZapisz = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labNazwa
            // 
            this.labNazwa.AutoSize = true;
            this.labNazwa.Location = new System.Drawing.Point(16, 15);
            this.labNazwa.Name = "labNazwa";
            this.labNazwa.Text = "Nazwa rejestru";
            // 
            // txtnazwa
            // 
            this.txtnazwa.Location = new System.Drawing.Point(19, 31);
            this.txtnazwa.MaxLength = 30;
            this.txtnazwa.Name = "txtnazwa";
            this.txtnazwa.Size = new System.Drawing.Size(180, 20);
            this.txtnazwa.TabIndex = 0;
            // 
            // labSymbol
            // 
            this.labSymbol.AutoSize = true;
            this.labSymbol.Location = new System.Drawing.Point(206, 15);
            this.labSymbol.Name = "labSymbol";
            this.labSymbol.Text = "Symbol";
            // 
            // txtsymbol
            // 
            this.txtsymbol.Location = new System.Drawing.Point(209, 31);
            this.txtsymbol.MaxLength = 10;
            this.txtsymbol.Name = "txtsymbol";
            this.txtsymbol.Size = new System.Drawing.Size(60, 20);
            this.txtsymbol.TabIndex = 1;
            // 
            // labGrupa
            // 
            this.labGrupa.AutoSize = true;
            this.labGrupa.Location = new System.Drawing.Point(276, 15);
            this.labGrupa.Name = "labGrupa";
            this.labGrupa.Text = "Grupa rejestrów";
            // 
            // cmbgrupa
            // 
            this.cmbgrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbgrupa.Location = new System.Drawing.Point(279, 31);
            this.cmbgrupa.Name = "cmbgrupa";
            this.cmbgrupa.Size = new System.Drawing.Size(130, 21);
            this.cmbgrupa.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(416, 15);
            this.label4.Name = "label4";
            this.label4.Text = "Nr";
            // 
            // txtidrej
            // 
            this.txtidrej.Enabled = false;
            this.txtidrej.Location = new System.Drawing.Point(419, 31);
            this.txtidrej.Name = "txtidrej";
            this.txtidrej.Size = new System.Drawing.Size(42, 20);
            this.txtidrej.TabStop = false;
            // 
            // labSzablon
            // 
            this.labSzablon.AutoSize = true;
            this.labSzablon.Location = new System.Drawing.Point(16, 63);
            this.labSzablon.Name = "labSzablon";
            this.labSzablon.Text = "Szablon numeru w rejestrze";
            // 
            // txtszablon
            // 
            this.txtszablon.Location = new System.Drawing.Point(19, 79);
            this.txtszablon.MaxLength = 100;
            this.txtszablon.Name = "txtszablon";
            this.txtszablon.Size = new System.Drawing.Size(290, 20);
            this.txtszablon.TabIndex = 3;
            // 
            // labZnacznik
            // 
            this.labZnacznik.AutoSize = true;
            this.labZnacznik.Location = new System.Drawing.Point(316, 63);
            this.labZnacznik.Name = "labZnacznik";
            this.labZnacznik.Text = "Wstaw znacznik";
            // 
            // cmbZnacznik
            // 
            this.cmbZnacznik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZnacznik.Items.AddRange(new object[] {
            "Numer",
            "Numer[3]",
            "Numer[4]",
            "Numer[5]",
            "Numer[6]",
            "Numer[7]",
            "Numer[8]",
            "Numer[9]",
            "Miesiąc[2]",
            "Rok[4]",
            "Rok[2]",
            "Komórka",
            "Pracownik",
            "Rejestr",
            "Dokument"});
            this.cmbZnacznik.Location = new System.Drawing.Point(319, 79);
            this.cmbZnacznik.MaxDropDownItems = 15;
            this.cmbZnacznik.Name = "cmbZnacznik";
            this.cmbZnacznik.Size = new System.Drawing.Size(142, 21);
            this.cmbZnacznik.TabIndex = 4;
            this.cmbZnacznik.SelectionChangeCommitted += new System.EventHandler(this.cmbZnacznik_SelectionChangeCommitted);
            // 
            // labZerowanie
            // 
            this.labZerowanie.AutoSize = true;
            this.labZerowanie.Location = new System.Drawing.Point(16, 111);
            this.labZerowanie.Name = "labZerowanie";
            this.labZerowanie.Text = "Numeracja";
            // 
            // cmbzerowanie
            // 
            this.cmbzerowanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbzerowanie.Items.AddRange(new object[] {
            "C - ciągła",
            "R - od 1 w każdym roku",
            "M - od 1 w każdym miesiącu"});
            this.cmbzerowanie.Location = new System.Drawing.Point(19, 127);
            this.cmbzerowanie.Name = "cmbzerowanie";
            this.cmbzerowanie.Size = new System.Drawing.Size(180, 21);
            this.cmbzerowanie.TabIndex = 5;
            // 
            // cbnumer_edycja
            // 
            this.cbnumer_edycja.AutoSize = true;
            this.cbnumer_edycja.Location = new System.Drawing.Point(219, 117);
            this.cbnumer_edycja.Name = "cbnumer_edycja";
            this.cbnumer_edycja.TabIndex = 6;
            this.cbnumer_edycja.Text = "Numer w rejestrze można zmieniać";
            // 
            // cbnumer_auto
            // 
            this.cbnumer_auto.AutoSize = true;
            this.cbnumer_auto.Location = new System.Drawing.Point(219, 137);
            this.cbnumer_auto.Name = "cbnumer_auto";
            this.cbnumer_auto.TabIndex = 7;
            this.cbnumer_auto.Text = "Numer dokumentu = numer w rejestrze";
            // 
            // labModTryb
            // 
            this.labModTryb.AutoSize = true;
            this.labModTryb.Location = new System.Drawing.Point(16, 163);
            this.labModTryb.Name = "labModTryb";
            this.labModTryb.Text = "Zmiana dokumentu";
            // 
            // cmbModTryb
            // 
            this.cmbModTryb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModTryb.Items.AddRange(new object[] {
            "M - w bieżącej wersji",
            "W - tworzy nową wersję"});
            this.cmbModTryb.Location = new System.Drawing.Point(19, 179);
            this.cmbModTryb.Name = "cmbModTryb";
            this.cmbModTryb.Size = new System.Drawing.Size(180, 21);
            this.cmbModTryb.TabIndex = 8;
            // 
            // labModKto
            // 
            this.labModKto.AutoSize = true;
            this.labModKto.Location = new System.Drawing.Point(216, 163);
            this.labModKto.Name = "labModKto";
            this.labModKto.Text = "Dokument może zmienić";
            // 
            // cmbModKto
            // 
            this.cmbModKto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModKto.Items.AddRange(new object[] {
            "A - administrator",
            "N - administrator lub przełożony wprowadzającego",
            "W - każdy posiadacz dokumentu",
            "B - nikt"});
            this.cmbModKto.Location = new System.Drawing.Point(219, 179);
            this.cmbModKto.Name = "cmbModKto";
            this.cmbModKto.Size = new System.Drawing.Size(242, 21);
            this.cmbModKto.TabIndex = 9;
            // 
            // labFolder
            // 
            this.labFolder.AutoSize = true;
            this.labFolder.Location = new System.Drawing.Point(16, 211);
            this.labFolder.Name = "labFolder";
            this.labFolder.Text = "Podfolder załączników w folderze dokumentów (np. \\Pisma)";
            // 
            // txtfolder
            // 
            this.txtfolder.Location = new System.Drawing.Point(19, 227);
            this.txtfolder.MaxLength = 255;
            this.txtfolder.Name = "txtfolder";
            this.txtfolder.Size = new System.Drawing.Size(442, 20);
            this.txtfolder.TabIndex = 10;
            // 
            // labDokumenty
            // 
            this.labDokumenty.AutoSize = true;
            this.labDokumenty.Location = new System.Drawing.Point(16, 259);
            this.labDokumenty.Name = "labDokumenty";
            this.labDokumenty.Text = "Dokumenty rejestrowane w rejestrze";
            // 
            // clbDokumenty
            // 
            this.clbDokumenty.CheckOnClick = true;
            this.clbDokumenty.Location = new System.Drawing.Point(19, 275);
            this.clbDokumenty.Name = "clbDokumenty";
            this.clbDokumenty.Size = new System.Drawing.Size(442, 124);
            this.clbDokumenty.TabIndex = 11;
            // 
            // butZapisz
            // 
            this.butZapisz.Location = new System.Drawing.Point(305, 410);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(75, 23);
            this.butZapisz.TabIndex = 12;
            this.butZapisz.Text = "OK";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(386, 410);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 13;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            // 
            // dlgWlasRejestr
            // 
            this.AcceptButton = this.butZapisz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(480, 445);
            this.Controls.Add(this.labNazwa);
            this.Controls.Add(this.txtnazwa);
            this.Controls.Add(this.labSymbol);
            this.Controls.Add(this.txtsymbol);
            this.Controls.Add(this.labGrupa);
            this.Controls.Add(this.cmbgrupa);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtidrej);
            this.Controls.Add(this.labSzablon);
            this.Controls.Add(this.txtszablon);
            this.Controls.Add(this.labZnacznik);
            this.Controls.Add(this.cmbZnacznik);
            this.Controls.Add(this.labZerowanie);
            this.Controls.Add(this.cmbzerowanie);
            this.Controls.Add(this.cbnumer_edycja);
            this.Controls.Add(this.cbnumer_auto);
            this.Controls.Add(this.labModTryb);
            this.Controls.Add(this.cmbModTryb);
            this.Controls.Add(this.labModKto);
            this.Controls.Add(this.cmbModKto);
            this.Controls.Add(this.labFolder);
            this.Controls.Add(this.txtfolder);
            this.Controls.Add(this.labDokumenty);
            this.Controls.Add(this.clbDokumenty);
            this.Controls.Add(this.butZapisz);
            this.Controls.Add(this.butAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(200, 80);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgWlasRejestr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Właściwości rejestru";
            this.Load += new System.EventHandler(this.dlgWlasRejestr_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labNazwa;
        private System.Windows.Forms.TextBox txtnazwa;
        private System.Windows.Forms.Label labSymbol;
        private System.Windows.Forms.TextBox txtsymbol;
        private System.Windows.Forms.Label labGrupa;
        private System.Windows.Forms.ComboBox cmbgrupa;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtidrej;
        private System.Windows.Forms.Label labSzablon;
        private System.Windows.Forms.TextBox txtszablon;
        private System.Windows.Forms.Label labZnacznik;
        private System.Windows.Forms.ComboBox cmbZnacznik;
        private System.Windows.Forms.Label labZerowanie;
        private System.Windows.Forms.ComboBox cmbzerowanie;
        private System.Windows.Forms.CheckBox cbnumer_edycja;
        private System.Windows.Forms.CheckBox cbnumer_auto;
        private System.Windows.Forms.Label labModTryb;
        private System.Windows.Forms.ComboBox cmbModTryb;
        private System.Windows.Forms.Label labModKto;
        private System.Windows.Forms.ComboBox cmbModKto;
        private System.Windows.Forms.Label labFolder;
        private System.Windows.Forms.TextBox txtfolder;
        private System.Windows.Forms.Label labDokumenty;
        private System.Windows.Forms.CheckedListBox clbDokumenty;
        private System.Windows.Forms.Button butZapisz;
        private System.Windows.Forms.Button butAnuluj;
    }
}
