namespace Kancelista
{
    partial class panSkaner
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
            this.toolSkaner = new System.Windows.Forms.ToolStrip();
            this.toolSkanerLewo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSkanerWybierz = new System.Windows.Forms.ToolStripButton();
            this.toolSkanerSkanuj = new System.Windows.Forms.ToolStripButton();
            this.toolSkanerDodaj = new System.Windows.Forms.ToolStripButton();
            this.toolScanerZamknij = new System.Windows.Forms.ToolStripButton();
            this.toolSkanerPrzypnij = new System.Windows.Forms.ToolStripButton();
            this.labDokument = new System.Windows.Forms.Label();
            this.lstPliki = new System.Windows.Forms.ListBox();
            this.picPodglad = new System.Windows.Forms.PictureBox();
            this.toolSkaner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPodglad)).BeginInit();
            this.SuspendLayout();
            // 
            // toolSkaner
            // 
            this.toolSkaner.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolSkaner.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolSkaner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSkanerLewo,
            this.toolStripSeparator1,
            this.toolSkanerWybierz,
            this.toolSkanerSkanuj,
            this.toolSkanerDodaj,
            this.toolScanerZamknij,
            this.toolSkanerPrzypnij});
            this.toolSkaner.Location = new System.Drawing.Point(0, 0);
            this.toolSkaner.Name = "toolSkaner";
            this.toolSkaner.Padding = new System.Windows.Forms.Padding(2, 3, 1, 3);
            this.toolSkaner.Size = new System.Drawing.Size(363, 29);
            this.toolSkaner.TabIndex = 0;
            // 
            // toolSkanerLewo
            // 
            this.toolSkanerLewo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSkanerLewo.Image = global::Kancelista.Properties.Resources.przesun_lewo;
            this.toolSkanerLewo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSkanerLewo.Name = "toolSkanerLewo";
            this.toolSkanerLewo.Size = new System.Drawing.Size(23, 20);
            this.toolSkanerLewo.Text = "Przesuń w lewo";
            this.toolSkanerLewo.Click += new System.EventHandler(this.toolSkanerLewo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // toolSkanerWybierz
            // 
            this.toolSkanerWybierz.Image = global::Kancelista.Properties.Resources.skaner;
            this.toolSkanerWybierz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSkanerWybierz.Name = "toolSkanerWybierz";
            this.toolSkanerWybierz.Size = new System.Drawing.Size(100, 20);
            this.toolSkanerWybierz.Text = "Wybierz skaner";
            this.toolSkanerWybierz.Click += new System.EventHandler(this.toolSkanerWybierz_Click);
            // 
            // toolSkanerSkanuj
            // 
            this.toolSkanerSkanuj.Image = global::Kancelista.Properties.Resources.skanuj;
            this.toolSkanerSkanuj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSkanerSkanuj.Name = "toolSkanerSkanuj";
            this.toolSkanerSkanuj.Size = new System.Drawing.Size(62, 20);
            this.toolSkanerSkanuj.Text = "Skanuj";
            this.toolSkanerSkanuj.Click += new System.EventHandler(this.toolSkanerSkanuj_Click);
            // 
            // toolSkanerDodaj
            // 
            this.toolSkanerDodaj.Enabled = false;
            this.toolSkanerDodaj.Image = global::Kancelista.Properties.Resources.zalacz;
            this.toolSkanerDodaj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSkanerDodaj.Name = "toolSkanerDodaj";
            this.toolSkanerDodaj.Size = new System.Drawing.Size(120, 20);
            this.toolSkanerDodaj.Text = "Dodaj do dokumentu";
            this.toolSkanerDodaj.Click += new System.EventHandler(this.toolSkanerDodaj_Click);
            // 
            // toolScanerZamknij
            // 
            this.toolScanerZamknij.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolScanerZamknij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolScanerZamknij.Image = global::Kancelista.Properties.Resources.zamknij;
            this.toolScanerZamknij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolScanerZamknij.Name = "toolScanerZamknij";
            this.toolScanerZamknij.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolScanerZamknij.Size = new System.Drawing.Size(23, 20);
            this.toolScanerZamknij.Text = "Zamknij";
            this.toolScanerZamknij.Click += new System.EventHandler(this.toolScanerZamknij_Click);
            // 
            // toolSkanerPrzypnij
            // 
            this.toolSkanerPrzypnij.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolSkanerPrzypnij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSkanerPrzypnij.Image = global::Kancelista.Properties.Resources.pin;
            this.toolSkanerPrzypnij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSkanerPrzypnij.Name = "toolSkanerPrzypnij";
            this.toolSkanerPrzypnij.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolSkanerPrzypnij.Size = new System.Drawing.Size(23, 20);
            this.toolSkanerPrzypnij.Text = "Przypnij";
            this.toolSkanerPrzypnij.Click += new System.EventHandler(this.toolSkanerPrzypnij_Click);
            // 
            // labDokument
            // 
            this.labDokument.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDokument.Location = new System.Drawing.Point(0, 29);
            this.labDokument.Name = "labDokument";
            this.labDokument.Padding = new System.Windows.Forms.Padding(3);
            this.labDokument.Size = new System.Drawing.Size(363, 20);
            // 
            // lstPliki
            // 
            this.lstPliki.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstPliki.Location = new System.Drawing.Point(0, 49);
            this.lstPliki.Name = "lstPliki";
            this.lstPliki.Size = new System.Drawing.Size(363, 82);
            this.lstPliki.TabIndex = 1;
            this.lstPliki.SelectedIndexChanged += new System.EventHandler(this.lstPliki_SelectedIndexChanged);
            // 
            // picPodglad
            // 
            this.picPodglad.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.picPodglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPodglad.Location = new System.Drawing.Point(0, 131);
            this.picPodglad.Name = "picPodglad";
            this.picPodglad.Size = new System.Drawing.Size(363, 372);
            this.picPodglad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPodglad.TabStop = false;
            // 
            // panSkaner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 503);
            this.Controls.Add(this.picPodglad);
            this.Controls.Add(this.lstPliki);
            this.Controls.Add(this.labDokument);
            this.Controls.Add(this.toolSkaner);
            this.Name = "panSkaner";
            this.Tag = "pan_skaner";
            this.Text = "Skaner";
            this.Load += new System.EventHandler(this.panSkaner_Load);
            this.toolSkaner.ResumeLayout(false);
            this.toolSkaner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPodglad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolSkaner;
        private System.Windows.Forms.ToolStripButton toolSkanerLewo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolSkanerWybierz;
        private System.Windows.Forms.ToolStripButton toolSkanerSkanuj;
        private System.Windows.Forms.ToolStripButton toolSkanerDodaj;
        private System.Windows.Forms.ToolStripButton toolScanerZamknij;
        private System.Windows.Forms.ToolStripButton toolSkanerPrzypnij;
        private System.Windows.Forms.Label labDokument;
        private System.Windows.Forms.ListBox lstPliki;
        private System.Windows.Forms.PictureBox picPodglad;
    }
}
