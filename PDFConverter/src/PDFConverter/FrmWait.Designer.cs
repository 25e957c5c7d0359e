namespace PDFConverter
{
    partial class FrmWait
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labWait = new System.Windows.Forms.Label();
            this.prbWait = new PDFConverter.CustContrls.LORMETOProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labWait
            // 
            this.labWait.AutoSize = true;
            this.labWait.BackColor = System.Drawing.Color.Transparent;
            this.labWait.Location = new System.Drawing.Point(20, 20);
            this.labWait.Name = "labWait";
            this.labWait.Size = new System.Drawing.Size(41, 12);
            this.labWait.TabIndex = 0;
            this.labWait.Text = "label1";
            // 
            // prbWait
            // 
            this.prbWait.Location = new System.Drawing.Point(20, 48);
            this.prbWait.Name = "prbWait";
            this.prbWait.Size = new System.Drawing.Size(300, 20);
            this.prbWait.TabIndex = 1;
            // 
            // FrmWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 90);
            this.Controls.Add(this.prbWait);
            this.Controls.Add(this.labWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmWait";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.SetChildIndex(this.labWait, 0);
            this.Controls.SetChildIndex(this.prbWait, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labWait;
        private PDFConverter.CustContrls.LORMETOProgressBar prbWait;
    }
}
