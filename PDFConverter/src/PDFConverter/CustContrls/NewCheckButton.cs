/*
 * Draws a CheckBox with its own bitmaps: one set of four images for the checked state and one for
 * the unchecked state, each covering normal, hover, pressed and disabled. The mouse overrides only
 * record whether the pointer is over the control and whether a button is held down. OnPaint lets
 * the base draw first and then draws, at the left edge, the bitmap chosen from Checked, Enabled
 * and those two flags. The public Bitmap properties read and write the fields of two BtnBmp
 * structs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PDFConverter.CustContrls
{
    public class NewCheckButton : System.Windows.Forms.CheckBox
    {
        private bool IsDown = false;

        private bool IsEnter = false;
        public Bitmap YesBtnNormal
        {
            get { return YesBtn.Normal; }
            // YesBtn is a field, so this assigns into the stored struct itself; if YesBtn became a
            // property, the assignment would target a copy and would not compile.
            set { YesBtn.Normal = value; }
        }

        public Bitmap YesBtnMouseOn
        {
            get { return YesBtn.MouseOn; }
            set { YesBtn.MouseOn = value; }
        }

        public Bitmap YesBtnMouseDown
        {
            get { return YesBtn.MouseDown; }
            set { YesBtn.MouseDown = value; }
        }

        public Bitmap YesBtnDisabled
        {
            get { return YesBtn.Disabled; }
            set { YesBtn.Disabled = value; }
        }

        public Bitmap NoBtnNormal
        {
            get { return NoBtn.Normal; }
            set { NoBtn.Normal = value; }
        }

        public Bitmap NoBtnMouseOn
        {
            get { return NoBtn.MouseOn; }
            set { NoBtn.MouseOn = value; }
        }

        public Bitmap NoBtnMouseDown
        {
            get { return NoBtn.MouseDown; }
            set { NoBtn.MouseDown = value; }
        }

        public Bitmap NoBtnDisabled
        {
            get { return NoBtn.Disabled; }
            set { NoBtn.Disabled = value; }
        }

        private BtnBmp YesBtn = new BtnBmp();
        private BtnBmp NoBtn = new BtnBmp();
        /// <summary>
        /// A mutable struct of four bitmap slots; a null slot leaves that state without an overlay
        /// image.
        /// </summary>
        public struct BtnBmp
        {
            public Bitmap Normal;
            public Bitmap MouseDown;
            public Bitmap MouseOn;
            public Bitmap Disabled;
        };

        public NewCheckButton()
        {
            InitializeComponent();
            // The flat style is set after InitializeComponent, so it applies to controls created
            // with this constructor.
            this.FlatStyle = FlatStyle.Flat;
        }

        public NewCheckButton(System.ComponentModel.IContainer container)
        {
            ///
            /// Windows.Forms Class Composition Designer support requires this constructor.
            ///
            container.Add(this);
            InitializeComponent();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The flag is read only in OnPaint, so it changes the image at the next paint.
            IsEnter = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsEnter = false;

        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            IsDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            IsDown = false;

        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Graphics g = pevent.Graphics;
            Point loc;
            // The vertical position comes from the unchecked normal bitmap even when a checked
            // bitmap is drawn. Example: Height 24 and a 13-pixel bitmap give (24-13)/2+1 = 5+1 = 6
            // with integer division; without that bitmap, y is 5.
            if (NoBtn.Normal != null)
            {
                loc = new Point(0, (this.Height - NoBtn.Normal.Height) / 2 + 1);
            }
            else
            {
                loc = new Point(0, 5);

            }

            Bitmap bmp = null;
            // Disabled takes precedence over the mouse state, and the pressed image is used only
            // while the pointer is also inside, so a button held down after leaving shows the
            // normal image.
            if (!Checked)
            {
                if (Enabled)
                {
                    if (IsEnter)
                    {
                        if (IsDown)
                        {
                            bmp = NoBtn.MouseDown;
                        }
                        else
                        {
                            bmp = NoBtn.MouseOn;
                        }
                    }
                    else
                    {
                        bmp = NoBtn.Normal;
                    }
                }
                else
                {
                    bmp = NoBtn.Disabled;
                }
            }
            else
            {
                if (Enabled)
                {
                    if (IsEnter)
                    {
                        if (IsDown)
                        {
                            bmp = YesBtn.MouseDown;
                        }
                        else
                        {
                            bmp = YesBtn.MouseOn;
                        }
                    }
                    else
                    {
                        bmp = YesBtn.Normal;
                    }
                }
                else
                {
                    bmp = YesBtn.Disabled;
                }
            }
            // A null slot draws nothing, leaving only what base.OnPaint drew.
            if (bmp != null)
            {
                g.DrawImage(bmp, loc);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
        private System.ComponentModel.IContainer components;
    }
}
