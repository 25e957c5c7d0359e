using System;
using System.Windows.Forms;
using LORMETO.FaceManager;

namespace PDFConverter
{
    partial class FrmOption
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOption));
            this.labTitle = new System.Windows.Forms.Label();
            this.btnDefault = new PDFConverter.CustContrls.LORMETOButton();
            this.btnOk = new PDFConverter.CustContrls.LORMETOButton();
            this.btnCancel = new PDFConverter.CustContrls.LORMETOButton();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.labHtmlColor = new System.Windows.Forms.Label();
            this.panHtmlColor = new System.Windows.Forms.Panel();
            this.rabBmpImg = new PDFConverter.CustContrls.NewRadioButton();
            this.rabTiffImg = new PDFConverter.CustContrls.NewRadioButton();
            this.rabPngImg = new PDFConverter.CustContrls.NewRadioButton();
            this.rabJpgImg = new PDFConverter.CustContrls.NewRadioButton();
            this.rabHtmlImage = new PDFConverter.CustContrls.NewRadioButton();
            this.rabEpubType1 = new PDFConverter.CustContrls.NewRadioButton();
            this.rabEpubType2 = new PDFConverter.CustContrls.NewRadioButton();
            this.ckbIgnoreImg = new PDFConverter.CustContrls.NewCheckButton(this.components);
            this.ckbIgnoreLink = new PDFConverter.CustContrls.NewCheckButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(79, 61);
            this.pic_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_main_MouseDown);
            this.pic_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_main_MouseMove);
            this.pic_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_main_MouseUp);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Location = new System.Drawing.Point(236, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(41, 12);
            this.labTitle.TabIndex = 1;
            this.labTitle.Text = "label1";
            this.labTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
            this.labTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // btnDefault
            // 
            this.btnDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnDefault.Location = new System.Drawing.Point(27, 317);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(98, 38);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Location = new System.Drawing.Point(433, 317);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(98, 34);
            this.btnOk.TabIndex = 2;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(575, 317);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 34);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labHtmlColor
            // 
            this.labHtmlColor.AutoSize = true;
            this.labHtmlColor.BackColor = System.Drawing.Color.Transparent;
            this.labHtmlColor.Location = new System.Drawing.Point(92, 99);
            this.labHtmlColor.Name = "labHtmlColor";
            this.labHtmlColor.Size = new System.Drawing.Size(41, 12);
            this.labHtmlColor.TabIndex = 6;
            this.labHtmlColor.Tag = "html";
            this.labHtmlColor.Text = "label1";
            // 
            // panHtmlColor
            // 
            this.panHtmlColor.BackColor = System.Drawing.Color.White;
            this.panHtmlColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panHtmlColor.Location = new System.Drawing.Point(153, 80);
            this.panHtmlColor.Name = "panHtmlColor";
            this.panHtmlColor.Size = new System.Drawing.Size(98, 35);
            this.panHtmlColor.TabIndex = 7;
            this.panHtmlColor.Tag = "html";
            this.panHtmlColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panHtmlColor_MouseClick);
            // 
            // rabBmpImg
            // 
            this.rabBmpImg.AutoSize = true;
            this.rabBmpImg.BackColor = System.Drawing.Color.Transparent;
            this.rabBmpImg.Location = new System.Drawing.Point(27, 99);
            this.rabBmpImg.Name = "rabBmpImg";
            this.rabBmpImg.NoBtnDisabled = null;
            this.rabBmpImg.NoBtnMouseDown = null;
            this.rabBmpImg.NoBtnMouseOn = null;
            this.rabBmpImg.NoBtnNormal = null;
            this.rabBmpImg.Size = new System.Drawing.Size(41, 16);
            this.rabBmpImg.TabIndex = 3;
            this.rabBmpImg.TabStop = true;
            this.rabBmpImg.Tag = "img";
            this.rabBmpImg.Text = "dfg";
            this.rabBmpImg.UseVisualStyleBackColor = false;
            this.rabBmpImg.YesBtnDisabled = null;
            this.rabBmpImg.YesBtnMouseDown = null;
            this.rabBmpImg.YesBtnMouseOn = null;
            this.rabBmpImg.YesBtnNormal = null;
            // 
            // rabTiffImg
            // 
            this.rabTiffImg.AutoSize = true;
            this.rabTiffImg.BackColor = System.Drawing.Color.Transparent;
            this.rabTiffImg.Location = new System.Drawing.Point(27, 199);
            this.rabTiffImg.Name = "rabTiffImg";
            this.rabTiffImg.NoBtnDisabled = null;
            this.rabTiffImg.NoBtnMouseDown = null;
            this.rabTiffImg.NoBtnMouseOn = null;
            this.rabTiffImg.NoBtnNormal = null;
            this.rabTiffImg.Size = new System.Drawing.Size(29, 16);
            this.rabTiffImg.TabIndex = 3;
            this.rabTiffImg.TabStop = true;
            this.rabTiffImg.Tag = "img";
            this.rabTiffImg.Text = "c";
            this.rabTiffImg.UseVisualStyleBackColor = false;
            this.rabTiffImg.YesBtnDisabled = null;
            this.rabTiffImg.YesBtnMouseDown = null;
            this.rabTiffImg.YesBtnMouseOn = null;
            this.rabTiffImg.YesBtnNormal = null;
            // 
            // rabPngImg
            // 
            this.rabPngImg.AutoSize = true;
            this.rabPngImg.BackColor = System.Drawing.Color.Transparent;
            this.rabPngImg.Location = new System.Drawing.Point(27, 167);
            this.rabPngImg.Name = "rabPngImg";
            this.rabPngImg.NoBtnDisabled = null;
            this.rabPngImg.NoBtnMouseDown = null;
            this.rabPngImg.NoBtnMouseOn = null;
            this.rabPngImg.NoBtnNormal = null;
            this.rabPngImg.Size = new System.Drawing.Size(29, 16);
            this.rabPngImg.TabIndex = 3;
            this.rabPngImg.TabStop = true;
            this.rabPngImg.Tag = "img";
            this.rabPngImg.Text = "b";
            this.rabPngImg.UseVisualStyleBackColor = false;
            this.rabPngImg.YesBtnDisabled = null;
            this.rabPngImg.YesBtnMouseDown = null;
            this.rabPngImg.YesBtnMouseOn = null;
            this.rabPngImg.YesBtnNormal = null;
            // 
            // rabJpgImg
            // 
            this.rabJpgImg.AutoSize = true;
            this.rabJpgImg.BackColor = System.Drawing.Color.Transparent;
            this.rabJpgImg.Location = new System.Drawing.Point(27, 134);
            this.rabJpgImg.Name = "rabJpgImg";
            this.rabJpgImg.NoBtnDisabled = null;
            this.rabJpgImg.NoBtnMouseDown = null;
            this.rabJpgImg.NoBtnMouseOn = null;
            this.rabJpgImg.NoBtnNormal = null;
            this.rabJpgImg.Size = new System.Drawing.Size(29, 16);
            this.rabJpgImg.TabIndex = 3;
            this.rabJpgImg.TabStop = true;
            this.rabJpgImg.Tag = "img";
            this.rabJpgImg.Text = "a";
            this.rabJpgImg.UseVisualStyleBackColor = false;
            this.rabJpgImg.YesBtnDisabled = null;
            this.rabJpgImg.YesBtnMouseDown = null;
            this.rabJpgImg.YesBtnMouseOn = null;
            this.rabJpgImg.YesBtnNormal = null;
            // 
            // rabHtmlImage
            // 
            this.rabHtmlImage.AutoSize = true;
            this.rabHtmlImage.BackColor = System.Drawing.Color.Transparent;
            this.rabHtmlImage.Location = new System.Drawing.Point(94, 134);
            this.rabHtmlImage.Name = "rabHtmlImage";
            this.rabHtmlImage.NoBtnDisabled = null;
            this.rabHtmlImage.NoBtnMouseDown = null;
            this.rabHtmlImage.NoBtnMouseOn = null;
            this.rabHtmlImage.NoBtnNormal = null;
            this.rabHtmlImage.Size = new System.Drawing.Size(113, 16);
            this.rabHtmlImage.TabIndex = 8;
            this.rabHtmlImage.TabStop = true;
            this.rabHtmlImage.Tag = "html";
            this.rabHtmlImage.Text = "newRadioButton1";
            this.rabHtmlImage.UseVisualStyleBackColor = false;
            this.rabHtmlImage.YesBtnDisabled = null;
            this.rabHtmlImage.YesBtnMouseDown = null;
            this.rabHtmlImage.YesBtnMouseOn = null;
            this.rabHtmlImage.YesBtnNormal = null;
            this.rabHtmlImage.Click += new System.EventHandler(this.rabHtmlImage_Click);
            // 
            // rabEpubType1
            // 
            this.rabEpubType1.AutoSize = true;
            this.rabEpubType1.BackColor = System.Drawing.Color.Transparent;
            this.rabEpubType1.Location = new System.Drawing.Point(323, 97);
            this.rabEpubType1.Name = "rabEpubType1";
            this.rabEpubType1.NoBtnDisabled = null;
            this.rabEpubType1.NoBtnMouseDown = null;
            this.rabEpubType1.NoBtnMouseOn = null;
            this.rabEpubType1.NoBtnNormal = null;
            this.rabEpubType1.Size = new System.Drawing.Size(41, 16);
            this.rabEpubType1.TabIndex = 3;
            this.rabEpubType1.TabStop = true;
            this.rabEpubType1.Tag = "epub";
            this.rabEpubType1.Text = "dfg";
            this.rabEpubType1.UseVisualStyleBackColor = false;
            this.rabEpubType1.YesBtnDisabled = null;
            this.rabEpubType1.YesBtnMouseDown = null;
            this.rabEpubType1.YesBtnMouseOn = null;
            this.rabEpubType1.YesBtnNormal = null;
            this.rabEpubType1.CheckedChanged += new System.EventHandler(this.rabEpubType1_CheckedChanged);
            // 
            // rabEpubType2
            // 
            this.rabEpubType2.AutoSize = true;
            this.rabEpubType2.BackColor = System.Drawing.Color.Transparent;
            this.rabEpubType2.Location = new System.Drawing.Point(323, 190);
            this.rabEpubType2.Name = "rabEpubType2";
            this.rabEpubType2.NoBtnDisabled = null;
            this.rabEpubType2.NoBtnMouseDown = null;
            this.rabEpubType2.NoBtnMouseOn = null;
            this.rabEpubType2.NoBtnNormal = null;
            this.rabEpubType2.Size = new System.Drawing.Size(41, 16);
            this.rabEpubType2.TabIndex = 3;
            this.rabEpubType2.TabStop = true;
            this.rabEpubType2.Tag = "epub";
            this.rabEpubType2.Text = "dfg";
            this.rabEpubType2.UseVisualStyleBackColor = false;
            this.rabEpubType2.YesBtnDisabled = null;
            this.rabEpubType2.YesBtnMouseDown = null;
            this.rabEpubType2.YesBtnMouseOn = null;
            this.rabEpubType2.YesBtnNormal = null;
            // 
            // ckbIgnoreImg
            // 
            this.ckbIgnoreImg.AutoSize = true;
            this.ckbIgnoreImg.BackColor = System.Drawing.Color.Transparent;
            this.ckbIgnoreImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckbIgnoreImg.ForeColor = System.Drawing.Color.Fuchsia;
            this.ckbIgnoreImg.Location = new System.Drawing.Point(443, 44);
            this.ckbIgnoreImg.Name = "ckbIgnoreImg";
            this.ckbIgnoreImg.NoBtnDisabled = null;
            this.ckbIgnoreImg.NoBtnMouseDown = null;
            this.ckbIgnoreImg.NoBtnMouseOn = null;
            this.ckbIgnoreImg.NoBtnNormal = null;
            this.ckbIgnoreImg.Size = new System.Drawing.Size(111, 16);
            this.ckbIgnoreImg.TabIndex = 9;
            this.ckbIgnoreImg.Tag = "epub";
            this.ckbIgnoreImg.Text = "newCheckButton1";
            this.ckbIgnoreImg.UseVisualStyleBackColor = false;
            this.ckbIgnoreImg.Visible = false;
            this.ckbIgnoreImg.YesBtnDisabled = null;
            this.ckbIgnoreImg.YesBtnMouseDown = null;
            this.ckbIgnoreImg.YesBtnMouseOn = null;
            this.ckbIgnoreImg.YesBtnNormal = null;
            // 
            // ckbIgnoreLink
            // 
            this.ckbIgnoreLink.AutoSize = true;
            this.ckbIgnoreLink.BackColor = System.Drawing.Color.Transparent;
            this.ckbIgnoreLink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckbIgnoreLink.ForeColor = System.Drawing.Color.Red;
            this.ckbIgnoreLink.Location = new System.Drawing.Point(443, 80);
            this.ckbIgnoreLink.Name = "ckbIgnoreLink";
            this.ckbIgnoreLink.NoBtnDisabled = null;
            this.ckbIgnoreLink.NoBtnMouseDown = null;
            this.ckbIgnoreLink.NoBtnMouseOn = null;
            this.ckbIgnoreLink.NoBtnNormal = null;
            this.ckbIgnoreLink.Size = new System.Drawing.Size(111, 16);
            this.ckbIgnoreLink.TabIndex = 10;
            this.ckbIgnoreLink.Tag = "epub";
            this.ckbIgnoreLink.Text = "newCheckButton2";
            this.ckbIgnoreLink.UseVisualStyleBackColor = false;
            this.ckbIgnoreLink.Visible = false;
            this.ckbIgnoreLink.YesBtnDisabled = null;
            this.ckbIgnoreLink.YesBtnMouseDown = null;
            this.ckbIgnoreLink.YesBtnMouseOn = null;
            this.ckbIgnoreLink.YesBtnNormal = null;
            // 
            // FrmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 377);
            this.Controls.Add(this.ckbIgnoreImg);
            this.Controls.Add(this.ckbIgnoreLink);
            this.Controls.Add(this.rabHtmlImage);
            this.Controls.Add(this.panHtmlColor);
            this.Controls.Add(this.labHtmlColor);
            this.Controls.Add(this.rabEpubType2);
            this.Controls.Add(this.rabEpubType1);
            this.Controls.Add(this.rabBmpImg);
            this.Controls.Add(this.rabTiffImg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.rabPngImg);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.rabJpgImg);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.labTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso Document Studio";
            this.Load += new System.EventHandler(this.FrmOption_Load);
            this.Controls.SetChildIndex(this.labTitle, 0);
            this.Controls.SetChildIndex(this.btnDefault, 0);
            this.Controls.SetChildIndex(this.rabJpgImg, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.rabPngImg, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.rabTiffImg, 0);
            this.Controls.SetChildIndex(this.rabBmpImg, 0);
            this.Controls.SetChildIndex(this.rabEpubType1, 0);
            this.Controls.SetChildIndex(this.rabEpubType2, 0);
            this.Controls.SetChildIndex(this.labHtmlColor, 0);
            this.Controls.SetChildIndex(this.panHtmlColor, 0);
            this.Controls.SetChildIndex(this.rabHtmlImage, 0);
            this.Controls.SetChildIndex(this.ckbIgnoreLink, 0);
            this.Controls.SetChildIndex(this.ckbIgnoreImg, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label labTitle;
        private CustContrls.LORMETOButton btnDefault;
        private CustContrls.LORMETOButton btnOk;
        private CustContrls.LORMETOButton btnCancel;
        private CustContrls.NewRadioButton rabJpgImg;
        private CustContrls.NewRadioButton rabPngImg;
        private CustContrls.NewRadioButton rabTiffImg;
        private CustContrls.NewRadioButton rabBmpImg;
        private ColorDialog colorDialog1;
        private Label labHtmlColor;
        private Panel panHtmlColor;
        private CustContrls.NewRadioButton rabHtmlImage;
        private CustContrls.NewRadioButton rabEpubType1;
        private CustContrls.NewRadioButton rabEpubType2;
        private CustContrls.NewCheckButton ckbIgnoreImg;
        private CustContrls.NewCheckButton ckbIgnoreLink;
    }
}
