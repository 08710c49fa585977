namespace RoboRace
{
    partial class Form1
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxServer = new System.Windows.Forms.TextBox();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.buttonInteraktivni = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxPovolene = new System.Windows.Forms.TextBox();
            this.textBoxHracovy = new System.Windows.Forms.TextBox();
            this.buttonOdeslat = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Server:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Port:";
            // 
            // textBoxServer
            // 
            this.textBoxServer.Location = new System.Drawing.Point(59, 6);
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.Size = new System.Drawing.Size(100, 20);
            this.textBoxServer.TabIndex = 2;
            this.textBoxServer.Text = "localhost";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(59, 32);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(100, 20);
            this.textBoxPort.TabIndex = 3;
            this.textBoxPort.Text = "8000";
            // 
            // buttonInteraktivni
            // 
            this.buttonInteraktivni.Location = new System.Drawing.Point(165, 30);
            this.buttonInteraktivni.Name = "buttonInteraktivni";
            this.buttonInteraktivni.Size = new System.Drawing.Size(161, 23);
            this.buttonInteraktivni.TabIndex = 4;
            this.buttonInteraktivni.Text = "Nová interaktivní hra uživatele";
            this.buttonInteraktivni.UseVisualStyleBackColor = true;
            this.buttonInteraktivni.Click += new System.EventHandler(this.buttonInteraktivni_Click);
            // 
            // panel1
            // 
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.Location = new System.Drawing.Point(12, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(421, 421);
            this.panel1.TabIndex = 5;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Povolené pohyby:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Vaše pohyby:";
            // 
            // textBoxPovolene
            // 
            this.textBoxPovolene.Location = new System.Drawing.Point(30, 39);
            this.textBoxPovolene.Name = "textBoxPovolene";
            this.textBoxPovolene.ReadOnly = true;
            this.textBoxPovolene.Size = new System.Drawing.Size(100, 20);
            this.textBoxPovolene.TabIndex = 8;
            // 
            // textBoxHracovy
            // 
            this.textBoxHracovy.Location = new System.Drawing.Point(30, 82);
            this.textBoxHracovy.MaxLength = 5;
            this.textBoxHracovy.Name = "textBoxHracovy";
            this.textBoxHracovy.Size = new System.Drawing.Size(100, 20);
            this.textBoxHracovy.TabIndex = 9;
            this.textBoxHracovy.TextChanged += new System.EventHandler(this.textBoxHracovy_TextChanged);
            // 
            // buttonOdeslat
            // 
            this.buttonOdeslat.Location = new System.Drawing.Point(30, 120);
            this.buttonOdeslat.Name = "buttonOdeslat";
            this.buttonOdeslat.Size = new System.Drawing.Size(75, 23);
            this.buttonOdeslat.TabIndex = 10;
            this.buttonOdeslat.Text = "Odeslat";
            this.buttonOdeslat.UseVisualStyleBackColor = true;
            this.buttonOdeslat.Click += new System.EventHandler(this.buttonOdeslat_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.buttonOdeslat);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxHracovy);
            this.groupBox1.Controls.Add(this.textBoxPovolene);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(453, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(157, 166);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 507);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonInteraktivni);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.textBoxServer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "RoboRace";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxServer;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Button buttonInteraktivni;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxPovolene;
        private System.Windows.Forms.TextBox textBoxHracovy;
        private System.Windows.Forms.Button buttonOdeslat;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
