namespace RoboRace
{
    partial class Interactive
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
            if (disposing)
            {
                // The tile images from Interactive_Load hold their files open until released.
                foreach (System.Drawing.Image image in new[] { wall, blank, treasure, hole, movingU, movingR, movingL, movingD, robotU, robotR, robotL, robotD })
                    if (image != null) image.Dispose();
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
            this.pbMap = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbMoves = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMove = new System.Windows.Forms.TextBox();
            this.btPreview = new System.Windows.Forms.Button();
            this.btSend = new System.Windows.Forms.Button();
            this.lbHelper = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbRequest = new System.Windows.Forms.TextBox();
            this.btSolve = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbMap)).BeginInit();
            this.SuspendLayout();
            // 
            // pbMap
            // 
            this.pbMap.Location = new System.Drawing.Point(13, 13);
            this.pbMap.Name = "pbMap";
            this.pbMap.Size = new System.Drawing.Size(640, 640);
            this.pbMap.TabIndex = 0;
            this.pbMap.TabStop = false;
            this.pbMap.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMap_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(659, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Možné kroky:";
            // 
            // lbMoves
            // 
            this.lbMoves.AutoSize = true;
            this.lbMoves.Location = new System.Drawing.Point(660, 28);
            this.lbMoves.Name = "lbMoves";
            this.lbMoves.Size = new System.Drawing.Size(16, 13);
            this.lbMoves.TabIndex = 2;
            this.lbMoves.Text = "...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(660, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Váš tah:";
            // 
            // tbMove
            // 
            this.tbMove.Location = new System.Drawing.Point(660, 64);
            this.tbMove.MaxLength = 5;
            this.tbMove.Name = "tbMove";
            this.tbMove.Size = new System.Drawing.Size(160, 20);
            this.tbMove.TabIndex = 4;
            // 
            // btPreview
            // 
            this.btPreview.Location = new System.Drawing.Point(660, 91);
            this.btPreview.Name = "btPreview";
            this.btPreview.Size = new System.Drawing.Size(75, 23);
            this.btPreview.TabIndex = 5;
            this.btPreview.Text = "Náhled";
            this.btPreview.UseVisualStyleBackColor = true;
            this.btPreview.Click += new System.EventHandler(this.btPreview_Click);
            // 
            // btSend
            // 
            this.btSend.Location = new System.Drawing.Point(742, 91);
            this.btSend.Name = "btSend";
            this.btSend.Size = new System.Drawing.Size(75, 23);
            this.btSend.TabIndex = 6;
            this.btSend.Text = "Odeslat";
            this.btSend.UseVisualStyleBackColor = true;
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // lbHelper
            // 
            this.lbHelper.AutoSize = true;
            this.lbHelper.Location = new System.Drawing.Point(662, 134);
            this.lbHelper.Name = "lbHelper";
            this.lbHelper.Size = new System.Drawing.Size(0, 13);
            this.lbHelper.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(662, 177);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Požadavek:";
            // 
            // tbRequest
            // 
            this.tbRequest.Location = new System.Drawing.Point(665, 194);
            this.tbRequest.Name = "tbRequest";
            this.tbRequest.Size = new System.Drawing.Size(152, 20);
            this.tbRequest.TabIndex = 9;
            // 
            // btSolve
            // 
            this.btSolve.Location = new System.Drawing.Point(665, 221);
            this.btSolve.Name = "btSolve";
            this.btSolve.Size = new System.Drawing.Size(152, 23);
            this.btSolve.TabIndex = 10;
            this.btSolve.Text = "Nalézt řešení";
            this.btSolve.UseVisualStyleBackColor = true;
            this.btSolve.Click += new System.EventHandler(this.btSolve_Click);
            // 
            // Interactive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 666);
            this.Controls.Add(this.btSolve);
            this.Controls.Add(this.tbRequest);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbHelper);
            this.Controls.Add(this.btSend);
            this.Controls.Add(this.btPreview);
            this.Controls.Add(this.tbMove);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbMoves);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbMap);
            this.Name = "Interactive";
            this.Text = "Interactive";
            this.Load += new System.EventHandler(this.Interactive_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbMap;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbMoves;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbMove;
        private System.Windows.Forms.Button btPreview;
        private System.Windows.Forms.Button btSend;
        private System.Windows.Forms.Label lbHelper;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbRequest;
        private System.Windows.Forms.Button btSolve;
    }
}
