namespace Kancelista
{
    partial class dlgBazaLogin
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
            this.cmbBaza = new System.Windows.Forms.ComboBox();
            this.butPolaczenia = new System.Windows.Forms.Button();
            this.labLogin = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.labHaslo = new System.Windows.Forms.Label();
            this.txtHaslo = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labBaza
            // 
            this.labBaza.AutoSize = true;
            this.labBaza.Location = new System.Drawing.Point(12, 15);
            this.labBaza.Name = "labBaza";
            this.labBaza.Text = "Baza danych:";
            // 
            // cmbBaza
            // 
            this.cmbBaza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaza.Location = new System.Drawing.Point(100, 12);
            this.cmbBaza.Name = "cmbBaza";
            this.cmbBaza.Size = new System.Drawing.Size(180, 21);
            this.cmbBaza.TabIndex = 0;
            // 
            // butPolaczenia
            // 
            this.butPolaczenia.Location = new System.Drawing.Point(286, 11);
            this.butPolaczenia.Name = "butPolaczenia";
            this.butPolaczenia.Size = new System.Drawing.Size(90, 23);
            this.butPolaczenia.TabIndex = 1;
            this.butPolaczenia.Text = "Połączenia...";
            this.butPolaczenia.UseVisualStyleBackColor = true;
            this.butPolaczenia.Click += new System.EventHandler(this.butPolaczenia_Click);
            // 
            // labLogin
            // 
            this.labLogin.AutoSize = true;
            this.labLogin.Location = new System.Drawing.Point(12, 45);
            this.labLogin.Name = "labLogin";
            this.labLogin.Text = "Login:";
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(100, 42);
            this.txtLogin.MaxLength = 50;
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(180, 20);
            this.txtLogin.TabIndex = 2;
            // 
            // labHaslo
            // 
            this.labHaslo.AutoSize = true;
            this.labHaslo.Location = new System.Drawing.Point(12, 71);
            this.labHaslo.Name = "labHaslo";
            this.labHaslo.Text = "Hasło:";
            // 
            // txtHaslo
            // 
            this.txtHaslo.Location = new System.Drawing.Point(100, 68);
            this.txtHaslo.Name = "txtHaslo";
            this.txtHaslo.Size = new System.Drawing.Size(180, 20);
            this.txtHaslo.TabIndex = 3;
            this.txtHaslo.UseSystemPasswordChar = true;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(205, 104);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 4;
            this.butOK.Text = "Zaloguj";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(286, 104);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(90, 23);
            this.butAnuluj.TabIndex = 5;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            // 
            // dlgBazaLogin
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(388, 139);
            this.Controls.Add(this.labBaza);
            this.Controls.Add(this.cmbBaza);
            this.Controls.Add(this.butPolaczenia);
            this.Controls.Add(this.labLogin);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.labHaslo);
            this.Controls.Add(this.txtHaslo);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgBazaLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Logowanie do bazy danych";
            this.Load += new System.EventHandler(this.dlgBazaLogin_Load);
            this.Shown += new System.EventHandler(this.dlgBazaLogin_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labBaza;
        private System.Windows.Forms.ComboBox cmbBaza;
        private System.Windows.Forms.Button butPolaczenia;
        private System.Windows.Forms.Label labLogin;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.Label labHaslo;
        private System.Windows.Forms.TextBox txtHaslo;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butAnuluj;
    }
}
