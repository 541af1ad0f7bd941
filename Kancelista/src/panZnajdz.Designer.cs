namespace Kancelista
{
    partial class panZnajdz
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
            this.toolZnajdz = new System.Windows.Forms.ToolStrip();
            this.toolZnajdzLewo = new System.Windows.Forms.ToolStripButton();
            this.toolZnajdzZamknij = new System.Windows.Forms.ToolStripButton();
            this.toolZnajdzPrzypnij = new System.Windows.Forms.ToolStripButton();
            this.labSzukaj = new System.Windows.Forms.Label();
            this.txtSzukaj = new System.Windows.Forms.TextBox();
            this.labKolumna = new System.Windows.Forms.Label();
            this.cmbKolumna = new System.Windows.Forms.ComboBox();
            this.cbWielkoscLiter = new System.Windows.Forms.CheckBox();
            this.cbCalePole = new System.Windows.Forms.CheckBox();
            this.butZnajdz = new System.Windows.Forms.Button();
            this.butNastepny = new System.Windows.Forms.Button();
            this.labWynik = new System.Windows.Forms.Label();
            this.toolZnajdz.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolZnajdz
            // 
            this.toolZnajdz.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolZnajdz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolZnajdzLewo,
            this.toolZnajdzZamknij,
            this.toolZnajdzPrzypnij});
            this.toolZnajdz.Location = new System.Drawing.Point(0, 0);
            this.toolZnajdz.Name = "toolZnajdz";
            this.toolZnajdz.Padding = new System.Windows.Forms.Padding(2, 3, 1, 3);
            this.toolZnajdz.Size = new System.Drawing.Size(220, 29);
            this.toolZnajdz.TabIndex = 0;
            // 
            // toolZnajdzLewo
            // 
            this.toolZnajdzLewo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolZnajdzLewo.Image = global::Kancelista.Properties.Resources.przesun_lewo;
            this.toolZnajdzLewo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolZnajdzLewo.Name = "toolZnajdzLewo";
            this.toolZnajdzLewo.Size = new System.Drawing.Size(23, 20);
            this.toolZnajdzLewo.Text = "Przesuń w lewo";
            this.toolZnajdzLewo.Click += new System.EventHandler(this.toolZnajdzLewo_Click);
            // 
            // toolZnajdzZamknij
            // 
            this.toolZnajdzZamknij.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolZnajdzZamknij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolZnajdzZamknij.Image = global::Kancelista.Properties.Resources.zamknij;
            this.toolZnajdzZamknij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolZnajdzZamknij.Name = "toolZnajdzZamknij";
            this.toolZnajdzZamknij.Size = new System.Drawing.Size(23, 20);
            this.toolZnajdzZamknij.Text = "Zamknij";
            this.toolZnajdzZamknij.Click += new System.EventHandler(this.toolZnajdzZamknij_Click);
            // 
            // toolZnajdzPrzypnij
            // 
            this.toolZnajdzPrzypnij.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolZnajdzPrzypnij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolZnajdzPrzypnij.Image = global::Kancelista.Properties.Resources.pin;
            this.toolZnajdzPrzypnij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolZnajdzPrzypnij.Name = "toolZnajdzPrzypnij";
            this.toolZnajdzPrzypnij.Size = new System.Drawing.Size(23, 20);
            this.toolZnajdzPrzypnij.Text = "Przypnij";
            this.toolZnajdzPrzypnij.Click += new System.EventHandler(this.toolZnajdzPrzypnij_Click);
            // 
            // labSzukaj
            // 
            this.labSzukaj.AutoSize = true;
            this.labSzukaj.Location = new System.Drawing.Point(8, 38);
            this.labSzukaj.Name = "labSzukaj";
            this.labSzukaj.Text = "Szukaj:";
            // 
            // txtSzukaj
            // 
            this.txtSzukaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSzukaj.Location = new System.Drawing.Point(8, 54);
            this.txtSzukaj.Name = "txtSzukaj";
            this.txtSzukaj.Size = new System.Drawing.Size(204, 20);
            this.txtSzukaj.TabIndex = 1;
            // 
            // labKolumna
            // 
            this.labKolumna.AutoSize = true;
            this.labKolumna.Location = new System.Drawing.Point(8, 80);
            this.labKolumna.Name = "labKolumna";
            this.labKolumna.Text = "W kolumnie:";
            // 
            // cmbKolumna
            // 
            this.cmbKolumna.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKolumna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKolumna.Location = new System.Drawing.Point(8, 96);
            this.cmbKolumna.Name = "cmbKolumna";
            this.cmbKolumna.Size = new System.Drawing.Size(204, 21);
            this.cmbKolumna.TabIndex = 2;
            // 
            // cbWielkoscLiter
            // 
            this.cbWielkoscLiter.AutoSize = true;
            this.cbWielkoscLiter.Location = new System.Drawing.Point(8, 125);
            this.cbWielkoscLiter.Name = "cbWielkoscLiter";
            this.cbWielkoscLiter.TabIndex = 3;
            this.cbWielkoscLiter.Text = "Uwzględnij wielkość liter";
            // 
            // cbCalePole
            // 
            this.cbCalePole.AutoSize = true;
            this.cbCalePole.Location = new System.Drawing.Point(8, 147);
            this.cbCalePole.Name = "cbCalePole";
            this.cbCalePole.TabIndex = 4;
            this.cbCalePole.Text = "Tylko całe pole";
            // 
            // butZnajdz
            // 
            this.butZnajdz.Location = new System.Drawing.Point(8, 173);
            this.butZnajdz.Name = "butZnajdz";
            this.butZnajdz.Size = new System.Drawing.Size(75, 23);
            this.butZnajdz.TabIndex = 5;
            this.butZnajdz.Text = "Znajdź";
            this.butZnajdz.Click += new System.EventHandler(this.butZnajdz_Click);
            // 
            // butNastepny
            // 
            this.butNastepny.Location = new System.Drawing.Point(89, 173);
            this.butNastepny.Name = "butNastepny";
            this.butNastepny.Size = new System.Drawing.Size(75, 23);
            this.butNastepny.TabIndex = 6;
            this.butNastepny.Text = "Następny";
            this.butNastepny.Click += new System.EventHandler(this.butNastepny_Click);
            // 
            // labWynik
            // 
            this.labWynik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labWynik.Location = new System.Drawing.Point(8, 204);
            this.labWynik.Name = "labWynik";
            this.labWynik.Size = new System.Drawing.Size(204, 40);
            // 
            // panZnajdz
            // 
            this.AcceptButton = this.butNastepny;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 400);
            this.Controls.Add(this.labWynik);
            this.Controls.Add(this.butNastepny);
            this.Controls.Add(this.butZnajdz);
            this.Controls.Add(this.cbCalePole);
            this.Controls.Add(this.cbWielkoscLiter);
            this.Controls.Add(this.cmbKolumna);
            this.Controls.Add(this.labKolumna);
            this.Controls.Add(this.txtSzukaj);
            this.Controls.Add(this.labSzukaj);
            this.Controls.Add(this.toolZnajdz);
            this.Name = "panZnajdz";
            this.Tag = "pan_znajdz";
            this.Text = "Znajdź w tablicy";
            this.Load += new System.EventHandler(this.panZnajdz_Load);
            this.toolZnajdz.ResumeLayout(false);
            this.toolZnajdz.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolZnajdz;
        private System.Windows.Forms.ToolStripButton toolZnajdzLewo;
        private System.Windows.Forms.ToolStripButton toolZnajdzZamknij;
        private System.Windows.Forms.ToolStripButton toolZnajdzPrzypnij;
        private System.Windows.Forms.Label labSzukaj;
        private System.Windows.Forms.TextBox txtSzukaj;
        private System.Windows.Forms.Label labKolumna;
        private System.Windows.Forms.ComboBox cmbKolumna;
        private System.Windows.Forms.CheckBox cbWielkoscLiter;
        private System.Windows.Forms.CheckBox cbCalePole;
        private System.Windows.Forms.Button butZnajdz;
        private System.Windows.Forms.Button butNastepny;
        private System.Windows.Forms.Label labWynik;
    }
}
