namespace Kancelista
{
    partial class dlgBazaLista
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.cbNowa = new System.Windows.Forms.CheckBox();
            this.butBazaUtworz = new System.Windows.Forms.Button();
            this.txtBazaNazwa = new System.Windows.Forms.TextBox();
            this.labBazaNazwa = new System.Windows.Forms.Label();
            this.butBazaTest = new System.Windows.Forms.Button();
            this.txtBazaHaslo = new System.Windows.Forms.TextBox();
            this.labHaslo = new System.Windows.Forms.Label();
            this.txtBazaLogin = new System.Windows.Forms.TextBox();
            this.labBazaLogin = new System.Windows.Forms.Label();
            this.butPrzegladaj = new System.Windows.Forms.Button();
            this.txtBazaLokalizacja = new System.Windows.Forms.TextBox();
            this.labZrodlo = new System.Windows.Forms.Label();
            this.cmbRodzaj = new System.Windows.Forms.ComboBox();
            this.labRodzaj = new System.Windows.Forms.Label();
            this.butNowe = new System.Windows.Forms.Button();
            this.butUsun = new System.Windows.Forms.Button();
            this.lstPolaczenia = new System.Windows.Forms.ListView();
            this.contextMenuPolaczenia = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuPolaczeniaZmienNazwe = new System.Windows.Forms.ToolStripMenuItem();
            this.butFolder = new System.Windows.Forms.Button();
            this.txtZrodlaFolder = new System.Windows.Forms.TextBox();
            this.butZastosuj = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.grpBaza = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labLinia = new System.Windows.Forms.Label();
            this.contextMenuPolaczenia.SuspendLayout();
            this.grpBaza.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Połaczenia z bazami i folderami";
            // 
            // cbNowa
            // 
            this.cbNowa.AutoSize = true;
            this.cbNowa.Location = new System.Drawing.Point(211, 37);
            this.cbNowa.Name = "cbNowa";
            this.cbNowa.Size = new System.Drawing.Size(80, 17);
            this.cbNowa.TabIndex = 16;
            this.cbNowa.Text = "Nowa baza";
            this.cbNowa.UseVisualStyleBackColor = true;
            this.cbNowa.CheckedChanged += new System.EventHandler(this.cbNowa_CheckedChanged);
            // 
            // butBazaUtworz
            // 
            this.butBazaUtworz.Location = new System.Drawing.Point(204, 122);
            this.butBazaUtworz.Name = "butBazaUtworz";
            this.butBazaUtworz.Size = new System.Drawing.Size(108, 23);
            this.butBazaUtworz.TabIndex = 14;
            this.butBazaUtworz.Text = "Utwórz nową bazę";
            this.butBazaUtworz.UseVisualStyleBackColor = true;
            this.butBazaUtworz.Click += new System.EventHandler(this.butBazaUtworz_Click);
            // 
            // txtBazaNazwa
            // 
            this.txtBazaNazwa.Location = new System.Drawing.Point(13, 124);
            this.txtBazaNazwa.Name = "txtBazaNazwa";
            this.txtBazaNazwa.Size = new System.Drawing.Size(185, 20);
            this.txtBazaNazwa.TabIndex = 13;
            this.txtBazaNazwa.TextChanged += new System.EventHandler(this.txtBazaNazwa_TextChanged);
            // 
            // labBazaNazwa
            // 
            this.labBazaNazwa.AutoSize = true;
            this.labBazaNazwa.Location = new System.Drawing.Point(10, 108);
            this.labBazaNazwa.Name = "labBazaNazwa";
            this.labBazaNazwa.Size = new System.Drawing.Size(103, 13);
            this.labBazaNazwa.TabIndex = 12;
            this.labBazaNazwa.Text = "Nazwa bazy danych";
            // 
            // butBazaTest
            // 
            this.butBazaTest.Location = new System.Drawing.Point(174, 205);
            this.butBazaTest.Name = "butBazaTest";
            this.butBazaTest.Size = new System.Drawing.Size(105, 23);
            this.butBazaTest.TabIndex = 11;
            this.butBazaTest.Text = "Testuj połączenie";
            this.butBazaTest.UseVisualStyleBackColor = true;
            this.butBazaTest.Click += new System.EventHandler(this.butBazaTest_Click);
            // 
            // txtBazaHaslo
            // 
            this.txtBazaHaslo.Location = new System.Drawing.Point(13, 207);
            this.txtBazaHaslo.Name = "txtBazaHaslo";
            this.txtBazaHaslo.PasswordChar = '*';
            this.txtBazaHaslo.Size = new System.Drawing.Size(155, 20);
            this.txtBazaHaslo.TabIndex = 10;
            this.txtBazaHaslo.TextChanged += new System.EventHandler(this.txtBazaHaslo_TextChanged);
            // 
            // labHaslo
            // 
            this.labHaslo.AutoSize = true;
            this.labHaslo.Location = new System.Drawing.Point(10, 193);
            this.labHaslo.Name = "labHaslo";
            this.labHaslo.Size = new System.Drawing.Size(36, 13);
            this.labHaslo.TabIndex = 9;
            this.labHaslo.Text = "Hasło";
            // 
            // txtBazaLogin
            // 
            this.txtBazaLogin.Location = new System.Drawing.Point(13, 168);
            this.txtBazaLogin.Name = "txtBazaLogin";
            this.txtBazaLogin.Size = new System.Drawing.Size(155, 20);
            this.txtBazaLogin.TabIndex = 8;
            this.txtBazaLogin.TextChanged += new System.EventHandler(this.txtBazaLogin_TextChanged);
            // 
            // labBazaLogin
            // 
            this.labBazaLogin.AutoSize = true;
            this.labBazaLogin.Location = new System.Drawing.Point(10, 152);
            this.labBazaLogin.Name = "labBazaLogin";
            this.labBazaLogin.Size = new System.Drawing.Size(33, 13);
            this.labBazaLogin.TabIndex = 7;
            this.labBazaLogin.Text = "Login";
            // 
            // butPrzegladaj
            // 
            this.butPrzegladaj.Location = new System.Drawing.Point(318, 78);
            this.butPrzegladaj.Name = "butPrzegladaj";
            this.butPrzegladaj.Size = new System.Drawing.Size(74, 23);
            this.butPrzegladaj.TabIndex = 6;
            this.butPrzegladaj.Text = "Przeglądaj...";
            this.butPrzegladaj.UseVisualStyleBackColor = true;
            this.butPrzegladaj.Click += new System.EventHandler(this.butPrzegladaj_Click);
            // 
            // txtBazaLokalizacja
            // 
            this.txtBazaLokalizacja.Location = new System.Drawing.Point(13, 80);
            this.txtBazaLokalizacja.Name = "txtBazaLokalizacja";
            this.txtBazaLokalizacja.Size = new System.Drawing.Size(299, 20);
            this.txtBazaLokalizacja.TabIndex = 5;
            this.txtBazaLokalizacja.TextChanged += new System.EventHandler(this.txtBazaLokalizacja_TextChanged);
            // 
            // labZrodlo
            // 
            this.labZrodlo.AutoSize = true;
            this.labZrodlo.Location = new System.Drawing.Point(10, 64);
            this.labZrodlo.Name = "labZrodlo";
            this.labZrodlo.Size = new System.Drawing.Size(60, 13);
            this.labZrodlo.TabIndex = 4;
            this.labZrodlo.Text = "Lokalizacja";
            // 
            // cmbRodzaj
            // 
            this.cmbRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzaj.FormattingEnabled = true;
            this.cmbRodzaj.Location = new System.Drawing.Point(13, 35);
            this.cmbRodzaj.Name = "cmbRodzaj";
            this.cmbRodzaj.Size = new System.Drawing.Size(192, 21);
            this.cmbRodzaj.TabIndex = 3;
            this.cmbRodzaj.SelectedIndexChanged += new System.EventHandler(this.cmbRodzaj_SelectedIndexChanged);
            // 
            // labRodzaj
            // 
            this.labRodzaj.AutoSize = true;
            this.labRodzaj.Location = new System.Drawing.Point(10, 19);
            this.labRodzaj.Name = "labRodzaj";
            this.labRodzaj.Size = new System.Drawing.Size(65, 13);
            this.labRodzaj.TabIndex = 2;
            this.labRodzaj.Text = "Rodzaj bazy";
            // 
            // butNowe
            // 
            this.butNowe.Location = new System.Drawing.Point(12, 328);
            this.butNowe.Name = "butNowe";
            this.butNowe.Size = new System.Drawing.Size(115, 23);
            this.butNowe.TabIndex = 3;
            this.butNowe.Text = "Nowe połączenie";
            this.butNowe.UseVisualStyleBackColor = true;
            this.butNowe.Click += new System.EventHandler(this.butNowe_Click);
            // 
            // butUsun
            // 
            this.butUsun.Enabled = false;
            this.butUsun.Location = new System.Drawing.Point(133, 328);
            this.butUsun.Name = "butUsun";
            this.butUsun.Size = new System.Drawing.Size(57, 23);
            this.butUsun.TabIndex = 4;
            this.butUsun.Text = "Usuń";
            this.butUsun.UseVisualStyleBackColor = true;
            this.butUsun.Click += new System.EventHandler(this.butUsun_Click);
            // 
            // lstPolaczenia
            // 
            this.lstPolaczenia.HideSelection = false;
            this.lstPolaczenia.LabelEdit = true;
            this.lstPolaczenia.Location = new System.Drawing.Point(12, 26);
            this.lstPolaczenia.MultiSelect = false;
            this.lstPolaczenia.Name = "lstPolaczenia";
            this.lstPolaczenia.ShowItemToolTips = true;
            this.lstPolaczenia.Size = new System.Drawing.Size(192, 291);
            this.lstPolaczenia.TabIndex = 5;
            this.lstPolaczenia.UseCompatibleStateImageBehavior = false;
            this.lstPolaczenia.View = System.Windows.Forms.View.List;
            this.lstPolaczenia.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstPolaczenia_MouseClick);
            this.lstPolaczenia.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstPolaczenia_AfterLabelEdit);
            this.lstPolaczenia.SelectedIndexChanged += new System.EventHandler(this.lstPolaczenia_SelectedIndexChanged);
            // 
            // contextMenuPolaczenia
            // 
            this.contextMenuPolaczenia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuPolaczeniaZmienNazwe});
            this.contextMenuPolaczenia.Name = "contextMenuStrip1";
            this.contextMenuPolaczenia.ShowImageMargin = false;
            this.contextMenuPolaczenia.Size = new System.Drawing.Size(123, 26);
            // 
            // contextMenuPolaczeniaZmienNazwe
            // 
            this.contextMenuPolaczeniaZmienNazwe.Name = "contextMenuPolaczeniaZmienNazwe";
            this.contextMenuPolaczeniaZmienNazwe.Size = new System.Drawing.Size(122, 22);
            this.contextMenuPolaczeniaZmienNazwe.Text = "Zmień nazwę";
            this.contextMenuPolaczeniaZmienNazwe.Click += new System.EventHandler(this.contextMenuPolaczeniaZmienNazwe_Click);
            // 
            // butFolder
            // 
            this.butFolder.Location = new System.Drawing.Point(318, 17);
            this.butFolder.Name = "butFolder";
            this.butFolder.Size = new System.Drawing.Size(74, 23);
            this.butFolder.TabIndex = 69;
            this.butFolder.Text = "Przeglądaj...";
            this.butFolder.UseVisualStyleBackColor = true;
            this.butFolder.Click += new System.EventHandler(this.butFolder_Click);
            // 
            // txtZrodlaFolder
            // 
            this.txtZrodlaFolder.Location = new System.Drawing.Point(6, 19);
            this.txtZrodlaFolder.Name = "txtZrodlaFolder";
            this.txtZrodlaFolder.Size = new System.Drawing.Size(306, 20);
            this.txtZrodlaFolder.TabIndex = 68;
            this.txtZrodlaFolder.TextChanged += new System.EventHandler(this.txtZrodlaFolder_TextChanged);
            // 
            // butZastosuj
            // 
            this.butZastosuj.Location = new System.Drawing.Point(376, 328);
            this.butZastosuj.Name = "butZastosuj";
            this.butZastosuj.Size = new System.Drawing.Size(75, 23);
            this.butZastosuj.TabIndex = 7;
            this.butZastosuj.Text = "Zastosuj";
            this.butZastosuj.UseVisualStyleBackColor = true;
            this.butZastosuj.Click += new System.EventHandler(this.butZastosuj_Click);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(457, 328);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 8;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(541, 328);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 9;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
            // 
            // grpBaza
            // 
            this.grpBaza.Controls.Add(this.cmbRodzaj);
            this.grpBaza.Controls.Add(this.cbNowa);
            this.grpBaza.Controls.Add(this.labHaslo);
            this.grpBaza.Controls.Add(this.txtBazaLogin);
            this.grpBaza.Controls.Add(this.labRodzaj);
            this.grpBaza.Controls.Add(this.txtBazaHaslo);
            this.grpBaza.Controls.Add(this.labBazaLogin);
            this.grpBaza.Controls.Add(this.butBazaUtworz);
            this.grpBaza.Controls.Add(this.butBazaTest);
            this.grpBaza.Controls.Add(this.butPrzegladaj);
            this.grpBaza.Controls.Add(this.labBazaNazwa);
            this.grpBaza.Controls.Add(this.labZrodlo);
            this.grpBaza.Controls.Add(this.txtBazaLokalizacja);
            this.grpBaza.Controls.Add(this.txtBazaNazwa);
            this.grpBaza.Location = new System.Drawing.Point(210, 10);
            this.grpBaza.Name = "grpBaza";
            this.grpBaza.Size = new System.Drawing.Size(403, 242);
            this.grpBaza.TabIndex = 70;
            this.grpBaza.TabStop = false;
            this.grpBaza.Text = "Baza danych";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtZrodlaFolder);
            this.groupBox1.Controls.Add(this.butFolder);
            this.groupBox1.Location = new System.Drawing.Point(210, 258);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(403, 48);
            this.groupBox1.TabIndex = 71;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Folder przechowywania plików załączonych do dokumentów";
            // 
            // labLinia
            // 
            this.labLinia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labLinia.Location = new System.Drawing.Point(210, 315);
            this.labLinia.Name = "labLinia";
            this.labLinia.Size = new System.Drawing.Size(403, 2);
            this.labLinia.TabIndex = 72;
            // 
            // dlgBazaLista
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(628, 366);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpBaza);
            this.Controls.Add(this.lstPolaczenia);
            this.Controls.Add(this.labLinia);
            this.Controls.Add(this.butAnuluj);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butZastosuj);
            this.Controls.Add(this.butUsun);
            this.Controls.Add(this.butNowe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(390, 100);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgBazaLista";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Zarządzanie połączeniami";
            this.Load += new System.EventHandler(this.dlgBazaLista_Load);
            this.Shown += new System.EventHandler(this.dlgBazaLista_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dlgBazaLista_FormClosing);
            this.contextMenuPolaczenia.ResumeLayout(false);
            this.grpBaza.ResumeLayout(false);
            this.grpBaza.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button butNowe;
        private System.Windows.Forms.Button butUsun;
        private System.Windows.Forms.Label labBazaLogin;
        private System.Windows.Forms.Button butPrzegladaj;
        private System.Windows.Forms.TextBox txtBazaLokalizacja;
        private System.Windows.Forms.Label labZrodlo;
        private System.Windows.Forms.ComboBox cmbRodzaj;
        private System.Windows.Forms.Label labRodzaj;
        private System.Windows.Forms.TextBox txtBazaHaslo;
        private System.Windows.Forms.Label labHaslo;
        private System.Windows.Forms.TextBox txtBazaLogin;
        private System.Windows.Forms.Button butBazaTest;
        private System.Windows.Forms.TextBox txtBazaNazwa;
        private System.Windows.Forms.Label labBazaNazwa;
        private System.Windows.Forms.Button butBazaUtworz;
        private System.Windows.Forms.ListView lstPolaczenia;
        private System.Windows.Forms.ContextMenuStrip contextMenuPolaczenia;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPolaczeniaZmienNazwe;
        private System.Windows.Forms.CheckBox cbNowa;
        private System.Windows.Forms.Button butFolder;
        private System.Windows.Forms.TextBox txtZrodlaFolder;
        private System.Windows.Forms.Button butZastosuj;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butAnuluj;
        private System.Windows.Forms.GroupBox grpBaza;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labLinia;
    }
}
