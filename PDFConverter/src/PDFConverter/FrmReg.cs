/*
 * Registration window where the user enters a license email and code. These are trimmed and passed
 * to RegistInfo.Regist, and RegistInfo.IsRegist then picks the success or failure message.
 * Success, or choosing to defer, leads to FrmMain: either the one stored in objMainForm or a newly
 * created one, depending on isLoad and whether objMainForm is set. All controls are reparented
 * onto the inherited pic_main, and dragging that picture box or the title label moves the window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using static PDFConverter.ShowMessage;
using PDFConverter.CustContrls;
using LORMETO.FaceManager;
namespace PDFConverter
{
	public class FrmReg : PDFConverter.FormBase
	{
		/// <summary>
		/// Set by the caller to an existing main window. When it is null and isLoad is false,
		/// registering or deferring creates and shows a new FrmMain.
		/// </summary>
		public FrmMain objMainForm;
		/// <summary>
		/// When true, the closing paths call objMainForm.UpdateTitleMiddle without a null check, so
		/// objMainForm must be set before either button is used.
		/// </summary>
		public bool isLoad;


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labTitle;
		private System.Windows.Forms.Label labOfficeVistion;
		private System.Windows.Forms.Label labOfficeInfo2;
		private System.Windows.Forms.Label labOfficeInfo1;
		private System.Windows.Forms.Label labOfficeInfo3;
		private System.Windows.Forms.TextBox txtRegistName;
		private System.Windows.Forms.TextBox txtRegistCode;
		private System.Windows.Forms.Label labRegistName;
		private System.Windows.Forms.Label labRegistCode;
		private PDFConverter.CustContrls.LORMETONewButton btnClose;
		private PDFConverter.CustContrls.LORMETONewButton btnLater;
		private PDFConverter.CustContrls.LORMETONewButton btnNow;
		private PDFConverter.CustContrls.LORMETONewButton btnRegister;
		private System.Windows.Forms.Label labOfficeInfo4;
		private System.Windows.Forms.LinkLabel ProductPage_Link;

		public FrmReg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Add any constructor code after InitializeComponent call
			//
			this.SetControlParent();


			// Runs after the controls exist and have been moved onto pic_main. The icon set next
			// replaces the resource icon from InitializeComponent with the first icon of the
			// running executable.
			LORMETO.FaceManager.FaceOption.LoadFaceForControl(this);
			this.Icon = Icon.FromHandle(ConvertDLL.ExtractIcon(0, System.Windows.Forms.Application.ExecutablePath, 0));
		}
		private bool mouseIsDown = false;
		private Point mouseDown;
		/// <summary>
		/// Moves the controls onto pic_main so they sit over its image. It needs the fields created
		/// by InitializeComponent, so it cannot run before it.
		/// </summary>
		private void SetControlParent()
		{
			this.labTitle.Parent = this.pic_main;
			this.labOfficeVistion.Parent = this.pic_main;
			this.labOfficeInfo1.Parent = this.pic_main;
			this.labOfficeInfo2.Parent = this.pic_main;
			this.labOfficeInfo3.Parent = this.pic_main;
			this.labOfficeInfo4.Parent = this.pic_main;
			this.ProductPage_Link.Parent = this.pic_main;
			this.txtRegistCode.Parent = this.pic_main;
			this.txtRegistName.Parent = this.pic_main;
			this.labRegistCode.Parent = this.pic_main;
			this.labRegistName.Parent = this.pic_main;
			this.btnClose.Parent = this.pic_main;
			this.btnLater.Parent = this.pic_main;
			this.btnNow.Parent = this.pic_main;
			this.btnRegister.Parent = this.pic_main;
		}

		#region 面板拖拉	

		private void picMain_MouseDown(object sender, MouseEventArgs e)
		{
			mouseIsDown = true;
			mouseDown = new Point(e.X, e.Y);
		}

		private void picMain_MouseUp(object sender, MouseEventArgs e)
		{
			mouseIsDown = false;
		}

		/// <summary>
		/// e is in pic_main coordinates, so the window moves by how far the cursor has drifted from
		/// the press point. Pressed at (10,10) and now at (15,12), Location shifts by (+5,+2),
		/// keeping the same point under the cursor.
		/// </summary>
		private void picMain_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.mouseIsDown)
			{
				this.Location = new Point(e.X - this.mouseDown.X + this.Location.X, e.Y - this.mouseDown.Y + this.Location.Y);


			}
		}
		#endregion

		#region 标签拖动

		private int startX = 0;
		private int StartY = 0;
		private void Label_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.startX = e.X;
				this.StartY = e.Y;
			}
		}

		/// <summary>
		/// Same delta scheme for the title label, but it tests the held left button instead of a
		/// flag, so no MouseUp handler is needed.
		/// </summary>
		private void Label_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.Left += e.X - this.startX;
				this.Top += e.Y - this.StartY;
			}
		}
		#endregion

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Launches Iexplore.exe with the purchase URL; which URL is chosen depends on
		/// ReleaseInfo.IsRegnow.
		/// </summary>
		private void btnNow_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("Iexplore.exe", ProjectInfoManager.BuyInfo.getBuyNowUrl(ProjectInfoManager.ReleaseInfo.IsRegnow));
		}
		/// <summary>
		/// 窗体加载时加载函数	<see><cref>FrmReg_Load</cref></see>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmReg_Load(object sender, EventArgs e)
		{
			// ProductPage_Link is hidden in InitializeComponent, so this text only appears once
			// something makes the link visible.
			this.ProductPage_Link.Text = "Please visit " + ProjectInfoManager.ReleaseInfo.SupportURL;


		}
		/// <summary>
		///  注册码注册信息函数	<see><cref>btnRegcode_Click</cref></see>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRegcode_Click(object sender, EventArgs e)
		{
			// Emptiness is checked on the untrimmed text; both values are trimmed only when handed
			// to RegistInfo.Regist.
			if (string.IsNullOrEmpty(txtRegistName.Text))
			{
				MsgBox.Show("", "\r\n\r\nEnter your License Email.", MsgBtn.Confirm, MsgPicBox.Error);
				return;
			}
			if (string.IsNullOrEmpty(txtRegistCode.Text))
			{
				MsgBox.Show("", "\r\n\r\nEnter your License code.", MsgBtn.Confirm, MsgPicBox.Error);
				return;
			}

			RegistInfo.Regist(txtRegistName.Text.Trim(), txtRegistCode.Text.Trim());
			// An IsRegist of 0 counts as success. Any other value shows the failure message and
			// leaves the form open for another try.
			if (RegistInfo.IsRegist == 0)
			{

				MsgBox.Show("", "\r\n\r\nRegister successfully!", MsgBtn.Confirm, MsgPicBox.Information);
				// Without isLoad, an existing objMainForm is refreshed and this form closed.
				// Otherwise this form is hidden, not closed, and a new FrmMain is created and
				// shown. With isLoad, this form closes and the existing main window's title is
				// refreshed.
				if (!isLoad)
				{
					if (objMainForm != null)
					{
						objMainForm.UpdateTitleMiddle();
						this.Close();
					}
					else
					{
						this.Hide();
						objMainForm = new FrmMain();
						objMainForm.UpdateTitleMiddle();
						objMainForm.Show();
					}
				}
				else
				{
					this.Close();
					objMainForm.UpdateTitleMiddle();
				}
			}
			else
			{

				MsgBox.Show("", "\r\n\r\nRegister failure.", MsgBtn.Confirm, MsgPicBox.Error);
			}
		}
		/// <summary>
		/// 稍后函数	<see><cref>btnLater_Click</cref></see>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnLater_Click(object sender, EventArgs e)
		{
			// Sets IsRegist to 1, a value the registration path treats as not registered. btnClose
			// is also wired to this handler, so closing the window takes this path too.
			RegistInfo.IsRegist = 1;
			if (!isLoad)
			{
				// With no main form, this form is hidden rather than closed before a new FrmMain
				// is shown. With one, this form is closed and the existing main form is refreshed
				// and shown again.
				if (objMainForm == null)
				{
					this.Hide();
					objMainForm = new FrmMain();
					objMainForm.UpdateTitleMiddle();
					objMainForm.Show();
				}
				else
				{
					this.Close();
					objMainForm.UpdateTitleMiddle();
					objMainForm.Show();
				}
			}
			else
			{
				this.Close();
				objMainForm.UpdateTitleMiddle();
			}
		}

		private void ProductPage_Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(ProjectInfoManager.ReleaseInfo.SupportURL);

		}

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region 初始化控件 InitializeComponent()
		/// <summary>
		/// pic_main already exists from the FormBase constructor, so it is configured here rather
		/// than created. The final SetChildIndex calls leave ProductPage_Link, labOfficeInfo4 and
		/// then pic_main frontmost, before SetControlParent moves the rest onto pic_main.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReg));
			this.labTitle = new System.Windows.Forms.Label();
			this.labOfficeVistion = new System.Windows.Forms.Label();
			this.labOfficeInfo2 = new System.Windows.Forms.Label();
			this.labOfficeInfo1 = new System.Windows.Forms.Label();
			this.labOfficeInfo3 = new System.Windows.Forms.Label();
			this.txtRegistName = new System.Windows.Forms.TextBox();
			this.txtRegistCode = new System.Windows.Forms.TextBox();
			this.labRegistName = new System.Windows.Forms.Label();
			this.labRegistCode = new System.Windows.Forms.Label();
			this.btnClose = new PDFConverter.CustContrls.LORMETONewButton();
			this.btnLater = new PDFConverter.CustContrls.LORMETONewButton();
			this.btnNow = new PDFConverter.CustContrls.LORMETONewButton();
			this.btnRegister = new PDFConverter.CustContrls.LORMETONewButton();
			this.labOfficeInfo4 = new System.Windows.Forms.Label();
			this.ProductPage_Link = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
			this.SuspendLayout();
			// 
			// pic_main
			// 
			this.pic_main.Size = new System.Drawing.Size(113, 57);
			this.pic_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseDown);
			this.pic_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseMove);
			this.pic_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseUp);
			// 
			// labTitle
			// 
			this.labTitle.AutoSize = true;
			this.labTitle.BackColor = System.Drawing.Color.Transparent;
			this.labTitle.Location = new System.Drawing.Point(27, 98);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new System.Drawing.Size(41, 12);
			this.labTitle.TabIndex = 1;
			this.labTitle.Text = "label1";
			this.labTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			this.labTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
			// 
			// labOfficeVistion
			// 
			this.labOfficeVistion.AutoSize = true;
			this.labOfficeVistion.BackColor = System.Drawing.Color.Transparent;
			this.labOfficeVistion.Location = new System.Drawing.Point(235, 86);
			this.labOfficeVistion.Name = "labOfficeVistion";
			this.labOfficeVistion.Size = new System.Drawing.Size(41, 12);
			this.labOfficeVistion.TabIndex = 4;
			this.labOfficeVistion.Text = "label1";
			// 
			// labOfficeInfo2
			// 
			this.labOfficeInfo2.AutoSize = true;
			this.labOfficeInfo2.BackColor = System.Drawing.Color.Transparent;
			this.labOfficeInfo2.Font = new System.Drawing.Font("宋体", 9F);
			this.labOfficeInfo2.Location = new System.Drawing.Point(277, 119);
			this.labOfficeInfo2.Name = "labOfficeInfo2";
			this.labOfficeInfo2.Size = new System.Drawing.Size(41, 12);
			this.labOfficeInfo2.TabIndex = 4;
			this.labOfficeInfo2.Text = "label1";
			// 
			// labOfficeInfo1
			// 
			this.labOfficeInfo1.AutoSize = true;
			this.labOfficeInfo1.BackColor = System.Drawing.Color.Transparent;
			this.labOfficeInfo1.Font = new System.Drawing.Font("宋体", 9F);
			this.labOfficeInfo1.Location = new System.Drawing.Point(277, 98);
			this.labOfficeInfo1.Name = "labOfficeInfo1";
			this.labOfficeInfo1.Size = new System.Drawing.Size(41, 12);
			this.labOfficeInfo1.TabIndex = 4;
			this.labOfficeInfo1.Text = "label1";
			// 
			// labOfficeInfo3
			// 
			this.labOfficeInfo3.AutoSize = true;
			this.labOfficeInfo3.BackColor = System.Drawing.Color.Transparent;
			this.labOfficeInfo3.Font = new System.Drawing.Font("宋体", 9F);
			this.labOfficeInfo3.Location = new System.Drawing.Point(277, 143);
			this.labOfficeInfo3.Name = "labOfficeInfo3";
			this.labOfficeInfo3.Size = new System.Drawing.Size(41, 12);
			this.labOfficeInfo3.TabIndex = 4;
			this.labOfficeInfo3.Text = "label1";
			// 
			// txtRegistName
			// 
			this.txtRegistName.Location = new System.Drawing.Point(171, 223);
			this.txtRegistName.Name = "txtRegistName";
			this.txtRegistName.Size = new System.Drawing.Size(100, 21);
			this.txtRegistName.TabIndex = 6;
			// 
			// txtRegistCode
			// 
			this.txtRegistCode.Location = new System.Drawing.Point(171, 254);
			this.txtRegistCode.Name = "txtRegistCode";
			this.txtRegistCode.Size = new System.Drawing.Size(100, 21);
			this.txtRegistCode.TabIndex = 7;
			// 
			// labRegistName
			// 
			this.labRegistName.AutoSize = true;
			this.labRegistName.BackColor = System.Drawing.Color.Transparent;
			this.labRegistName.Location = new System.Drawing.Point(96, 223);
			this.labRegistName.Name = "labRegistName";
			this.labRegistName.Size = new System.Drawing.Size(41, 12);
			this.labRegistName.TabIndex = 9;
			this.labRegistName.Text = "label1";
			// 
			// labRegistCode
			// 
			this.labRegistCode.AutoSize = true;
			this.labRegistCode.BackColor = System.Drawing.Color.Transparent;
			this.labRegistCode.Location = new System.Drawing.Point(115, 254);
			this.labRegistCode.Name = "labRegistCode";
			this.labRegistCode.Size = new System.Drawing.Size(41, 12);
			this.labRegistCode.TabIndex = 9;
			this.labRegistCode.Text = "label1";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(419, 9);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(65, 23);
			this.btnClose.TabIndex = 10;
			this.btnClose.Click += new System.EventHandler(this.btnLater_Click);
			// 
			// btnLater
			// 
			this.btnLater.BackColor = System.Drawing.Color.Transparent;
			this.btnLater.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnLater.Location = new System.Drawing.Point(14, 273);
			this.btnLater.Name = "btnLater";
			this.btnLater.Size = new System.Drawing.Size(73, 34);
			this.btnLater.TabIndex = 11;
			this.btnLater.Click += new System.EventHandler(this.btnLater_Click);
			// 
			// btnNow
			// 
			this.btnNow.BackColor = System.Drawing.Color.Transparent;
			this.btnNow.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnNow.Location = new System.Drawing.Point(189, 281);
			this.btnNow.Name = "btnNow";
			this.btnNow.Size = new System.Drawing.Size(87, 26);
			this.btnNow.TabIndex = 12;
			this.btnNow.Click += new System.EventHandler(this.btnNow_Click);
			// 
			// btnRegister
			// 
			this.btnRegister.BackColor = System.Drawing.Color.Transparent;
			this.btnRegister.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnRegister.Location = new System.Drawing.Point(375, 272);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(87, 35);
			this.btnRegister.TabIndex = 13;
			this.btnRegister.Click += new System.EventHandler(this.btnRegcode_Click);
			// 
			// labOfficeInfo4
			// 
			this.labOfficeInfo4.AutoSize = true;
			this.labOfficeInfo4.BackColor = System.Drawing.Color.Transparent;
			this.labOfficeInfo4.Font = new System.Drawing.Font("宋体", 9F);
			this.labOfficeInfo4.Location = new System.Drawing.Point(277, 168);
			this.labOfficeInfo4.Name = "labOfficeInfo4";
			this.labOfficeInfo4.Size = new System.Drawing.Size(41, 12);
			this.labOfficeInfo4.TabIndex = 14;
			this.labOfficeInfo4.Text = "label1";
			this.labOfficeInfo4.Visible = false;
			// 
			// ProductPage_Link
			// 
			this.ProductPage_Link.AutoSize = true;
			this.ProductPage_Link.BackColor = System.Drawing.Color.Transparent;
			this.ProductPage_Link.Location = new System.Drawing.Point(304, 223);
			this.ProductPage_Link.Name = "ProductPage_Link";
			this.ProductPage_Link.Size = new System.Drawing.Size(65, 12);
			this.ProductPage_Link.TabIndex = 16;
			this.ProductPage_Link.TabStop = true;
			this.ProductPage_Link.Text = "linkLabel1";
			this.ProductPage_Link.Visible = false;
			this.ProductPage_Link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProductPage_Link_LinkClicked);
			// 
			// FrmReg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(513, 319);
			this.Controls.Add(this.ProductPage_Link);
			this.Controls.Add(this.labOfficeInfo4);
			this.Controls.Add(this.labRegistCode);
			this.Controls.Add(this.btnNow);
			this.Controls.Add(this.btnLater);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.labRegistName);
			this.Controls.Add(this.txtRegistCode);
			this.Controls.Add(this.txtRegistName);
			this.Controls.Add(this.labOfficeVistion);
			this.Controls.Add(this.labTitle);
			this.Controls.Add(this.labOfficeInfo1);
			this.Controls.Add(this.labOfficeInfo2);
			this.Controls.Add(this.labOfficeInfo3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmReg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			this.Load += new System.EventHandler(this.FrmReg_Load);
			this.Controls.SetChildIndex(this.labOfficeInfo3, 0);
			this.Controls.SetChildIndex(this.labOfficeInfo2, 0);
			this.Controls.SetChildIndex(this.labOfficeInfo1, 0);
			this.Controls.SetChildIndex(this.labTitle, 0);
			this.Controls.SetChildIndex(this.labOfficeVistion, 0);
			this.Controls.SetChildIndex(this.txtRegistName, 0);
			this.Controls.SetChildIndex(this.txtRegistCode, 0);
			this.Controls.SetChildIndex(this.labRegistName, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnRegister, 0);
			this.Controls.SetChildIndex(this.btnLater, 0);
			this.Controls.SetChildIndex(this.btnNow, 0);
			this.Controls.SetChildIndex(this.labRegistCode, 0);
			this.Controls.SetChildIndex(this.pic_main, 0);
			this.Controls.SetChildIndex(this.labOfficeInfo4, 0);
			this.Controls.SetChildIndex(this.ProductPage_Link, 0);
			((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}



}
