/*
 * Hosts a double-buffered picture box, pic_main, that derived forms size, wire up and parent their
 * controls to, and fades the window in. When a size message arrives with WParam 0, DefWndProc dims
 * the top-level form and starts timer_start. The timer's Tick then raises that same form's opacity
 * in steps until it reaches 1, and then disables itself.
 */
using System.Windows.Forms;
using System.Reflection;
using System;
using System.Drawing;
using LORMETO.FaceManager;

namespace PDFConverter
{
	public class FormBase : Form
	{
		private const int MSG_RENDER_END = 2026;
		private const int WM_SIZE = 5;
		private const int WS_CLIPCHILDREN = 33554432;
		private const int WS_MINIMIZEBOX = 131072;
		private const int WS_MAXIMIZEBOX = 65536;
		private const int WS_SYSMENU = 524288;
		private const int CS_DBLCLKS = 8;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer_start;
		private bool _canMove;
		public bool IsLoadSkin;
		protected PictureBox pic_main;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer_start = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer_start
			// 
			this.timer_start.Tick += new System.EventHandler(this.timer_start_Tick);
			// 
			// FormBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(293, 262);
			this.Name = "FormBase";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.FormBase_Load);
			this.ResumeLayout(false);

		}

		public bool CanMove
		{
			get
			{
				return _canMove;
			}
			set
			{
				_canMove = value;
			}
		}

		/// <summary>
		/// pic_main is created here, after InitializeComponent. A derived form's own
		/// InitializeComponent runs after this base constructor, so it can already set pic_main's
		/// size and mouse events.
		/// </summary>
		public FormBase()
		{
			InitializeComponent();
			_canMove = true;
			pic_main = new PictureBox();
			pic_main.Name = "pic_main";
			SetDoubleBuffered(pic_main, true);
			Controls.Add(pic_main);
		}
		/// <summary>
		/// DoubleBuffered is protected on Control, so it is set through reflection on the runtime
		/// type with a non-public instance lookup.
		/// </summary>
		public static void SetDoubleBuffered(Control control, bool isDoubleBuffer)
		{
			//得到control类型
			Type ctlType = control.GetType();
			//得到属性
			PropertyInfo pi = ctlType
			//非公共并且是实例的属性
			.GetProperty("DoubleBuffered", BindingFlags.Instance |
			BindingFlags.NonPublic);
			//设置值
			pi.SetValue(control, isDoubleBuffer, null);
		}

		/// <summary>
		/// ThreadBusy.ThreadNum is raised once per load of any form that leaves IsLoadSkin false;
		/// nothing in this class lowers it.
		/// </summary>
		private void FormBase_Load(object sender, EventArgs e)
		{
			if (!IsLoadSkin)
			{
				ThreadBusy.ThreadNum++;
			}
		}



		/// <summary>
		/// A top-level form starts at opacity 0; an embedded form instead dims its containing
		/// top-level Form to 0.5. The message is still passed to base.DefWndProc afterwards.
		/// </summary>
		protected override void DefWndProc(ref System.Windows.Forms.Message m)
		{
			switch (m.Msg)
			{
				case WM_SIZE:
					int sizeType = m.WParam.ToInt32();
					if (sizeType == 0)
					{
						Double opacity = 0.0;
						Form form = null;
						if (!this.TopLevel)
						{
							opacity = 0.5;
							form = this.TopLevelControl as Form;
						}
						form = (form == null) ? this : form;
						form.Opacity = opacity;
						timer_start.Enabled = true;
					}
					break;
			}
			base.DefWndProc(ref m);
		}

		private void pic_main_MouseDown(object sender, MouseEventArgs e)
		{
			if (this._canMove && e.Button == MouseButtons.Left)
			{
				ApiFunction.ReleaseCapture();

				ApiFunction.SendMessage(this.TopLevelControl.Handle, WindowsMessage.WM_SYSCOMMAND, 61458, 0);
			}
		}

		/// <summary>
		/// ClassStyle is assigned, not combined, so any class styles from base.CreateParams are
		/// replaced by CS_DBLCLKS alone.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.Style |= WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_MAXIMIZEBOX | WS_SYSMENU;
				cp.ClassStyle = CS_DBLCLKS;

				return cp;
			}
		}

		/// <summary>
		/// Each tick adds 0.3 to the form DefWndProc dimmed: from 0 it goes 0.3, 0.6, 0.9, then
		/// 1.2, which Form.Opacity holds at 1, and the timer stops. From 0.5 it stops on the second
		/// tick.
		/// </summary>
		private void timer_start_Tick(object sender, System.EventArgs e)
		{
			Form form = null;
			if (!this.TopLevel)
			{
				form = this.TopLevelControl as Form;
			}
			form = (form == null) ? this : form;
			form.Opacity += 0.3;

			if (form.Opacity >= 1)
			{
				(sender as Timer).Enabled = false;
			}
		}
	}
}
