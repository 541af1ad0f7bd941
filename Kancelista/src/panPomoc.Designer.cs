namespace Kancelista
{
    partial class panPomoc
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(panPomoc));
            this.toolPomoc = new System.Windows.Forms.ToolStrip();
            this.toolPomocLewo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.butStart = new System.Windows.Forms.ToolStripButton();
            this.butSpistresci = new System.Windows.Forms.ToolStripButton();
            this.butWstecz = new System.Windows.Forms.ToolStripButton();
            this.butDalej = new System.Windows.Forms.ToolStripButton();
            this.toolScanerZamknij = new System.Windows.Forms.ToolStripButton();
            this.toolPomocPrzypnij = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.wbHelp = new System.Windows.Forms.WebBrowser();
            this.toolPomoc.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolPomoc
            // 
            this.toolPomoc.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolPomoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPomocLewo,
            this.toolStripSeparator2,
            this.butStart,
            this.butSpistresci,
            this.butWstecz,
            this.butDalej,
            this.toolScanerZamknij,
            this.toolPomocPrzypnij,
            this.toolStripSeparator1});
            this.toolPomoc.Location = new System.Drawing.Point(0, 0);
            this.toolPomoc.Name = "toolPomoc";
            this.toolPomoc.Padding = new System.Windows.Forms.Padding(2, 3, 1, 3);
            this.toolPomoc.Size = new System.Drawing.Size(363, 29);
            this.toolPomoc.TabIndex = 1;
            this.toolPomoc.Text = "toolPomoc";
            // 
            // toolPomocLewo
            // 
            this.toolPomocLewo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPomocLewo.Image = global::Kancelista.Properties.Resources.przesun_lewo;
            this.toolPomocLewo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPomocLewo.Name = "toolPomocLewo";
            this.toolPomocLewo.Size = new System.Drawing.Size(23, 20);
            this.toolPomocLewo.Text = "Przesuń w lewo";
            this.toolPomocLewo.Click += new System.EventHandler(this.toolPomocLewo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // butStart
            // 
            this.butStart.Image = global::Kancelista.Properties.Resources.start;
            this.butStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butStart.Name = "butStart";
            this.butStart.Size = new System.Drawing.Size(51, 20);
            this.butStart.Text = "Start";
            this.butStart.Click += new System.EventHandler(this.butStart_Click);
            // 
            // butSpistresci
            // 
            this.butSpistresci.Image = global::Kancelista.Properties.Resources.wlasciwosci;
            this.butSpistresci.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butSpistresci.Name = "butSpistresci";
            this.butSpistresci.Size = new System.Drawing.Size(75, 20);
            this.butSpistresci.Text = "Spis treści";
            this.butSpistresci.Click += new System.EventHandler(this.butSpistresci_Click);
            // 
            // butWstecz
            // 
            this.butWstecz.Image = global::Kancelista.Properties.Resources.wstecz;
            this.butWstecz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butWstecz.Name = "butWstecz";
            this.butWstecz.Size = new System.Drawing.Size(62, 20);
            this.butWstecz.Text = "Wstecz";
            this.butWstecz.Click += new System.EventHandler(this.butWstecz_Click);
            // 
            // butDalej
            // 
            this.butDalej.Image = global::Kancelista.Properties.Resources.dalej;
            this.butDalej.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butDalej.Name = "butDalej";
            this.butDalej.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.butDalej.Size = new System.Drawing.Size(51, 20);
            this.butDalej.Text = "Dalej";
            this.butDalej.Click += new System.EventHandler(this.butDalej_Click);
            // 
            // toolScanerZamknij
            // 
            this.toolScanerZamknij.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolScanerZamknij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolScanerZamknij.Image = ((System.Drawing.Image)(resources.GetObject("toolScanerZamknij.Image")));
            this.toolScanerZamknij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolScanerZamknij.Name = "toolScanerZamknij";
            this.toolScanerZamknij.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolScanerZamknij.Size = new System.Drawing.Size(23, 20);
            this.toolScanerZamknij.Text = "Zamknij";
            this.toolScanerZamknij.Click += new System.EventHandler(this.toolScanerZamknij_Click);
            // 
            // toolPomocPrzypnij
            // 
            this.toolPomocPrzypnij.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolPomocPrzypnij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPomocPrzypnij.Image = ((System.Drawing.Image)(resources.GetObject("toolPomocPrzypnij.Image")));
            this.toolPomocPrzypnij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPomocPrzypnij.Name = "toolPomocPrzypnij";
            this.toolPomocPrzypnij.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolPomocPrzypnij.Size = new System.Drawing.Size(23, 20);
            this.toolPomocPrzypnij.Text = "Przypnij";
            this.toolPomocPrzypnij.Click += new System.EventHandler(this.toolPomocPrzypnij_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // wbHelp
            // 
            this.wbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbHelp.Location = new System.Drawing.Point(0, 29);
            this.wbHelp.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbHelp.Name = "wbHelp";
            this.wbHelp.Size = new System.Drawing.Size(363, 474);
            this.wbHelp.TabIndex = 2;
            // 
            // panPomoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 503);
            this.Controls.Add(this.wbHelp);
            this.Controls.Add(this.toolPomoc);
            this.Name = "panPomoc";
            this.Tag = "pan_help";
            this.Text = "Pomoc";
            this.Load += new System.EventHandler(this.frmHelp_Load);
            this.Shown += new System.EventHandler(this.frmHelp_Shown);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.panPomoc_DragEnter);
            this.toolPomoc.ResumeLayout(false);
            this.toolPomoc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolPomoc;
        private System.Windows.Forms.ToolStripButton butSpistresci;
        private System.Windows.Forms.WebBrowser wbHelp;
        private System.Windows.Forms.ToolStripButton butWstecz;
        private System.Windows.Forms.ToolStripButton butDalej;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolScanerZamknij;
        private System.Windows.Forms.ToolStripButton toolPomocPrzypnij;
        private System.Windows.Forms.ToolStripButton toolPomocLewo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton butStart;
    }
}
