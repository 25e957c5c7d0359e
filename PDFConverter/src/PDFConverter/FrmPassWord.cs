/*
 * Shows a borderless dialog that asks for the password of one PDFFile and checks it with
 * ConvertDLL.CheckEncryption. It must be opened through ShowDialog(PDFFile), which stores the file
 * and adds its name to the prompt. The OK button then checks the typed password. If the password
 * is accepted, it is saved on the file and the dialog closes with DialogResult.OK; otherwise an
 * error is shown and the dialog stays open. Dragging pic_main or the title label moves the window,
 * since the form has no title bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDFConverter
{
    /// <summary>
    /// FrmPassWord 的摘要说明。
    /// </summary>
    public class FrmPassWord : FormBase
    {
        private System.Windows.Forms.Label labShow;
        private PDFConverter.CustContrls.LORMETOButton btnOk;
        private PDFConverter.CustContrls.LORMETOButton btnCancel;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label labTitle;

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPassWord));
            this.labShow = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.btnCancel = new PDFConverter.CustContrls.LORMETOButton();
            this.btnOk = new PDFConverter.CustContrls.LORMETOButton();

            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.SuspendLayout();

            this.pic_main.Size = new Size(37, 141);
            this.pic_main.MouseDown += new MouseEventHandler(picMain_MouseDown);
            this.pic_main.MouseMove += new MouseEventHandler(picMain_MouseMove);
            this.pic_main.MouseUp += new MouseEventHandler(picMain_MouseUp);

            this.labShow.AutoSize = true;
            this.labShow.BackColor = Color.Transparent;
            this.labShow.Location = new System.Drawing.Point(199, 77);
            this.labShow.Name = "labShow";
            this.labShow.Size = new System.Drawing.Size(41, 12);
            this.labShow.TabIndex = 1;
            this.labShow.Text = "label1";

            this.txtPassword.Location = new System.Drawing.Point(201, 120);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(100, 21);
            this.txtPassword.TabIndex = 3;

            this.labTitle.AutoSize = true;
            this.labTitle.Location = new Point(63, 28);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new Size(41, 12);
            this.labTitle.TabIndex = 61;
            this.labTitle.Text = "label1";
            this.labTitle.MouseDown += new MouseEventHandler(Label_MouseDown);
            this.labTitle.MouseMove += new MouseEventHandler(Label_MouseMove);

            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Location = new Point(340, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(83, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new EventHandler(btnCancel_Click);

            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.Location = new Point(201, 193);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(83, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Click += new EventHandler(btnOk_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(549, 268);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labShow);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPassWord";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Evretix PDF Converter";

            this.Controls.SetChildIndex(this.labShow, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.labTitle, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.pic_main, 0);

            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public FrmPassWord()
        {
            InitializeComponent();
            //设置控件父容器
            SetControlParent();
            LORMETO.FaceManager.FaceOption.LoadFaceForControl(this);
            // Replaces the icon loaded from resources in InitializeComponent with icon index 0 of
            // the running executable.
            this.Icon = System.Drawing.Icon.FromHandle(ConvertDLL.ExtractIcon(0, Application.ExecutablePath, 0));

        }

        #region 设置控件父容器
        /// <summary>
        /// 设置控件父容器
        /// </summary>
        private void SetControlParent()
        {
            // Making pic_main the parent means the Transparent back colours of the label and
            // buttons show pic_main rather than the form; labTitle is not moved and stays on the
            // form.
            this.labShow.Parent = pic_main;
            this.btnOk.Parent = pic_main;
            this.btnCancel.Parent = pic_main;
            this.txtPassword.Parent = pic_main;
        }
        #endregion

        #region 取消按钮

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 鼠标事件

        private bool mouseIsDown = false;
        private Point mouseDown;

        private void picMain_MouseDown(object sender, MouseEventArgs e)
        {
            mouseIsDown = true;
            // Records the press point in pic_main coordinates, and moves are measured from this
            // point.
            mouseDown = new Point(e.X, e.Y);
        }

        private void picMain_MouseUp(object sender, MouseEventArgs e)
        {
            mouseIsDown = false;
        }

        private void picMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseIsDown)
            {
                // The window moves by the pointer's offset from the press point. Example: a press
                // at (10,10) and a move to (15,12) shift the form 5 right and 2 down. Since the
                // form follows the pointer, the pointer is back at about (10,10) within pic_main
                // and the drag continues.
                this.Location = new Point(e.X - mouseDown.X + this.Location.X, e.Y - mouseDown.Y + this.Location.Y);
            }
        }

        private int startX;
        private int StartY;
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startX = e.X;
                StartY = e.Y;
            }
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            // Uses the button state of the move event instead of a flag, so dragging works while
            // the left button is held; startX and StartY keep the point of the last left press.
            if (e.Button == MouseButtons.Left)
            {
                this.Left += e.X - startX;
                this.Top += e.Y - StartY;
            }
        }
        #endregion

        #region 按钮确定
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            string message = string.Empty;
            string pwd = txtPassword.Text;
            if (!string.IsNullOrEmpty(pwd))
            {
                // file is null unless the dialog was opened through ShowDialog(PDFFile), which
                // sets it.
                int result = ConvertDLL.CheckEncryption(file.FilePath, "", pwd);
                // Any result other than 0 or 4 means the password could not be checked, and the
                // dialog stays open.
                switch (result)
                { 
                    //密码正确
                    case 0:
                        file.UserPassword = pwd;
                        break;
                    //密码错误
                    case 4:
                        message = "\r\n\r\nPassword error!";
                        break;
                    default:
                        message = "\r\n\r\nThe password can't be checked!";
                        break;
                }
            }
            else 
            {
                message = "\r\n\r\nPassword can't be empty!";
            }
            // An empty message means the password was accepted; setting DialogResult on a modal
            // form closes it and makes that value the result of ShowDialog.
            if (string.IsNullOrEmpty(message))
            {
                DialogResult = DialogResult.OK;
            }
            else 
            {
                MsgBox.Show("", message, ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
            }
        }

        private PDFFile     file;
        public DialogResult ShowDialog(PDFFile pf) 
        {
            this.file = pf;
            // Appends to the current text, so each call adds another file name to the prompt.
            labShow.Text += "\r   [" + pf.FileName + ".pdf]";
            return this.ShowDialog();
        }
        #endregion

    }
}
