/*
 * Shows a borderless message dialog that fades in. Callers set MessageTitle, MessageBody,
 * MessageButton and MessagePicBox, show the form, then read isYES and MsgResult after it closes.
 * The two enum setters only toggle the visibility and position of prebuilt buttons and icons, so
 * each call decides which of them are shown. The form starts at opacity 0, and a one-shot timer
 * raises it to 1 on its first tick. Pressing the panels or the close button drags the window
 * through shared offset state, while the title label drags it by its own press point.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using PDFConverter.CustContrls;

namespace PDFConverter
{
	/// <summary>
	/// 对话框主窗口
	/// </summary>
	public class ShowMessage : FormBase
	{
		/// <summary>
		/// Owns the opacity timer, so disposing it in Dispose also stops and releases that timer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timerOpacity;
		private System.Windows.Forms.Panel Buttom_Panel;
		private System.Windows.Forms.Panel Middle_Panel;
		private System.Windows.Forms.PictureBox Error_PicBox;
		private System.Windows.Forms.PictureBox Question_PicBox;
		private System.Windows.Forms.TextBox FilePath_TextBox;
		private System.Windows.Forms.Label Message_Label;
		private System.Windows.Forms.PictureBox Information_PicBox;
		private System.Windows.Forms.PictureBox Warning_PicBox;
		private System.Windows.Forms.Panel Top_Panel;
		private System.Windows.Forms.Label Title_Label;
		private PDFConverter.CustContrls.LORMETOButton Cancel_Button;
		private PDFConverter.CustContrls.LORMETOButton Confirm_Button;
		private PDFConverter.CustContrls.LORMETOButton No_Button;
		private PDFConverter.CustContrls.LORMETOButton Yes_Button;
		private PDFConverter.CustContrls.LORMETOButton Close_Button;
		private PDFConverter.CustContrls.LORMETOButton Open_Button;
		private PDFConverter.CustContrls.LORMETOButton OK_Btn;
		private PDFConverter.CustContrls.LORMETOButton Continue_Button;

		/// <summary>
		/// Releases the designer-owned components only on explicit disposal, then lets FormBase
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every control in one fixed layout. The three panels and the close button are
		/// wired to the drag handlers. Opacity starts at 0, and the timer is enabled here, so it
		/// starts ticking as soon as messages are pumped.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowMessage));
			this.timerOpacity = new System.Windows.Forms.Timer(this.components);
			this.Buttom_Panel = new System.Windows.Forms.Panel();
			this.Continue_Button = new PDFConverter.CustContrls.LORMETOButton();
			this.OK_Btn = new PDFConverter.CustContrls.LORMETOButton();
			this.Cancel_Button = new PDFConverter.CustContrls.LORMETOButton();
			this.Confirm_Button = new PDFConverter.CustContrls.LORMETOButton();
			this.No_Button = new PDFConverter.CustContrls.LORMETOButton();
			this.Yes_Button = new PDFConverter.CustContrls.LORMETOButton();
			this.Middle_Panel = new System.Windows.Forms.Panel();
			this.Open_Button = new PDFConverter.CustContrls.LORMETOButton();
			this.Error_PicBox = new System.Windows.Forms.PictureBox();
			this.Question_PicBox = new System.Windows.Forms.PictureBox();
			this.FilePath_TextBox = new System.Windows.Forms.TextBox();
			this.Message_Label = new System.Windows.Forms.Label();
			this.Information_PicBox = new System.Windows.Forms.PictureBox();
			this.Warning_PicBox = new System.Windows.Forms.PictureBox();
			this.Top_Panel = new System.Windows.Forms.Panel();
			this.Close_Button = new PDFConverter.CustContrls.LORMETOButton();
			this.Title_Label = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
			this.Buttom_Panel.SuspendLayout();
			this.Middle_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Error_PicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Question_PicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Information_PicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Warning_PicBox)).BeginInit();
			this.Top_Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// pic_main
			// 
			this.pic_main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pic_main.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.pic_main.Size = new System.Drawing.Size(357, 245);
			// 
			// timerOpacity
			// 
			this.timerOpacity.Enabled = true;
			this.timerOpacity.Interval = 1;
			this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
			// 
			// Buttom_Panel
			// 
			this.Buttom_Panel.BackColor = System.Drawing.Color.Transparent;
			this.Buttom_Panel.Controls.Add(this.Continue_Button);
			this.Buttom_Panel.Controls.Add(this.OK_Btn);
			this.Buttom_Panel.Controls.Add(this.Cancel_Button);
			this.Buttom_Panel.Controls.Add(this.Confirm_Button);
			this.Buttom_Panel.Controls.Add(this.No_Button);
			this.Buttom_Panel.Controls.Add(this.Yes_Button);
			this.Buttom_Panel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Buttom_Panel.Location = new System.Drawing.Point(0, 200);
			this.Buttom_Panel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Buttom_Panel.Name = "Buttom_Panel";
			this.Buttom_Panel.Size = new System.Drawing.Size(357, 45);
			this.Buttom_Panel.TabIndex = 53;
			this.Buttom_Panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
			this.Buttom_Panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseMove);
			this.Buttom_Panel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseUp);
			// 
			// Continue_Button
			// 
            this.Continue_Button.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Continue_Button.ForeColor = System.Drawing.Color.Black;
			this.Continue_Button.Location = new System.Drawing.Point(2, 15);
			this.Continue_Button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Continue_Button.Name = "Continue_Button";
			this.Continue_Button.Size = new System.Drawing.Size(61, 27);
			this.Continue_Button.TabIndex = 55;
			this.Continue_Button.TabStop = false;
			this.Continue_Button.Click += new System.EventHandler(this.Continue_Button_Click);
			// 
			// OK_Btn
			// 
            this.OK_Btn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OK_Btn.ForeColor = System.Drawing.Color.Black;
			this.OK_Btn.Location = new System.Drawing.Point(164, 6);
			this.OK_Btn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.OK_Btn.Name = "OK_Btn";
			this.OK_Btn.Size = new System.Drawing.Size(61, 27);
			this.OK_Btn.TabIndex = 4;
			this.OK_Btn.TabStop = false;
			this.OK_Btn.Click += new System.EventHandler(this.OK_Btn_Click);
			// 
			// Cancel_Button
			// 
            this.Cancel_Button.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Cancel_Button.ForeColor = System.Drawing.Color.Black;
			this.Cancel_Button.Location = new System.Drawing.Point(285, 5);
			this.Cancel_Button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new System.Drawing.Size(61, 27);
			this.Cancel_Button.TabIndex = 3;
			this.Cancel_Button.TabStop = false;
			this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
			// 
			// Confirm_Button
			// 
            this.Confirm_Button.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Confirm_Button.ForeColor = System.Drawing.Color.Black;
			this.Confirm_Button.Location = new System.Drawing.Point(220, 6);
			this.Confirm_Button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Confirm_Button.Name = "Confirm_Button";
			this.Confirm_Button.Size = new System.Drawing.Size(61, 27);
			this.Confirm_Button.TabIndex = 2;
			this.Confirm_Button.TabStop = false;
			this.Confirm_Button.Click += new System.EventHandler(this.Confirm_Button_Click);
			// 
			// No_Button
			// 
            this.No_Button.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.No_Button.ForeColor = System.Drawing.Color.Black;
			this.No_Button.Location = new System.Drawing.Point(104, 6);
			this.No_Button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.No_Button.Name = "No_Button";
			this.No_Button.Size = new System.Drawing.Size(61, 27);
			this.No_Button.TabIndex = 1;
			this.No_Button.TabStop = false;
			this.No_Button.Click += new System.EventHandler(this.No_Button_Click);
			// 
			// Yes_Button
			// 
            this.Yes_Button.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Yes_Button.ForeColor = System.Drawing.Color.Black;
			this.Yes_Button.Location = new System.Drawing.Point(38, 6);
			this.Yes_Button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Yes_Button.Name = "Yes_Button";
			this.Yes_Button.Size = new System.Drawing.Size(61, 27);
			this.Yes_Button.TabIndex = 0;
			this.Yes_Button.TabStop = false;
			this.Yes_Button.Click += new System.EventHandler(this.Yes_Button_Click);
			// 
			// Middle_Panel
			// 
			this.Middle_Panel.AutoScroll = true;
			this.Middle_Panel.BackColor = System.Drawing.Color.Transparent;
			this.Middle_Panel.Controls.Add(this.Open_Button);
			this.Middle_Panel.Controls.Add(this.Error_PicBox);
			this.Middle_Panel.Controls.Add(this.Question_PicBox);
			this.Middle_Panel.Controls.Add(this.FilePath_TextBox);
			this.Middle_Panel.Controls.Add(this.Message_Label);
			this.Middle_Panel.Controls.Add(this.Information_PicBox);
			this.Middle_Panel.Controls.Add(this.Warning_PicBox);
			this.Middle_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Middle_Panel.Location = new System.Drawing.Point(0, 35);
			this.Middle_Panel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Middle_Panel.Name = "Middle_Panel";
			this.Middle_Panel.Size = new System.Drawing.Size(357, 210);
			this.Middle_Panel.TabIndex = 54;
			this.Middle_Panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
			this.Middle_Panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseMove);
			this.Middle_Panel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseUp);
			// 
			// Open_Button
			// 
			this.Open_Button.Location = new System.Drawing.Point(299, 69);
			this.Open_Button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Open_Button.Name = "Open_Button";
			this.Open_Button.Size = new System.Drawing.Size(28, 19);
			this.Open_Button.TabIndex = 44;
			this.Open_Button.TabStop = false;
			this.Open_Button.Click += new System.EventHandler(this.Open_Button_Click);
			// 
			// Error_PicBox
			// 
			this.Error_PicBox.BackColor = System.Drawing.Color.Transparent;
			this.Error_PicBox.Location = new System.Drawing.Point(236, 96);
			this.Error_PicBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Error_PicBox.Name = "Error_PicBox";
			this.Error_PicBox.Size = new System.Drawing.Size(65, 66);
			this.Error_PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Error_PicBox.TabIndex = 54;
			this.Error_PicBox.TabStop = false;
			// 
			// Question_PicBox
			// 
			this.Question_PicBox.BackColor = System.Drawing.Color.Transparent;
			this.Question_PicBox.Location = new System.Drawing.Point(164, 96);
			this.Question_PicBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Question_PicBox.Name = "Question_PicBox";
			this.Question_PicBox.Size = new System.Drawing.Size(68, 68);
			this.Question_PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Question_PicBox.TabIndex = 53;
			this.Question_PicBox.TabStop = false;
			// 
			// FilePath_TextBox
			// 
			this.FilePath_TextBox.BackColor = System.Drawing.Color.White;
			this.FilePath_TextBox.Location = new System.Drawing.Point(85, 69);
			this.FilePath_TextBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.FilePath_TextBox.Name = "FilePath_TextBox";
			this.FilePath_TextBox.Size = new System.Drawing.Size(202, 21);
			this.FilePath_TextBox.TabIndex = 51;
			// 
			// Message_Label
			// 
			this.Message_Label.AutoSize = true;
			this.Message_Label.BackColor = System.Drawing.Color.Transparent;
            this.Message_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Message_Label.Location = new System.Drawing.Point(116, 39);
			this.Message_Label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Message_Label.Name = "Message_Label";
			this.Message_Label.Size = new System.Drawing.Size(42, 14);
			this.Message_Label.TabIndex = 50;
			this.Message_Label.Text = "sssss";
			this.Message_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Information_PicBox
			// 
			this.Information_PicBox.BackColor = System.Drawing.Color.Transparent;
			this.Information_PicBox.Location = new System.Drawing.Point(85, 96);
			this.Information_PicBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Information_PicBox.Name = "Information_PicBox";
			this.Information_PicBox.Size = new System.Drawing.Size(65, 66);
			this.Information_PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Information_PicBox.TabIndex = 48;
			this.Information_PicBox.TabStop = false;
			// 
			// Warning_PicBox
			// 
			this.Warning_PicBox.BackColor = System.Drawing.Color.Transparent;
			this.Warning_PicBox.Location = new System.Drawing.Point(14, 69);
			this.Warning_PicBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Warning_PicBox.Name = "Warning_PicBox";
			this.Warning_PicBox.Size = new System.Drawing.Size(65, 66);
			this.Warning_PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Warning_PicBox.TabIndex = 47;
			this.Warning_PicBox.TabStop = false;
			// 
			// Top_Panel
			// 
			this.Top_Panel.BackColor = System.Drawing.Color.Transparent;
			this.Top_Panel.Controls.Add(this.Close_Button);
			this.Top_Panel.Controls.Add(this.Title_Label);
			this.Top_Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Top_Panel.Location = new System.Drawing.Point(0, 0);
			this.Top_Panel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Top_Panel.Name = "Top_Panel";
			this.Top_Panel.Size = new System.Drawing.Size(357, 35);
			this.Top_Panel.TabIndex = 52;
			this.Top_Panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
			this.Top_Panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseMove);
			this.Top_Panel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseUp);
			// 
			// Close_Button
			// 
			this.Close_Button.Location = new System.Drawing.Point(266, 4);
			this.Close_Button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Close_Button.Name = "Close_Button";
			this.Close_Button.Size = new System.Drawing.Size(61, 27);
			this.Close_Button.TabIndex = 43;
			this.Close_Button.TabStop = false;
			this.Close_Button.Click += new System.EventHandler(this.Exit_Btn_Click);
			this.Close_Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
			this.Close_Button.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseMove);
			this.Close_Button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseUp);
			// 
			// Title_Label
			// 
			this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Title_Label.ForeColor = System.Drawing.Color.Black;
			this.Title_Label.Location = new System.Drawing.Point(36, 8);
			this.Title_Label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Title_Label.Name = "Title_Label";
			this.Title_Label.Size = new System.Drawing.Size(49, 17);
			this.Title_Label.TabIndex = 42;
			this.Title_Label.Text = "label1";
			this.Title_Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			this.Title_Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
			// 
			// ShowMessage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(357, 245);
			this.Controls.Add(this.Buttom_Panel);
			this.Controls.Add(this.Middle_Panel);
			this.Controls.Add(this.Top_Panel);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShowMessage";
			this.Opacity = 0D;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Message";
			this.TransparencyKey = System.Drawing.Color.Fuchsia;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowMsgfrm_FormClosing);
			this.Load += new System.EventHandler(this.ShowMessage_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowMsgfrm_KeyDown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseUp);
			this.Controls.SetChildIndex(this.pic_main, 0);
			this.Controls.SetChildIndex(this.Top_Panel, 0);
			this.Controls.SetChildIndex(this.Middle_Panel, 0);
			this.Controls.SetChildIndex(this.Buttom_Panel, 0);
			((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
			this.Buttom_Panel.ResumeLayout(false);
			this.Middle_Panel.ResumeLayout(false);
			this.Middle_Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Error_PicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Question_PicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Information_PicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Warning_PicBox)).EndInit();
			this.Top_Panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Textual outcome, starting as "Cancel". Only the Yes, No, Cancel and Continue clicks
		/// change it, so closing by OK, Confirm, the close button or Escape leaves the earlier
		/// value.
		/// </summary>
		public string MsgResult = "Cancel";
		public ShowMessage()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            
			LORMETO.FaceManager.FaceOption.LoadFaceForControl(this);
			// Must follow InitializeComponent, because it needs the controls to exist. It moves
			// the three panels onto pic_main and puts each child back inside its own panel.
			this.SetControlParent();
			// Replaces the resource icon with a handle returned by ConvertDLL.ExtractIcon for the
			// running executable, at index 0.
			this.Icon =Icon.FromHandle( ConvertDLL.ExtractIcon(0, Application.ExecutablePath, 0));
			// Keeps the form invisible until timerOpacity_Tick runs, even if code in between
			// changed Opacity.
			this.Opacity=0;

			// Double buffering with all painting in WM_PAINT cuts flicker while the form is
			// dragged or redrawn. UpdateStyles applies the flags at once.
			this.SetStyle(ControlStyles.ResizeRedraw |ControlStyles.OptimizedDoubleBuffer,   true);
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.UpdateStyles();
			this.MouseDown += new MouseEventHandler(this.From_MouseDown);
			this.Title_Label.MouseDown+=new MouseEventHandler(this.MainImg_MouseDown);
			this.Title_Label.MouseUp+=new MouseEventHandler(this.MainImg_MouseUp);
			this.Title_Label.MouseMove+=new MouseEventHandler(this.MainImg_MouseMove);
			
			
		}
		private void SetControlParent()
		{
			this.Top_Panel.Parent= this.pic_main;
			this.Buttom_Panel.Parent= this.pic_main;
			this.Middle_Panel.Parent= this.pic_main;
			
			
			this.Title_Label.Parent=this.Top_Panel;
			this.Close_Button.Parent=this.Top_Panel;
			this.Cancel_Button.Parent=this.Buttom_Panel;
			this.Yes_Button.Parent=this.Buttom_Panel;
			this.No_Button.Parent=this.Buttom_Panel;
			this.Confirm_Button.Parent=this.Buttom_Panel;
			this.Continue_Button.Parent=this.Buttom_Panel;

			this.Information_PicBox.Parent=this.Middle_Panel;
			this.Warning_PicBox.Parent=this.Middle_Panel;
			this.Question_PicBox.Parent=this.Middle_Panel;
			this.Error_PicBox.Parent=this.Middle_Panel;
			this.Message_Label.Parent=this.Middle_Panel;
			this.FilePath_TextBox.Parent=this.Middle_Panel;
			this.Open_Button.Parent=this.Middle_Panel;
		}
		/// <summary>
		/// Paints the form background only where no panel sits, so the panels' own transparent
		/// painting is not overdrawn.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			using (Region r = new Region(this.ClientRectangle))
			using (SolidBrush brush = new SolidBrush(this.BackColor))
			{
				// Each rectangle uses the panel's Location with its client size, which matches the
				// area the panel covers inside its parent.
				r.Exclude(new Rectangle(this.Middle_Panel.Location, this.Middle_Panel.ClientRectangle.Size));
				r.Exclude(new Rectangle(this.Top_Panel.Location, this.Top_Panel.ClientRectangle.Size));
				r.Exclude(new Rectangle(this.Buttom_Panel.Location, this.Buttom_Panel.ClientRectangle.Size));
				e.Graphics.FillRegion(brush, r);
			}
		}

		/// <summary>
		/// Write-only. It sets the title text directly and can be set again while the dialog is
		/// open.
		/// </summary>
		public String MessageTitle
		{
			set
			{
				this.Title_Label.Text=value;
			}
		}

		public String MessageBody
		{
			set
			{
				this.Message_Label.Text=value;
			}
		}

		/// <summary>
		/// Write-only. Every case sets the visibility of each of the six bottom buttons, so the
		/// previous choice never leaks through. A cast value outside the enum matches no case and
		/// changes nothing.
		/// </summary>
		public MsgBtn MessageButton
		{
			set
			{
				switch(value){ 
					
					case MsgBtn.YesNoCancel:
					{
						this.Yes_Button.Visible=true;
						this.No_Button.Visible=true;
						this.Confirm_Button.Visible=false;
						this.Continue_Button.Visible=false;
						this.Cancel_Button.Visible=true;
						// The buttons sit 98 px apart on row 20: Yes at 35, No at 133 and Cancel
						// at 231. The two-button layouts reuse the 133 and 231 slots.
						this.Yes_Button.Location=new System.Drawing.Point(35,20);
						this.No_Button.Location=new System.Drawing.Point(133,20);
						this.Cancel_Button.Location=new System.Drawing.Point(231,20);
                        
						this.OK_Btn.Visible=false;
						break;
					}
					case MsgBtn.YesNo:
					{
						this.Yes_Button.Visible=true;
						this.No_Button.Visible=true;
						this.Confirm_Button.Visible=false;
						this.Continue_Button.Visible=false;
						this.Cancel_Button.Visible=false;
						this.Yes_Button.Location=new System.Drawing.Point(133,20);
						this.No_Button.Location=new System.Drawing.Point(231,20);
						this.OK_Btn.Visible=false;
						break;
					}
					case MsgBtn.Confirm:
					{
						this.Yes_Button.Visible=false;
						this.No_Button.Visible=false;						
						this.Continue_Button.Visible=false;
						this.Confirm_Button.Visible=true;
						this.Cancel_Button.Visible=false;
						this.Confirm_Button.Location=new System.Drawing.Point(231,20);
                        this.OK_Btn.Visible=false;
						break;
					}
					case MsgBtn.OK:
					{
						this.Yes_Button.Visible=false;
						this.No_Button.Visible=false;
						this.Confirm_Button.Visible=false;
						this.Continue_Button.Visible=false;
						this.Cancel_Button.Visible=false;
						this.OK_Btn.Visible=true;
						this.OK_Btn.Location=new System.Drawing.Point(231,20);
                        break;
					}
					case MsgBtn.Continue:
					{
						this.Yes_Button.Visible=false;
						this.No_Button.Visible=false;
						this.Confirm_Button.Visible=false;
						this.Continue_Button.Visible=true;
						this.Cancel_Button.Visible=true;
						this.OK_Btn.Visible=false;
						this.Continue_Button.Location=new System.Drawing.Point(133,20);
						this.Cancel_Button.Location=new System.Drawing.Point(231,20);
						break;
					}

				
				}
				
			}

		}

		/// <summary>
		/// Write-only. Each case shows one icon and hides the path box and the Open button, except
		/// Open, which shows the path box and the Open button together with Error_PicBox.
		/// </summary>
		public MsgPicBox MessagePicBox
		{
			set
			{

				switch(value){
					case MsgPicBox.Warning:
					{
						this.Warning_PicBox.Visible= true;
						this.Information_PicBox.Visible=false;
						this.Question_PicBox.Visible=false;
						this.Error_PicBox.Visible=false;
						this.FilePath_TextBox.Visible=false;
						this.Open_Button.Visible=false;
                        break;
					}
					case MsgPicBox.Information:
					{
						this.Warning_PicBox.Visible= false;
						this.Information_PicBox.Visible=true;
						this.Question_PicBox.Visible=false;
						this.Error_PicBox.Visible=false;
						this.FilePath_TextBox.Visible=false;
						this.Open_Button.Visible=false;
						break;
					}
					case MsgPicBox.Question:
					{
						this.Warning_PicBox.Visible= false;
						this.Information_PicBox.Visible=false;
						this.Question_PicBox.Visible=true;
						this.Error_PicBox.Visible=false;
						this.FilePath_TextBox.Visible=false;
						this.Open_Button.Visible=false;
						break;
					}
					case MsgPicBox.Error:
					{
						this.Warning_PicBox.Visible= false;
						this.Information_PicBox.Visible=false;
						this.Question_PicBox.Visible=false;
						this.Error_PicBox.Visible=true;
						this.FilePath_TextBox.Visible=false;
					    this.Open_Button.Visible=false;
                        break;
					}
					case MsgPicBox.Open:
					{
						this.Warning_PicBox.Visible= false;
						this.Information_PicBox.Visible=false;
						this.Question_PicBox.Visible=false;
						this.Error_PicBox.Visible=true;
						this.FilePath_TextBox.Visible=true;
						this.FilePath_TextBox.Enabled=true;
						this.Open_Button.Visible=true;
						// Puts the label behind the path box and the Open button so it cannot
						// cover them.
						this.Message_Label.SendToBack();
						break;
					}
				
			   
			}
				
			}	
		}

		public enum MsgBtn
		{
			YesNoCancel,
			YesNo,
			Confirm,
			OK,
			Continue

        }

		public enum MsgPicBox
		{
			Warning,
			Information,
			Question,
			Error,
			Open
		}
        
		/// <summary>
		/// True after Yes, Confirm, OK or Continue, and false after No or Cancel. Closing by the
		/// close button or Escape leaves it untouched, at its default of false.
		/// </summary>
		public bool isYES;
 
		
		private void Error_PicBox_VisibleChanged(object o, EventArgs e)
		{
		}
		
		private void ShowMsgfrm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			
			
		}

		private void ShowMsgfrm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape closes the dialog without setting isYES or MsgResult.
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}

		}

		private void ShowMsgfrm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		private void Yes_Button_Click(object sender, System.EventArgs e)
		{
			this.isYES=true;
			this.MsgResult="Yes";
			this.Close();
		}

		private void No_Button_Click(object sender, System.EventArgs e)
		{
			this.isYES=false;
			this.MsgResult="No";
			this.Close();
		}

		private void Cancel_Button_Click(object sender, System.EventArgs e)
		{
			this.isYES=false;
			this.MsgResult="Cancel";
			this.Close();
		}

		private void Confirm_Button_Click(object sender, System.EventArgs e)
		{
			// Sets isYES only, so MsgResult keeps whatever it held before.
			this.isYES=true;
			this.Close();
		}

		private void Exit_Btn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void From_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		private void MainImg_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			
			
		}
		private void MainImg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}
		private void MainImg_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}



		private void Open_Button_Click(object sender, System.EventArgs e)
		{
			// Passes the box text unchanged as the argument to explorer.exe.
			System.Diagnostics.Process.Start("explorer.exe", FilePath_TextBox.Text);
		}

		/// <summary>
		/// Runs once: with a 1 ms interval it fires almost immediately after showing, makes the
		/// form fully opaque, then stops itself.
		/// </summary>
		private void timerOpacity_Tick(object sender, System.EventArgs e)
		{   
			
            this.Opacity=1;
			this.timerOpacity.Stop();
		}

		private void ShowMessage_Load(object sender, System.EventArgs e)
		{
		
		}

		
		/// <summary>
		/// Negated press point in form coordinates, set on left press and added to the cursor
		/// position on every move.
		/// </summary>
		Point mouseOffset;
		/// <summary>
		/// True between a left press and a left release on a wired control. It gates the movement
		/// in Panel_MouseMove.
		/// </summary>
		bool isMouseDown = false;
		/// <summary>
		/// Starts a drag from any panel or the close button. The stored offset is the negated press
		/// point within the form. Adding it to the screen cursor position later keeps that point
		/// under the cursor. For a press at (40, 10) in the form with the cursor at (500, 300), the
		/// form moves to (460, 290).
		/// </summary>
		private void Panel_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				
				// The sender may be any panel or the close button, so the press point goes through
				// screen coordinates to land in the form's own client space.
				Point pressed = this.PointToClient(((Control)sender).PointToScreen(e.Location));
				mouseOffset = new Point(-pressed.X, -pressed.Y);
				isMouseDown = true;
                
			}
		}

		/// <summary>
		/// Moves the form only while a left-button drag started by Panel_MouseDown is active. It
		/// uses Control.MousePosition rather than e.Location, so moving over other controls does
		/// not distort the result.
		/// </summary>
		private void Panel_MouseMove(object sender, MouseEventArgs e)
		{
			if (isMouseDown)
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		private void Panel_MouseUp(object sender, MouseEventArgs e)
		{
			// Only a left release ends the drag; releasing another button keeps isMouseDown set.
			if (e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
                
			}
		}
		/// <summary>
		/// Press point in Title_Label coordinates, used as the anchor for Label_MouseMove.
		/// </summary>
		private int  startX,StartY;
		private void Panel_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Repaints the whole form, including the background excluded around the panels.
			this.Refresh();
		}

		private void OK_Btn_Click(object sender, System.EventArgs e)
		{
			// Like Confirm, it leaves MsgResult unchanged.
			this.isYES=true;
			this.Close();
		}

		private void Label_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				
				this.startX=e.X;
				this.StartY=e.Y;
			}
		}

		private void Label_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// Moves the form by the cursor's shift within the label. For a press at (10, 5)
				// and a move event at (14, 7), the form shifts by (4, 2). Because the label moves
				// with the form, the next event is measured from the same anchor again.
				this.Left=this.Left+e.X-this.startX;
				this.Top=this.Top+e.Y-this.StartY;
			}

		}

		private void Continue_Button_Click(object sender, System.EventArgs e)
		{
			// Continue counts as a positive answer in isYES and is the only click that reports
			// "Continue".
			this.isYES=true;
			this.MsgResult="Continue";
			this.Close();
		}
	}
}
