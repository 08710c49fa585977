namespace RoboRace
{
    partial class RoboRace
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbAdress = new System.Windows.Forms.TextBox();
            this.btInteractive = new System.Windows.Forms.Button();
            this.btAI = new System.Windows.Forms.Button();
            this.labelAdress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbAdress
            // 
            this.tbAdress.Location = new System.Drawing.Point(62, 12);
            this.tbAdress.Name = "tbAdress";
            this.tbAdress.Size = new System.Drawing.Size(342, 20);
            this.tbAdress.TabIndex = 0;
            this.tbAdress.Text = "http://localhost:8000";
            // 
            // btInteractive
            // 
            this.btInteractive.Location = new System.Drawing.Point(13, 40);
            this.btInteractive.Name = "btInteractive";
            this.btInteractive.Size = new System.Drawing.Size(111, 23);
            this.btInteractive.TabIndex = 1;
            this.btInteractive.Text = "Interaktivní hra";
            this.btInteractive.UseVisualStyleBackColor = true;
            this.btInteractive.Click += new System.EventHandler(this.btInteractive_Click);
            // 
            // btAI
            // 
            this.btAI.Location = new System.Drawing.Point(266, 40);
            this.btAI.Name = "btAI";
            this.btAI.Size = new System.Drawing.Size(138, 23);
            this.btAI.TabIndex = 2;
            this.btAI.Text = "Počítačová inteligence";
            this.btAI.UseVisualStyleBackColor = true;
            this.btAI.Click += new System.EventHandler(this.btAI_Click);
            // 
            // labelAdress
            // 
            this.labelAdress.AutoSize = true;
            this.labelAdress.Location = new System.Drawing.Point(13, 15);
            this.labelAdress.Name = "labelAdress";
            this.labelAdress.Size = new System.Drawing.Size(43, 13);
            this.labelAdress.TabIndex = 3;
            this.labelAdress.Text = "Adresa:";
            // 
            // RoboRace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 74);
            this.Controls.Add(this.labelAdress);
            this.Controls.Add(this.btAI);
            this.Controls.Add(this.btInteractive);
            this.Controls.Add(this.tbAdress);
            this.Name = "RoboRace";
            this.Text = "RoboRace";
            this.Load += new System.EventHandler(this.RoboRace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbAdress;
        private System.Windows.Forms.Button btInteractive;
        private System.Windows.Forms.Button btAI;
        private System.Windows.Forms.Label labelAdress;
    }
}
