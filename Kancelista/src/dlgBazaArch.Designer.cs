namespace Kancelista
{
    partial class dlgBazaArch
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
            this.labBaza = new System.Windows.Forms.Label();
            this.txtBaza = new System.Windows.Forms.TextBox();
            this.labPlik = new System.Windows.Forms.Label();
            this.txtPlik = new System.Windows.Forms.TextBox();
            this.butPlik = new System.Windows.Forms.Button();
            this.butStart = new System.Windows.Forms.Button();
            this.butZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labBaza
            // 
            this.labBaza.AutoSize = true;
            this.labBaza.Location = new System.Drawing.Point(12, 15);
            this.labBaza.Name = "labBaza";
            this.labBaza.Text = "Baza danych:";
            // 
            // txtBaza
            // 
            this.txtBaza.Location = new System.Drawing.Point(100, 12);
            this.txtBaza.Name = "txtBaza";
            this.txtBaza.ReadOnly = true;
            this.txtBaza.Size = new System.Drawing.Size(310, 20);
            this.txtBaza.TabStop = false;
            // 
            // labPlik
            // 
            this.labPlik.AutoSize = true;
            this.labPlik.Location = new System.Drawing.Point(12, 45);
            this.labPlik.Name = "labPlik";
            this.labPlik.Text = "Plik kopii:";
            // 
            // txtPlik
            // 
            this.txtPlik.Location = new System.Drawing.Point(100, 42);
            this.txtPlik.Name = "txtPlik";
            this.txtPlik.Size = new System.Drawing.Size(280, 20);
            this.txtPlik.TabIndex = 0;
            // 
            // butPlik
            // 
            this.butPlik.Location = new System.Drawing.Point(386, 41);
            this.butPlik.Name = "butPlik";
            this.butPlik.Size = new System.Drawing.Size(24, 22);
            this.butPlik.TabIndex = 1;
            this.butPlik.Text = "...";
            this.butPlik.UseVisualStyleBackColor = true;
            this.butPlik.Click += new System.EventHandler(this.butPlik_Click);
            // 
            // butStart
            // 
            this.butStart.Location = new System.Drawing.Point(224, 80);
            this.butStart.Name = "butStart";
            this.butStart.Size = new System.Drawing.Size(100, 23);
            this.butStart.TabIndex = 2;
            this.butStart.Text = "Utwórz kopię";
            this.butStart.UseVisualStyleBackColor = true;
            this.butStart.Click += new System.EventHandler(this.butStart_Click);
            // 
            // butZamknij
            // 
            this.butZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butZamknij.Location = new System.Drawing.Point(330, 80);
            this.butZamknij.Name = "butZamknij";
            this.butZamknij.Size = new System.Drawing.Size(80, 23);
            this.butZamknij.TabIndex = 3;
            this.butZamknij.Text = "Zamknij";
            this.butZamknij.UseVisualStyleBackColor = true;
            // 
            // dlgBazaArch
            // 
            this.AcceptButton = this.butStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butZamknij;
            this.ClientSize = new System.Drawing.Size(424, 115);
            this.Controls.Add(this.labBaza);
            this.Controls.Add(this.txtBaza);
            this.Controls.Add(this.labPlik);
            this.Controls.Add(this.txtPlik);
            this.Controls.Add(this.butPlik);
            this.Controls.Add(this.butStart);
            this.Controls.Add(this.butZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgBazaArch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Archiwizator danych";
            this.Load += new System.EventHandler(this.dlgBazaArch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labBaza;
        private System.Windows.Forms.TextBox txtBaza;
        private System.Windows.Forms.Label labPlik;
        private System.Windows.Forms.TextBox txtPlik;
        private System.Windows.Forms.Button butPlik;
        private System.Windows.Forms.Button butStart;
        private System.Windows.Forms.Button butZamknij;
    }
}
