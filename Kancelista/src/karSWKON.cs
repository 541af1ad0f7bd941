/*
 * Adapts karSW to the slo_kontrahenci table. It adds five address and tax text boxes to the
 * inherited groupDane and registers them in pola. It also gives the base the id column, the
 * listing query, the column headers and a usage check across documents, contacts and
 * przedstawiciele. DokumentWpisz hands a chosen id to whichever card is active.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kancelista
{
    // Słownik kontrahentów (slo_kontrahenci): Słowniki > Kontrahenci, węzeł drzewa "Kontrahenci" i zasobnik,
    // z którego kontrahent trafia do kontaktu, dokumentu lub przedstawiciela.
    public class karSWKON : karSW
    {
        private Label labnip, labkodpocz, labmiejscowosc, labulica, labfax;
        private TextBox txtnip, txtkodpocz, txtmiejscowosc, txtulica, txtfax;

        public karSWKON(TreeView par_treemenu, Panel par_zasobnik, int par_id) : base(par_treemenu, par_zasobnik, par_id, "slo_kontrahenci")
        {
            this.InitializeComponent();

            // InitializeComponent must run first, or pola would receive null boxes.
            this.pola.AddRange(new TextBox[] { this.txtnip, this.txtkodpocz, this.txtmiejscowosc, this.txtulica, this.txtfax });
            this.pole_id = "kon_id";
            this.nazwa_dok = "Kontrahent";
            this.komSELECT = "SELECT s.kon_id, g.nazwa AS g__nazwa, s.nazwa AS s__nazwa, s.nip, s.kodpocz, s.miejscowosc, s.ulica, s.telefon, s.fax, s.email, s.www, s.uwagi " +
                "FROM slo_kontrahenci AS s LEFT JOIN slo_kontrahenci_grupy AS g ON s.grupa_id = g.grupa_id WHERE 1 = 1";
            // There are twelve headers, one per column of komSELECT in the same order; g__nazwa
            // and s__nazwa are aliased apart because both tables have nazwa.
            this.naglowki = "Nr|Grupa|Nazwa|NIP|Kod|Miejscowość|Ulica|Telefon|Fax|E-mail|Strona www|Uwagi";
            // All three UNION branches bind the same @id, and any returned row means the
            // kontrahent is referenced.
            this.komUzycie = "SELECT kon_id FROM kan_dokumenty WHERE kon_id = @id UNION SELECT kon_id FROM kan_kontakty WHERE kon_id = @id " +
                "UNION SELECT kon_id FROM slo_przedstawiciele WHERE kon_id = @id";
            this.opisUzycie = "w dokumentach, kontaktach lub u przedstawicieli";
        }

        // wpisanie kontrahenta do karty otwartej w aktywnym oknie
        protected override void DokumentWpisz(int par_id)
        {
            // The cast requires the zasobnik's Parent to be mdiMenu. Writing happens only when the
            // active card is on its edit tab; otherwise nothing is done.
            Form okno = ((mdiMenu)this.akt_zasobnik.Parent).ActiveMdiChild;
            if (okno is karKAKNT && ((karKAKNT)okno).DokumentZakladkaEdycja()) ((karKAKNT)okno).DokumentWpiszKontrahenta(par_id);
            else if (okno is karKADOK && ((karKADOK)okno).DokumentZakladkaEdycja()) ((karKADOK)okno).DokumentWpiszKontrahenta(par_id);
            else if (okno is karSWPRZ && ((karSWPRZ)okno).DokumentZakladkaEdycja()) ((karSWPRZ)okno).DokumentWpiszKontrahenta(par_id);
        }

        private void InitializeComponent()
        {
            this.labnip = new Label();
            this.txtnip = new TextBox();
            this.labkodpocz = new Label();
            this.txtkodpocz = new TextBox();
            this.labmiejscowosc = new Label();
            this.txtmiejscowosc = new TextBox();
            this.labulica = new Label();
            this.txtulica = new TextBox();
            this.labfax = new Label();
            this.txtfax = new TextBox();
            this.groupDane.SuspendLayout();
            this.SuspendLayout();
            this.groupDane.Controls.Add(this.labnip);
            this.groupDane.Controls.Add(this.txtnip);
            this.groupDane.Controls.Add(this.labkodpocz);
            this.groupDane.Controls.Add(this.txtkodpocz);
            this.groupDane.Controls.Add(this.labmiejscowosc);
            this.groupDane.Controls.Add(this.txtmiejscowosc);
            this.groupDane.Controls.Add(this.labulica);
            this.groupDane.Controls.Add(this.txtulica);
            this.groupDane.Controls.Add(this.labfax);
            this.groupDane.Controls.Add(this.txtfax);
            // 
            // labnip
            // 
            this.labnip.AutoSize = true;
            this.labnip.Location = new Point(212, 16);
            this.labnip.Name = "labnip";
            this.labnip.Text = "NIP";
            // 
            // txtnip
            // 
            this.txtnip.Location = new Point(215, 32);
            this.txtnip.MaxLength = 20;
            this.txtnip.Name = "txtnip";
            this.txtnip.Size = new Size(195, 20);
            this.txtnip.TabIndex = 2;
            // 
            // labkodpocz
            // 
            this.labkodpocz.AutoSize = true;
            this.labkodpocz.Location = new Point(7, 112);
            this.labkodpocz.Name = "labkodpocz";
            this.labkodpocz.Text = "Kod pocztowy";
            // 
            // txtkodpocz
            // 
            this.txtkodpocz.Location = new Point(10, 128);
            this.txtkodpocz.MaxLength = 10;
            this.txtkodpocz.Name = "txtkodpocz";
            this.txtkodpocz.Size = new Size(75, 20);
            this.txtkodpocz.TabIndex = 4;
            // 
            // labmiejscowosc
            // 
            this.labmiejscowosc.AutoSize = true;
            this.labmiejscowosc.Location = new Point(92, 112);
            this.labmiejscowosc.Name = "labmiejscowosc";
            this.labmiejscowosc.Text = "Miejscowość";
            // 
            // txtmiejscowosc
            // 
            this.txtmiejscowosc.Location = new Point(95, 128);
            this.txtmiejscowosc.MaxLength = 30;
            this.txtmiejscowosc.Name = "txtmiejscowosc";
            this.txtmiejscowosc.Size = new Size(315, 20);
            this.txtmiejscowosc.TabIndex = 5;
            // 
            // labulica
            // 
            this.labulica.AutoSize = true;
            this.labulica.Location = new Point(7, 154);
            this.labulica.Name = "labulica";
            this.labulica.Text = "Ulica, plac, wieś, nr domu, nr lokalu";
            // 
            // txtulica
            // 
            this.txtulica.Location = new Point(10, 170);
            this.txtulica.MaxLength = 50;
            this.txtulica.Name = "txtulica";
            this.txtulica.Size = new Size(400, 20);
            this.txtulica.TabIndex = 6;
            // 
            // labfax
            // 
            this.labfax.AutoSize = true;
            this.labfax.Location = new Point(7, 196);
            this.labfax.Name = "labfax";
            this.labfax.Text = "Fax";
            // 
            // txtfax
            // 
            this.txtfax.Location = new Point(10, 212);
            this.txtfax.MaxLength = 50;
            this.txtfax.Name = "txtfax";
            this.txtfax.Size = new Size(195, 20);
            this.txtfax.TabIndex = 7;
            // 
            // karSWKON
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "karSWKON";
            this.Text = "Kontrahenci";
            this.groupDane.ResumeLayout(false);
            this.groupDane.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
