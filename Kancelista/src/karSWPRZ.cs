/*
 * Edits the representatives dictionary (slo_przedstawiciele) on top of karSW: the constructor
 * registers the extra fields, key column, list query, column headers and usage check. A
 * representative's contractor is never typed in. The button opens the contractor list in the side
 * panel, and the chosen row returns through DokumentWpiszKontrahenta, which fills the read-only
 * boxes. DokumentWpisz pushes a selected representative into the active contact card.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Kancelista
{
    // Słownik przedstawicieli kontrahentów (slo_przedstawiciele): Słowniki > Przedstawiciele (poza wersją Standard),
    // węzeł drzewa "Przedstawiciele" i zasobnik, z którego przedstawiciel trafia do kontaktu.
    public class karSWPRZ : karSW
    {
        private Label labstanowisko, labmiejsce, labkon;
        private TextBox txtstanowisko, txtmiejsce, txtkon_nazwa, txtkon_adres, txtkon_telefon, txtkon_id;
        private Button butwpiszkon;

        public karSWPRZ(TreeView par_treemenu, Panel par_zasobnik, int par_id) : base(par_treemenu, par_zasobnik, par_id, "slo_przedstawiciele")
        {
            this.InitializeComponent();

            // txtkon_id is hidden but registered next to the read-only contractor boxes, which
            // only DokumentWpiszKontrahenta fills.
            this.pola.AddRange(new TextBox[] { this.txtstanowisko, this.txtmiejsce, this.txtkon_id, this.txtkon_nazwa, this.txtkon_adres, this.txtkon_telefon });
            this.pole_id = "przed_id";
            this.nazwa_dok = "Przedstawiciel";
            // Both tables have a nazwa column, so the aliases g__nazwa and s__nazwa keep them
            // apart.
            this.komSELECT = "SELECT s.przed_id, g.nazwa AS g__nazwa, s.nazwa AS s__nazwa, s.stanowisko, s.miejsce, s.telefon AS s__telefon, s.email, s.www, s.kon_nazwa, s.kon_adres, s.kon_telefon, s.uwagi " +
                "FROM slo_przedstawiciele AS s LEFT JOIN slo_przedstawiciele_grupy AS g ON s.grupa_id = g.grupa_id WHERE 1 = 1";
            // Twelve headers, one per selected column in the same order.
            this.naglowki = "Nr|Grupa|Imię i nazwisko|Stanowisko|Miejsce urzędowania|Telefon|E-mail|Strona www|Kontrahent|Adres kontrahenta|Telefon kontrahenta|Uwagi";
            // Padding przeds_ids with commas lets id 5 be found in "3,5,7" without matching "15".
            this.komUzycie = "SELECT knt_id FROM kan_kontakty WHERE przed_id = @id OR ',' + przeds_ids + ',' LIKE '%,@id,%'";
            this.opisUzycie = "w kontaktach";
        }

        private void karSWPRZ_Load(object sender, EventArgs e)
        {
            // w zasobniku nie ma karty, do której trafiłby wybrany kontrahent
            this.butwpiszkon.Enabled = this.MdiParent != null;
        }

        private void butwpiszkon_Click(object sender, EventArgs e)
        {
            FunProg.ZasobnikOtworz(this, this.akt_treemenu, this.akt_zasobnik, "slo_kontrahenci", this.txtkon_id.Text, "", "");
            this.akt_zasobnik.Focus();
        }

        // kontrahent przedstawiciela wybrany w zasobniku (karSWKON)
        public void DokumentWpiszKontrahenta(int par_idkon)
        {
            OleDbDataReader odtwor = FunBaza.ExecuteReader("SELECT * FROM slo_kontrahenci WHERE kon_id = " + par_idkon.ToString());
            // A null reader leaves the contractor fields unchanged.
            if (odtwor == null) return;
            if (odtwor.Read())
            {
                this.txtkon_id.Text = odtwor["kon_id"].ToString();
                this.txtkon_nazwa.Text = odtwor["nazwa"].ToString();
                // Trim drops the edge spaces left when the postal code or street is empty.
                this.txtkon_adres.Text = (odtwor["kodpocz"] + " " + odtwor["miejscowosc"] + " " + odtwor["ulica"]).Trim();
                this.txtkon_telefon.Text = odtwor["telefon"].ToString();
            }
            odtwor.Close();
        }

        // wpisanie przedstawiciela do karty kontaktu w aktywnym oknie
        protected override void DokumentWpisz(int par_id)
        {
            Form okno = ((mdiMenu)this.akt_zasobnik.Parent).ActiveMdiChild;
            // Only a contact card whose edit tab is active receives the representative; otherwise
            // the call does nothing.
            if (okno is karKAKNT && ((karKAKNT)okno).DokumentZakladkaEdycja()) ((karKAKNT)okno).DokumentWpiszPrzedstawiciela(par_id);
        }

        private void InitializeComponent()
        {
            this.labstanowisko = new Label();
            this.txtstanowisko = new TextBox();
            this.labmiejsce = new Label();
            this.txtmiejsce = new TextBox();
            this.labkon = new Label();
            this.txtkon_nazwa = new TextBox();
            this.butwpiszkon = new Button();
            this.txtkon_adres = new TextBox();
            this.txtkon_telefon = new TextBox();
            this.txtkon_id = new TextBox();
            this.groupDane.SuspendLayout();
            this.SuspendLayout();
            this.groupDane.Controls.Add(this.labstanowisko);
            this.groupDane.Controls.Add(this.txtstanowisko);
            this.groupDane.Controls.Add(this.labmiejsce);
            this.groupDane.Controls.Add(this.txtmiejsce);
            this.groupDane.Controls.Add(this.labkon);
            this.groupDane.Controls.Add(this.txtkon_nazwa);
            this.groupDane.Controls.Add(this.butwpiszkon);
            this.groupDane.Controls.Add(this.txtkon_adres);
            this.groupDane.Controls.Add(this.txtkon_telefon);
            this.groupDane.Controls.Add(this.txtkon_id);
            // 
            // labnazwa
            // 
            this.labnazwa.Text = "Imię i nazwisko (nazwa)";
            // 
            // txtnazwa
            // 
            this.txtnazwa.MaxLength = 100;
            // 
            // labstanowisko
            // 
            this.labstanowisko.AutoSize = true;
            this.labstanowisko.Location = new Point(212, 16);
            this.labstanowisko.Name = "labstanowisko";
            this.labstanowisko.Text = "Stanowisko";
            // 
            // txtstanowisko
            // 
            this.txtstanowisko.Location = new Point(215, 32);
            this.txtstanowisko.MaxLength = 100;
            this.txtstanowisko.Name = "txtstanowisko";
            this.txtstanowisko.Size = new Size(195, 20);
            this.txtstanowisko.TabIndex = 2;
            // 
            // labmiejsce
            // 
            this.labmiejsce.AutoSize = true;
            this.labmiejsce.Location = new Point(7, 112);
            this.labmiejsce.Name = "labmiejsce";
            this.labmiejsce.Text = "Miejsce urzędowania";
            // 
            // txtmiejsce
            // 
            this.txtmiejsce.Location = new Point(10, 128);
            this.txtmiejsce.MaxLength = 100;
            this.txtmiejsce.Name = "txtmiejsce";
            this.txtmiejsce.Size = new Size(400, 20);
            this.txtmiejsce.TabIndex = 4;
            // 
            // labkon
            // 
            this.labkon.AutoSize = true;
            this.labkon.Location = new Point(7, 154);
            this.labkon.Name = "labkon";
            this.labkon.Text = "Kontrahent (nazwa, adres, telefon)";
            // 
            // txtkon_nazwa
            // 
            this.txtkon_nazwa.Location = new Point(10, 170);
            this.txtkon_nazwa.ReadOnly = true;
            this.txtkon_nazwa.Multiline = true;
            this.txtkon_nazwa.Name = "txtkon_nazwa";
            this.txtkon_nazwa.Size = new Size(360, 34);
            this.txtkon_nazwa.TabIndex = 5;
            // 
            // butwpiszkon
            // 
            this.butwpiszkon.Location = new Point(375, 169);
            this.butwpiszkon.Name = "butwpiszkon";
            this.butwpiszkon.Size = new Size(35, 23);
            this.butwpiszkon.TabIndex = 6;
            this.butwpiszkon.Text = "< ...";
            this.butwpiszkon.UseVisualStyleBackColor = true;
            this.butwpiszkon.Click += new EventHandler(this.butwpiszkon_Click);
            // 
            // txtkon_adres
            // 
            this.txtkon_adres.Location = new Point(10, 208);
            this.txtkon_adres.ReadOnly = true;
            this.txtkon_adres.Name = "txtkon_adres";
            this.txtkon_adres.Size = new Size(255, 20);
            this.txtkon_adres.TabIndex = 7;
            // 
            // txtkon_telefon
            // 
            this.txtkon_telefon.Location = new Point(270, 208);
            this.txtkon_telefon.ReadOnly = true;
            this.txtkon_telefon.Name = "txtkon_telefon";
            this.txtkon_telefon.Size = new Size(140, 20);
            this.txtkon_telefon.TabIndex = 8;
            // 
            // txtkon_id
            // 
            this.txtkon_id.Location = new Point(375, 208);
            this.txtkon_id.ReadOnly = true;
            this.txtkon_id.Visible = false;
            this.txtkon_id.Name = "txtkon_id";
            this.txtkon_id.Size = new Size(35, 20);
            this.txtkon_id.TabIndex = 9;
            // 
            // karSWPRZ
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "karSWPRZ";
            this.Text = "Przedstawiciele";
            this.Load += new EventHandler(this.karSWPRZ_Load);
            this.groupDane.ResumeLayout(false);
            this.groupDane.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
