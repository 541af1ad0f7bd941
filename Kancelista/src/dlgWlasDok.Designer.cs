namespace Kancelista
{
    partial class dlgWlasDok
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtsymbol = new System.Windows.Forms.TextBox();
            this.cmbgrupa = new System.Windows.Forms.ComboBox();
            this.labSymbol = new System.Windows.Forms.Label();
            this.labKomorka = new System.Windows.Forms.Label();
            this.txtnazwa = new System.Windows.Forms.TextBox();
            this.labNazwa = new System.Windows.Forms.Label();
            this.txtiddok = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.butZapisz = new System.Windows.Forms.Button();
            this.butGora = new System.Windows.Forms.Button();
            this.butDol = new System.Windows.Forms.Button();
            this.butUsun = new System.Windows.Forms.Button();
            this.tabDokument = new System.Windows.Forms.TabControl();
            this.tabZalaczniki = new System.Windows.Forms.TabPage();
            this.labZalaczniki2 = new System.Windows.Forms.Label();
            this.gridZal = new System.Windows.Forms.DataGridView();
            this.colZalLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZalNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZalPlik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZalWpisz = new System.Windows.Forms.DataGridViewButtonColumn();
            this.labZalaczniki1 = new System.Windows.Forms.Label();
            this.tabCechy = new System.Windows.Forms.TabPage();
            this.labParametry2 = new System.Windows.Forms.Label();
            this.labParametry1 = new System.Windows.Forms.Label();
            this.gridPar = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParTyp = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colParWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParWymagany = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabObieg = new System.Windows.Forms.TabPage();
            this.labObieg2 = new System.Windows.Forms.Label();
            this.labObieg1 = new System.Windows.Forms.Label();
            this.gridObieg = new System.Windows.Forms.DataGridView();
            this.colLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperacja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDyspozycja = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colUzytObieg = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPolecenie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabDokument.SuspendLayout();
            this.tabZalaczniki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridZal)).BeginInit();
            this.tabCechy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPar)).BeginInit();
            this.tabObieg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridObieg)).BeginInit();
            this.SuspendLayout();
            // 
            // txtsymbol
            // 
            this.txtsymbol.Location = new System.Drawing.Point(177, 31);
            this.txtsymbol.MaxLength = 5;
            this.txtsymbol.Name = "txtsymbol";
            this.txtsymbol.Size = new System.Drawing.Size(43, 20);
            this.txtsymbol.TabIndex = 21;
            // 
            // cmbgrupa
            // 
            this.cmbgrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbgrupa.FormattingEnabled = true;
            this.cmbgrupa.Location = new System.Drawing.Point(230, 31);
            this.cmbgrupa.Name = "cmbgrupa";
            this.cmbgrupa.Size = new System.Drawing.Size(151, 21);
            this.cmbgrupa.TabIndex = 23;
            // 
            // labSymbol
            // 
            this.labSymbol.AutoSize = true;
            this.labSymbol.Location = new System.Drawing.Point(174, 15);
            this.labSymbol.Name = "labSymbol";
            this.labSymbol.Size = new System.Drawing.Size(41, 13);
            this.labSymbol.TabIndex = 20;
            this.labSymbol.Text = "Symbol";
            // 
            // labKomorka
            // 
            this.labKomorka.AutoSize = true;
            this.labKomorka.Location = new System.Drawing.Point(227, 15);
            this.labKomorka.Name = "labKomorka";
            this.labKomorka.Size = new System.Drawing.Size(100, 13);
            this.labKomorka.TabIndex = 22;
            this.labKomorka.Text = "Grupa dokumentów";
            // 
            // txtnazwa
            // 
            this.txtnazwa.Location = new System.Drawing.Point(19, 31);
            this.txtnazwa.Name = "txtnazwa";
            this.txtnazwa.Size = new System.Drawing.Size(149, 20);
            this.txtnazwa.TabIndex = 19;
            // 
            // labNazwa
            // 
            this.labNazwa.AutoSize = true;
            this.labNazwa.Location = new System.Drawing.Point(16, 15);
            this.labNazwa.Name = "labNazwa";
            this.labNazwa.Size = new System.Drawing.Size(96, 13);
            this.labNazwa.TabIndex = 18;
            this.labNazwa.Text = "Nazwa dokumentu";
            // 
            // txtiddok
            // 
            this.txtiddok.Enabled = false;
            this.txtiddok.Location = new System.Drawing.Point(392, 31);
            this.txtiddok.Name = "txtiddok";
            this.txtiddok.Size = new System.Drawing.Size(42, 20);
            this.txtiddok.TabIndex = 25;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(389, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "Nr";
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(671, 454);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 27;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
            // 
            // butZapisz
            // 
            this.butZapisz.Location = new System.Drawing.Point(590, 454);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(75, 23);
            this.butZapisz.TabIndex = 26;
            this.butZapisz.Text = "OK";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // butGora
            // 
            this.butGora.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.butGora.Location = new System.Drawing.Point(20, 455);
            this.butGora.Name = "butGora";
            this.butGora.Size = new System.Drawing.Size(42, 23);
            this.butGora.TabIndex = 30;
            this.butGora.Text = "á";
            this.butGora.UseVisualStyleBackColor = true;
            this.butGora.Click += new System.EventHandler(this.butGora_Click);
            // 
            // butDol
            // 
            this.butDol.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.butDol.Location = new System.Drawing.Point(66, 455);
            this.butDol.Name = "butDol";
            this.butDol.Size = new System.Drawing.Size(42, 23);
            this.butDol.TabIndex = 31;
            this.butDol.Text = "â";
            this.butDol.UseVisualStyleBackColor = true;
            this.butDol.Click += new System.EventHandler(this.butDol_Click);
            // 
            // butUsun
            // 
            this.butUsun.Location = new System.Drawing.Point(143, 455);
            this.butUsun.Name = "butUsun";
            this.butUsun.Size = new System.Drawing.Size(42, 23);
            this.butUsun.TabIndex = 32;
            this.butUsun.Text = "X";
            this.butUsun.UseVisualStyleBackColor = true;
            this.butUsun.Click += new System.EventHandler(this.butUsun_Click);
            // 
            // tabDokument
            // 
            this.tabDokument.Controls.Add(this.tabZalaczniki);
            this.tabDokument.Controls.Add(this.tabCechy);
            this.tabDokument.Controls.Add(this.tabObieg);
            this.tabDokument.Location = new System.Drawing.Point(19, 63);
            this.tabDokument.Name = "tabDokument";
            this.tabDokument.SelectedIndex = 0;
            this.tabDokument.Size = new System.Drawing.Size(730, 385);
            this.tabDokument.TabIndex = 34;
            // 
            // tabZalaczniki
            // 
            this.tabZalaczniki.Controls.Add(this.labZalaczniki2);
            this.tabZalaczniki.Controls.Add(this.gridZal);
            this.tabZalaczniki.Controls.Add(this.labZalaczniki1);
            this.tabZalaczniki.Location = new System.Drawing.Point(4, 22);
            this.tabZalaczniki.Name = "tabZalaczniki";
            this.tabZalaczniki.Padding = new System.Windows.Forms.Padding(3);
            this.tabZalaczniki.Size = new System.Drawing.Size(722, 359);
            this.tabZalaczniki.TabIndex = 2;
            this.tabZalaczniki.Text = "Szablony załączników";
            this.tabZalaczniki.UseVisualStyleBackColor = true;
            // 
            // labZalaczniki2
            // 
            this.labZalaczniki2.AutoSize = true;
            this.labZalaczniki2.Location = new System.Drawing.Point(6, 337);
            this.labZalaczniki2.Name = "labZalaczniki2";
            this.labZalaczniki2.Size = new System.Drawing.Size(510, 13);
            this.labZalaczniki2.TabIndex = 4;
            this.labZalaczniki2.Text = "Podczas zapisu parametrów pliki załączników zostaną przekopiowane do globalnego folderu dokumentów.";
            // 
            // gridZal
            // 
            this.gridZal.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridZal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridZal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridZal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colZalLp,
            this.colZalNazwa,
            this.colZalPlik,
            this.colZalWpisz});
            this.gridZal.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridZal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridZal.Location = new System.Drawing.Point(3, 3);
            this.gridZal.Name = "gridZal";
            this.gridZal.RowHeadersWidth = 25;
            this.gridZal.Size = new System.Drawing.Size(716, 311);
            this.gridZal.TabIndex = 3;
            this.gridZal.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridZal_CellClick);
            // 
            // colZalLp
            // 
            this.colZalLp.HeaderText = "Lp.";
            this.colZalLp.Name = "colZalLp";
            this.colZalLp.Width = 25;
            // 
            // colZalNazwa
            // 
            this.colZalNazwa.HeaderText = "Nazwa załącznika";
            this.colZalNazwa.Name = "colZalNazwa";
            this.colZalNazwa.Width = 245;
            // 
            // colZalPlik
            // 
            this.colZalPlik.HeaderText = "Plik załącznika (szablon, formularz)";
            this.colZalPlik.Name = "colZalPlik";
            this.colZalPlik.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colZalPlik.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colZalPlik.Width = 360;
            // 
            // colZalWpisz
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = "< ...";
            this.colZalWpisz.DefaultCellStyle = dataGridViewCellStyle1;
            this.colZalWpisz.HeaderText = "Wpisz";
            this.colZalWpisz.Name = "colZalWpisz";
            this.colZalWpisz.Text = "";
            this.colZalWpisz.Width = 40;
            // 
            // labZalaczniki1
            // 
            this.labZalaczniki1.AutoSize = true;
            this.labZalaczniki1.Location = new System.Drawing.Point(6, 324);
            this.labZalaczniki1.Name = "labZalaczniki1";
            this.labZalaczniki1.Size = new System.Drawing.Size(473, 13);
            this.labZalaczniki1.TabIndex = 2;
            this.labZalaczniki1.Text = "Załączniki to pliki, które automatycznie dodawane zostaną do dokumentu w czasie jego tworzenia.";
            // 
            // tabCechy
            // 
            this.tabCechy.Controls.Add(this.labParametry2);
            this.tabCechy.Controls.Add(this.labParametry1);
            this.tabCechy.Controls.Add(this.gridPar);
            this.tabCechy.Location = new System.Drawing.Point(4, 22);
            this.tabCechy.Name = "tabCechy";
            this.tabCechy.Padding = new System.Windows.Forms.Padding(3);
            this.tabCechy.Size = new System.Drawing.Size(722, 359);
            this.tabCechy.TabIndex = 1;
            this.tabCechy.Text = "Cechy (parametry) dokumentu";
            this.tabCechy.UseVisualStyleBackColor = true;
            // 
            // labParametry2
            // 
            this.labParametry2.AutoSize = true;
            this.labParametry2.Location = new System.Drawing.Point(6, 337);
            this.labParametry2.Name = "labParametry2";
            this.labParametry2.Size = new System.Drawing.Size(631, 13);
            this.labParametry2.TabIndex = 34;
            this.labParametry2.Text = "Wartości list należy separować średnikem, np. element1; element2; element3 - pierwszy element określa ustawienie początkowe listy.";
            // 
            // labParametry1
            // 
            this.labParametry1.AutoSize = true;
            this.labParametry1.Location = new System.Drawing.Point(6, 324);
            this.labParametry1.Name = "labParametry1";
            this.labParametry1.Size = new System.Drawing.Size(708, 13);
            this.labParametry1.TabIndex = 33;
            this.labParametry1.Text = "Cechy dokumentu to sparametryzowane dane opisujące dokument. W trakcie edycji dokumentu użytkownik może dopisywać również własne cechy.";
            // 
            // gridPar
            // 
            this.gridPar.AllowUserToResizeRows = false;
            this.gridPar.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridPar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridPar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.colParNazwa,
            this.colParTyp,
            this.colParWartosc,
            this.colParWymagany});
            this.gridPar.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridPar.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridPar.Location = new System.Drawing.Point(3, 3);
            this.gridPar.Name = "gridPar";
            this.gridPar.RowHeadersWidth = 25;
            this.gridPar.Size = new System.Drawing.Size(716, 311);
            this.gridPar.TabIndex = 31;
            this.gridPar.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridPar_RowsAdded);
            this.gridPar.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridPar_RowHeaderMouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Lp";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 25;
            // 
            // colParNazwa
            // 
            this.colParNazwa.HeaderText = "Nazwa parametru (cechy)";
            this.colParNazwa.MaxInputLength = 50;
            this.colParNazwa.Name = "colParNazwa";
            this.colParNazwa.Width = 230;
            // 
            // colParTyp
            // 
            this.colParTyp.HeaderText = "Typ danych";
            this.colParTyp.Items.AddRange(new object[] {
            "Tak/Nie",
            "Lista",
            "Liczba",
            "Waluta",
            "Tekst[10]",
            "Tekst[50]",
            "Tekst[255]"});
            this.colParTyp.Name = "colParTyp";
            this.colParTyp.Width = 110;
            // 
            // colParWartosc
            // 
            this.colParWartosc.HeaderText = "Wartość początkowa, lista";
            this.colParWartosc.MaxInputLength = 500;
            this.colParWartosc.Name = "colParWartosc";
            this.colParWartosc.Width = 230;
            // 
            // colParWymagany
            // 
            this.colParWymagany.HeaderText = "Wymagany";
            this.colParWymagany.Name = "colParWymagany";
            this.colParWymagany.Width = 80;
            // 
            // tabObieg
            // 
            this.tabObieg.Controls.Add(this.labObieg2);
            this.tabObieg.Controls.Add(this.labObieg1);
            this.tabObieg.Controls.Add(this.gridObieg);
            this.tabObieg.Location = new System.Drawing.Point(4, 22);
            this.tabObieg.Name = "tabObieg";
            this.tabObieg.Padding = new System.Windows.Forms.Padding(3);
            this.tabObieg.Size = new System.Drawing.Size(722, 359);
            this.tabObieg.TabIndex = 0;
            this.tabObieg.Text = "Obieg dokumentu";
            this.tabObieg.UseVisualStyleBackColor = true;
            // 
            // labObieg2
            // 
            this.labObieg2.AutoSize = true;
            this.labObieg2.Location = new System.Drawing.Point(6, 337);
            this.labObieg2.Name = "labObieg2";
            this.labObieg2.Size = new System.Drawing.Size(657, 13);
            this.labObieg2.TabIndex = 32;
            this.labObieg2.Text = "Tekst polecenia należy traktować jako podpowiedź dyspozycji, która może zostać zmieniona przez użytkownika posiadającego dokument.";
            // 
            // labObieg1
            // 
            this.labObieg1.AutoSize = true;
            this.labObieg1.Location = new System.Drawing.Point(6, 324);
            this.labObieg1.Name = "labObieg1";
            this.labObieg1.Size = new System.Drawing.Size(635, 13);
            this.labObieg1.TabIndex = 31;
            this.labObieg1.Text = "Lp=0 dotyczy przyjęcia, utworzenia dokumentu, Lp=1 dotyczy użytkownika rejestrującego (wprowadzającego) dokument w programie.";
            // 
            // gridObieg
            // 
            this.gridObieg.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridObieg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridObieg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridObieg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLp,
            this.colOperacja,
            this.colDyspozycja,
            this.colUzytObieg,
            this.colPolecenie});
            this.gridObieg.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridObieg.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridObieg.Location = new System.Drawing.Point(3, 3);
            this.gridObieg.Name = "gridObieg";
            this.gridObieg.RowHeadersWidth = 25;
            this.gridObieg.Size = new System.Drawing.Size(716, 311);
            this.gridObieg.TabIndex = 30;
            this.gridObieg.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridObieg_RowsAdded);
            this.gridObieg.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridObieg_EditingControlShowing);
            this.gridObieg.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridObieg_RowHeaderMouseClick);
            // 
            // colLp
            // 
            this.colLp.HeaderText = "Lp.";
            this.colLp.Name = "colLp";
            this.colLp.ReadOnly = true;
            this.colLp.Width = 25;
            // 
            // colOperacja
            // 
            this.colOperacja.HeaderText = "Operacja";
            this.colOperacja.Name = "colOperacja";
            this.colOperacja.ReadOnly = true;
            this.colOperacja.Width = 70;
            // 
            // colDyspozycja
            // 
            this.colDyspozycja.HeaderText = "Dyspozycja";
            this.colDyspozycja.Items.AddRange(new object[] {
            "sugerowana",
            "bezwzględna"});
            this.colDyspozycja.Name = "colDyspozycja";
            this.colDyspozycja.Width = 90;
            // 
            // colUzytObieg
            // 
            this.colUzytObieg.HeaderText = "Grupa, użytkownik";
            this.colUzytObieg.Name = "colUzytObieg";
            this.colUzytObieg.Width = 240;
            // 
            // colPolecenie
            // 
            this.colPolecenie.HeaderText = "Tekst polecenia, dyspozycji";
            this.colPolecenie.MaxInputLength = 255;
            this.colPolecenie.Name = "colPolecenie";
            this.colPolecenie.Width = 248;
            // 
            // dlgWlasDok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 494);
            this.Controls.Add(this.tabDokument);
            this.Controls.Add(this.butUsun);
            this.Controls.Add(this.butDol);
            this.Controls.Add(this.butGora);
            this.Controls.Add(this.butAnuluj);
            this.Controls.Add(this.butZapisz);
            this.Controls.Add(this.txtsymbol);
            this.Controls.Add(this.cmbgrupa);
            this.Controls.Add(this.labSymbol);
            this.Controls.Add(this.labKomorka);
            this.Controls.Add(this.txtnazwa);
            this.Controls.Add(this.labNazwa);
            this.Controls.Add(this.txtiddok);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(200, 80);
            this.Name = "dlgWlasDok";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Właściwości dokumentu";
            this.Load += new System.EventHandler(this.dlgWlasDokument_Load);
            this.Shown += new System.EventHandler(this.dlgWlasDokument_Shown);
            this.tabDokument.ResumeLayout(false);
            this.tabZalaczniki.ResumeLayout(false);
            this.tabZalaczniki.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridZal)).EndInit();
            this.tabCechy.ResumeLayout(false);
            this.tabCechy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPar)).EndInit();
            this.tabObieg.ResumeLayout(false);
            this.tabObieg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridObieg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtsymbol;
        private System.Windows.Forms.ComboBox cmbgrupa;
        private System.Windows.Forms.Label labSymbol;
        private System.Windows.Forms.Label labKomorka;
        private System.Windows.Forms.TextBox txtnazwa;
        private System.Windows.Forms.Label labNazwa;
        private System.Windows.Forms.TextBox txtiddok;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button butAnuluj;
        private System.Windows.Forms.Button butZapisz;
        private System.Windows.Forms.Button butGora;
        private System.Windows.Forms.Button butDol;
        private System.Windows.Forms.Button butUsun;
        private System.Windows.Forms.TabControl tabDokument;
        private System.Windows.Forms.TabPage tabObieg;
        private System.Windows.Forms.TabPage tabCechy;
        private System.Windows.Forms.DataGridView gridObieg;
        private System.Windows.Forms.DataGridView gridPar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParNazwa;
        private System.Windows.Forms.DataGridViewComboBoxColumn colParTyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParWartosc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colParWymagany;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperacja;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDyspozycja;
        private System.Windows.Forms.DataGridViewComboBoxColumn colUzytObieg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPolecenie;
        private System.Windows.Forms.TabPage tabZalaczniki;
        private System.Windows.Forms.Label labObieg1;
        private System.Windows.Forms.Label labZalaczniki1;
        private System.Windows.Forms.DataGridView gridZal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZalLp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZalNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZalPlik;
        private System.Windows.Forms.DataGridViewButtonColumn colZalWpisz;
        private System.Windows.Forms.Label labZalaczniki2;
        private System.Windows.Forms.Label labObieg2;
        private System.Windows.Forms.Label labParametry2;
        private System.Windows.Forms.Label labParametry1;
    }
}
