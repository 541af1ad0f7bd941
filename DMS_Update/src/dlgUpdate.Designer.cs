using System;

namespace DMS_Update
{
    partial class dlgUpdate
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgUpdate));
            this.labProgram = new System.Windows.Forms.Label();
            this.labProgres = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.labProgram2 = new System.Windows.Forms.Label();
            this.labAppWersja = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labProgram
            // 
            this.labProgram.AutoSize = true;
            this.labProgram.Location = new System.Drawing.Point(25, 21);
            this.labProgram.Name = "labProgram";
            this.labProgram.Size = new System.Drawing.Size(49, 13);
            this.labProgram.TabIndex = 0;
            this.labProgram.Text = "Program:";
            // 
            // labProgres
            // 
            this.labProgres.AutoSize = true;
            this.labProgres.Location = new System.Drawing.Point(25, 47);
            this.labProgres.Name = "labProgres";
            this.labProgres.Size = new System.Drawing.Size(125, 13);
            this.labProgres.TabIndex = 2;
            this.labProgres.Text = "Inicjowanie połączenia...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(28, 63);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(344, 21);
            this.progressBar.TabIndex = 9;
            // 
            // butAnuluj
            // 
            this.butAnuluj.Location = new System.Drawing.Point(378, 62);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 8;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
            // 
            // labProgram2
            // 
            this.labProgram2.AutoSize = true;
            this.labProgram2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labProgram2.Location = new System.Drawing.Point(80, 21);
            this.labProgram2.Name = "labProgram2";
            this.labProgram2.Size = new System.Drawing.Size(0, 13);
            this.labProgram2.TabIndex = 10;
            // 
            // labAppWersja
            // 
            this.labAppWersja.AutoSize = true;
            this.labAppWersja.Enabled = false;
            this.labAppWersja.Location = new System.Drawing.Point(25, 87);
            this.labAppWersja.Name = "labAppWersja";
            this.labAppWersja.Size = new System.Drawing.Size(0, 13);
            this.labAppWersja.TabIndex = 11;
            // 
            // dlgUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 118);
            this.Controls.Add(this.labAppWersja);
            this.Controls.Add(this.labProgram2);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.butAnuluj);
            this.Controls.Add(this.labProgres);
            this.Controls.Add(this.labProgram);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DMS Studio - aktualizator oprogramowania";
            this.Load += new System.EventHandler(this.dlgUpdate_Load);
            this.Shown += new System.EventHandler(this.dlgUpdate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labProgram;
        private System.Windows.Forms.Label labProgres;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button butAnuluj;
        private System.Windows.Forms.Label labProgram2;
        private System.Windows.Forms.Label labAppWersja;
    }
}
