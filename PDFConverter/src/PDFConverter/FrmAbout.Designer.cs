namespace PDFConverter
{
    partial class FrmAbout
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
            this.labProduct = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.labCompany = new System.Windows.Forms.Label();
            this.btnOk = new PDFConverter.CustContrls.LORMETOButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labProduct
            // 
            this.labProduct.AutoSize = true;
            this.labProduct.BackColor = System.Drawing.Color.Transparent;
            this.labProduct.Location = new System.Drawing.Point(24, 24);
            this.labProduct.Name = "labProduct";
            this.labProduct.Size = new System.Drawing.Size(41, 12);
            this.labProduct.TabIndex = 0;
            // 
            // labVersion
            // 
            this.labVersion.AutoSize = true;
            this.labVersion.BackColor = System.Drawing.Color.Transparent;
            this.labVersion.Location = new System.Drawing.Point(24, 52);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(41, 12);
            this.labVersion.TabIndex = 1;
            // 
            // labCompany
            // 
            this.labCompany.AutoSize = true;
            this.labCompany.BackColor = System.Drawing.Color.Transparent;
            this.labCompany.Location = new System.Drawing.Point(24, 80);
            this.labCompany.Name = "labCompany";
            this.labCompany.Size = new System.Drawing.Size(41, 12);
            this.labCompany.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Location = new System.Drawing.Point(206, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 24);
            this.btnOk.TabIndex = 3;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 150);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labCompany);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.labProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmAbout_Load);
            this.Controls.SetChildIndex(this.labProduct, 0);
            this.Controls.SetChildIndex(this.labVersion, 0);
            this.Controls.SetChildIndex(this.labCompany, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labProduct;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Label labCompany;
        private PDFConverter.CustContrls.LORMETOButton btnOk;
    }
}
