namespace Kancelista
{
    partial class dlgDemo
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
            this.labInfo = new System.Windows.Forms.Label();
            this.labFirma = new System.Windows.Forms.Label();
            this.txtFirma = new System.Windows.Forms.TextBox();
            this.labWersja = new System.Windows.Forms.Label();
            this.txtWersja = new System.Windows.Forms.TextBox();
            this.labDatado = new System.Windows.Forms.Label();
            this.txtDatado = new System.Windows.Forms.TextBox();
            this.labLiczba = new System.Windows.Forms.Label();
            this.txtLiczba = new System.Windows.Forms.TextBox();
            this.labStatus = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.labKod = new System.Windows.Forms.Label();
            this.txtKod = new System.Windows.Forms.TextBox();
            this.butAktywuj = new System.Windows.Forms.Button();
            this.butKontynuuj = new System.Windows.Forms.Button();
            this.butZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labInfo
            // 
            this.labInfo.Location = new System.Drawing.Point(12, 9);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(410, 32);
            this.labInfo.TabIndex = 0;
            // 
            // labFirma
            // 
            this.labFirma.AutoSize = true;
            this.labFirma.Location = new System.Drawing.Point(12, 50);
            this.labFirma.Name = "labFirma";
            this.labFirma.Text = "Firma:";
            // 
            // txtFirma
            // 
            this.txtFirma.Location = new System.Drawing.Point(110, 47);
            this.txtFirma.Name = "txtFirma";
            this.txtFirma.ReadOnly = true;
            this.txtFirma.Size = new System.Drawing.Size(312, 20);
            this.txtFirma.TabStop = false;
            // 
            // labWersja
            // 
            this.labWersja.AutoSize = true;
            this.labWersja.Location = new System.Drawing.Point(12, 76);
            this.labWersja.Name = "labWersja";
            this.labWersja.Text = "Wersja:";
            // 
            // txtWersja
            // 
            this.txtWersja.Location = new System.Drawing.Point(110, 73);
            this.txtWersja.Name = "txtWersja";
            this.txtWersja.ReadOnly = true;
            this.txtWersja.Size = new System.Drawing.Size(120, 20);
            this.txtWersja.TabStop = false;
            // 
            // labDatado
            // 
            this.labDatado.AutoSize = true;
            this.labDatado.Location = new System.Drawing.Point(12, 102);
            this.labDatado.Name = "labDatado";
            this.labDatado.Text = "Ważna do:";
            // 
            // txtDatado
            // 
            this.txtDatado.Location = new System.Drawing.Point(110, 99);
            this.txtDatado.Name = "txtDatado";
            this.txtDatado.ReadOnly = true;
            this.txtDatado.Size = new System.Drawing.Size(120, 20);
            this.txtDatado.TabStop = false;
            // 
            // labLiczba
            // 
            this.labLiczba.AutoSize = true;
            this.labLiczba.Location = new System.Drawing.Point(240, 76);
            this.labLiczba.Name = "labLiczba";
            this.labLiczba.Text = "Stanowiska:";
            // 
            // txtLiczba
            // 
            this.txtLiczba.Location = new System.Drawing.Point(322, 73);
            this.txtLiczba.Name = "txtLiczba";
            this.txtLiczba.ReadOnly = true;
            this.txtLiczba.Size = new System.Drawing.Size(100, 20);
            this.txtLiczba.TabStop = false;
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Location = new System.Drawing.Point(240, 102);
            this.labStatus.Name = "labStatus";
            this.labStatus.Text = "Status:";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(322, 99);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(100, 20);
            this.txtStatus.TabStop = false;
            // 
            // labKod
            // 
            this.labKod.AutoSize = true;
            this.labKod.Location = new System.Drawing.Point(12, 132);
            this.labKod.Name = "labKod";
            this.labKod.Text = "Kod aktywacyjny licencji:";
            // 
            // txtKod
            // 
            this.txtKod.Location = new System.Drawing.Point(12, 150);
            this.txtKod.MaxLength = 4000;
            this.txtKod.Multiline = true;
            this.txtKod.Name = "txtKod";
            this.txtKod.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtKod.Size = new System.Drawing.Size(410, 80);
            this.txtKod.TabIndex = 1;
            // 
            // butAktywuj
            // 
            this.butAktywuj.Location = new System.Drawing.Point(12, 242);
            this.butAktywuj.Name = "butAktywuj";
            this.butAktywuj.Size = new System.Drawing.Size(100, 23);
            this.butAktywuj.TabIndex = 2;
            this.butAktywuj.Text = "Aktywuj";
            this.butAktywuj.UseVisualStyleBackColor = true;
            this.butAktywuj.Click += new System.EventHandler(this.butAktywuj_Click);
            // 
            // butKontynuuj
            // 
            this.butKontynuuj.Location = new System.Drawing.Point(216, 242);
            this.butKontynuuj.Name = "butKontynuuj";
            this.butKontynuuj.Size = new System.Drawing.Size(100, 23);
            this.butKontynuuj.TabIndex = 3;
            this.butKontynuuj.Text = "Kontynuuj";
            this.butKontynuuj.UseVisualStyleBackColor = true;
            this.butKontynuuj.Click += new System.EventHandler(this.butKontynuuj_Click);
            // 
            // butZamknij
            // 
            this.butZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butZamknij.Location = new System.Drawing.Point(322, 242);
            this.butZamknij.Name = "butZamknij";
            this.butZamknij.Size = new System.Drawing.Size(100, 23);
            this.butZamknij.TabIndex = 4;
            this.butZamknij.Text = "Zamknij";
            this.butZamknij.UseVisualStyleBackColor = true;
            // 
            // dlgDemo
            // 
            this.AcceptButton = this.butAktywuj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butZamknij;
            this.ClientSize = new System.Drawing.Size(434, 277);
            this.Controls.Add(this.labInfo);
            this.Controls.Add(this.labFirma);
            this.Controls.Add(this.txtFirma);
            this.Controls.Add(this.labWersja);
            this.Controls.Add(this.txtWersja);
            this.Controls.Add(this.labDatado);
            this.Controls.Add(this.txtDatado);
            this.Controls.Add(this.labLiczba);
            this.Controls.Add(this.txtLiczba);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.labKod);
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.butAktywuj);
            this.Controls.Add(this.butKontynuuj);
            this.Controls.Add(this.butZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgDemo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licencja programu";
            this.Load += new System.EventHandler(this.dlgDemo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.Label labFirma;
        private System.Windows.Forms.TextBox txtFirma;
        private System.Windows.Forms.Label labWersja;
        private System.Windows.Forms.TextBox txtWersja;
        private System.Windows.Forms.Label labDatado;
        private System.Windows.Forms.TextBox txtDatado;
        private System.Windows.Forms.Label labLiczba;
        private System.Windows.Forms.TextBox txtLiczba;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label labKod;
        private System.Windows.Forms.TextBox txtKod;
        private System.Windows.Forms.Button butAktywuj;
        private System.Windows.Forms.Button butKontynuuj;
        private System.Windows.Forms.Button butZamknij;
    }
}
