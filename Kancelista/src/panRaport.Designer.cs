namespace Kancelista
{
    partial class panRaport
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
            this.toolRaport = new System.Windows.Forms.ToolStrip();
            this.toolRaportLewo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbSzablon = new System.Windows.Forms.ToolStripComboBox();
            this.butPodglad = new System.Windows.Forms.ToolStripButton();
            this.butDrukuj = new System.Windows.Forms.ToolStripButton();
            this.butPdf = new System.Windows.Forms.ToolStripButton();
            this.toolRaportZamknij = new System.Windows.Forms.ToolStripButton();
            this.toolRaportPrzypnij = new System.Windows.Forms.ToolStripButton();
            this.gridPar = new System.Windows.Forms.DataGridView();
            this.colParametr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartosc = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panPodglad = new System.Windows.Forms.FlowLayoutPanel();
            this.toolRaport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPar)).BeginInit();
            this.SuspendLayout();
            // 
            // toolRaport
            // 
            this.toolRaport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolRaport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolRaportLewo,
            this.toolStripSeparator1,
            this.cmbSzablon,
            this.butPodglad,
            this.butDrukuj,
            this.butPdf,
            this.toolRaportZamknij,
            this.toolRaportPrzypnij});
            this.toolRaport.Location = new System.Drawing.Point(0, 0);
            this.toolRaport.Name = "toolRaport";
            this.toolRaport.Padding = new System.Windows.Forms.Padding(2, 3, 1, 3);
            this.toolRaport.Size = new System.Drawing.Size(463, 29);
            this.toolRaport.TabIndex = 0;
            // 
            // toolRaportLewo
            // 
            this.toolRaportLewo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRaportLewo.Image = global::Kancelista.Properties.Resources.przesun_lewo;
            this.toolRaportLewo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRaportLewo.Name = "toolRaportLewo";
            this.toolRaportLewo.Size = new System.Drawing.Size(23, 20);
            this.toolRaportLewo.Text = "Przesuń w lewo";
            this.toolRaportLewo.Click += new System.EventHandler(this.toolRaportLewo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // cmbSzablon
            // 
            this.cmbSzablon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSzablon.Name = "cmbSzablon";
            this.cmbSzablon.Size = new System.Drawing.Size(150, 23);
            this.cmbSzablon.ToolTipText = "Szablon raportu";
            this.cmbSzablon.SelectedIndexChanged += new System.EventHandler(this.cmbSzablon_SelectedIndexChanged);
            // 
            // butPodglad
            // 
            this.butPodglad.Image = global::Kancelista.Properties.Resources.podglad;
            this.butPodglad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butPodglad.Name = "butPodglad";
            this.butPodglad.Size = new System.Drawing.Size(70, 20);
            this.butPodglad.Text = "Podgląd";
            this.butPodglad.Click += new System.EventHandler(this.butPodglad_Click);
            // 
            // butDrukuj
            // 
            this.butDrukuj.Image = global::Kancelista.Properties.Resources.drukuj;
            this.butDrukuj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butDrukuj.Name = "butDrukuj";
            this.butDrukuj.Size = new System.Drawing.Size(60, 20);
            this.butDrukuj.Text = "Drukuj";
            this.butDrukuj.Click += new System.EventHandler(this.butDrukuj_Click);
            // 
            // butPdf
            // 
            this.butPdf.Image = global::Kancelista.Properties.Resources.savepdf;
            this.butPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butPdf.Name = "butPdf";
            this.butPdf.Size = new System.Drawing.Size(45, 20);
            this.butPdf.Text = "PDF";
            this.butPdf.ToolTipText = "Zapisz w pliku PDF";
            this.butPdf.Click += new System.EventHandler(this.butPdf_Click);
            // 
            // toolRaportZamknij
            // 
            this.toolRaportZamknij.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolRaportZamknij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRaportZamknij.Image = global::Kancelista.Properties.Resources.zamknij;
            this.toolRaportZamknij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRaportZamknij.Name = "toolRaportZamknij";
            this.toolRaportZamknij.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolRaportZamknij.Size = new System.Drawing.Size(23, 20);
            this.toolRaportZamknij.Text = "Zamknij";
            this.toolRaportZamknij.Click += new System.EventHandler(this.toolRaportZamknij_Click);
            // 
            // toolRaportPrzypnij
            // 
            this.toolRaportPrzypnij.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolRaportPrzypnij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRaportPrzypnij.Image = global::Kancelista.Properties.Resources.pin;
            this.toolRaportPrzypnij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRaportPrzypnij.Name = "toolRaportPrzypnij";
            this.toolRaportPrzypnij.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolRaportPrzypnij.Size = new System.Drawing.Size(23, 20);
            this.toolRaportPrzypnij.Text = "Przypnij";
            this.toolRaportPrzypnij.Click += new System.EventHandler(this.toolRaportPrzypnij_Click);
            // 
            // gridPar
            // 
            this.gridPar.AllowUserToAddRows = false;
            this.gridPar.AllowUserToDeleteRows = false;
            this.gridPar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridPar.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridPar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParametr,
            this.colWartosc});
            this.gridPar.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridPar.Location = new System.Drawing.Point(0, 29);
            this.gridPar.Name = "gridPar";
            this.gridPar.RowHeadersVisible = false;
            this.gridPar.Size = new System.Drawing.Size(463, 100);
            this.gridPar.TabIndex = 1;
            // 
            // colParametr
            // 
            this.colParametr.HeaderText = "Parametr";
            this.colParametr.Name = "colParametr";
            this.colParametr.ReadOnly = true;
            // 
            // colWartosc
            // 
            this.colWartosc.HeaderText = "Wartość";
            this.colWartosc.Name = "colWartosc";
            // 
            // panPodglad
            // 
            this.panPodglad.AutoScroll = true;
            this.panPodglad.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panPodglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPodglad.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panPodglad.Location = new System.Drawing.Point(0, 129);
            this.panPodglad.Name = "panPodglad";
            this.panPodglad.Size = new System.Drawing.Size(463, 374);
            this.panPodglad.TabIndex = 2;
            this.panPodglad.WrapContents = false;
            this.panPodglad.Resize += new System.EventHandler(this.panPodglad_Resize);
            // 
            // panRaport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 503);
            this.Controls.Add(this.panPodglad);
            this.Controls.Add(this.gridPar);
            this.Controls.Add(this.toolRaport);
            this.Name = "panRaport";
            this.Tag = "pan_raport";
            this.Text = "Podgląd wydruku";
            this.toolRaport.ResumeLayout(false);
            this.toolRaport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolRaport;
        private System.Windows.Forms.ToolStripButton toolRaportLewo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox cmbSzablon;
        private System.Windows.Forms.ToolStripButton butPodglad;
        private System.Windows.Forms.ToolStripButton butDrukuj;
        private System.Windows.Forms.ToolStripButton butPdf;
        private System.Windows.Forms.ToolStripButton toolRaportZamknij;
        private System.Windows.Forms.ToolStripButton toolRaportPrzypnij;
        private System.Windows.Forms.DataGridView gridPar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParametr;
        private System.Windows.Forms.DataGridViewComboBoxColumn colWartosc;
        private System.Windows.Forms.FlowLayoutPanel panPodglad;
    }
}
