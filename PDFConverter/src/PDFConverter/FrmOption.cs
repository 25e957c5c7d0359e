/*
 * Runs a borderless options dialog for the output settings of the files in a list view. The
 * two-argument constructor records the output type and the list. Load then shows only the controls
 * whose Tag matches that type and fills them from one PDFFile: the first selected entry, or the
 * first entry if nothing is selected. OK reads the visible controls and writes the values back to
 * every selected entry, or to every entry when nothing is selected, then closes. Default only
 * resets the controls, and Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORMETO.FaceManager;
using PDFConverter.CustContrls;
using System.Xml.Linq;

namespace PDFConverter
{
    public partial class FrmOption : FormBase
    {
        #region VarDeclare

        /// <summary>
        /// Compared against FileTypes.IMAGE, HTML and EPUB to decide which Tag group ("img",
        /// "html", "epub") is loaded, saved and reset.
        /// </summary>
        OutPutFileType outputType;
        /// <summary>
        /// The list being edited; its indexer returns the PDFFile behind a row, and OK changes
        /// those objects directly.
        /// </summary>
        LORMETOListView lvShow;
        /// <summary>
        /// True between a press and a release on pic_main, so MouseMove drags the form only while
        /// the button is held.
        /// </summary>
        bool mouseIsDown;
        Point mouseDown;
        int startX;
        int StartY;
        /// <summary>
        /// The on/off state of rabHtmlImage, seeded by Initialization from IsIgnoreImages and
        /// flipped by each click on that button.
        /// </summary>
        bool isChecked;
        bool isOne = false;

        #endregion

        /// <summary>
        /// InitializeComponent must run first so the controls exist before SetControlParent moves
        /// them into pic_main and FaceOption styles the form.
        /// </summary>
        public FrmOption()
        {
            InitializeComponent();
            SetControlParent();
            FaceOption.LoadFaceForControl(this);
            // The window icon is taken from the running executable via ConvertDLL.ExtractIcon,
            // replacing the one loaded from resources in InitializeComponent.
            this.Icon = System.Drawing.Icon.FromHandle(ConvertDLL.ExtractIcon(0, Application.ExecutablePath, 0));
        }

        /// <summary>
        /// Initialization, btnOk_Click and btnDefault_Click search only pic_main.Controls, so any
        /// control not reparented here would never be shown, loaded or saved.
        /// </summary>
        void SetControlParent()
        {
            labTitle.Parent = pic_main;
            rabBmpImg.Parent = pic_main;
            rabJpgImg.Parent = pic_main;
            rabPngImg.Parent = pic_main;
            rabTiffImg.Parent = pic_main;
            rabHtmlImage.Parent = pic_main;
            labHtmlColor.Parent = pic_main;
            panHtmlColor.Parent = pic_main;
            rabEpubType1.Parent = pic_main;
            rabEpubType2.Parent = pic_main;
            ckbIgnoreImg.Parent = pic_main;
            ckbIgnoreLink.Parent = pic_main;
            btnOk.Parent = pic_main;
            btnDefault.Parent = pic_main;
            btnCancel.Parent = pic_main;
        }

        /// <summary>
        /// outputType picks which group of controls is shown. lvShow is the list whose PDFFile
        /// entries are edited in place when OK is pressed.
        /// </summary>
        public FrmOption(OutPutFileType outputType, LORMETOListView lvShow)
            : this()
        {
            // No control is read here; the fields are consumed when Load fires and runs
            // Initialization.
            this.outputType = outputType;
            this.lvShow = lvShow;
        }

        private void FrmOption_Load(object sender, EventArgs e)
        {
            Initialization();
        }

        //初始化
        void Initialization()
        {
            //取选中数组的第一个
            PDFFile file = lvShow.SelectedItems.Count > 0 ? lvShow[lvShow.SelectedIndices[0]] : lvShow[0];
            // Controls with a null Tag (the title and the three buttons) are skipped by every
            // branch, so they stay visible whatever the output type.
            if (this.outputType == FileTypes.IMAGE)
            {
                foreach (Control item in pic_main.Controls)
                {
                    if (item.Tag != null)
                    {
                        if (item.Tag.ToString() == "img")
                        {
                            item.Visible = true;
                            // A radio button is checked when its Text equals the file's extension
                            // name, so the captions must match extensionName values exactly.
                            if (item.Text == file.OpType.extensionName)
                            {
                                ((NewRadioButton)item).Checked = true;
                            }
                        }
                        else
                        {
                            // Any tagged control outside the current group is hidden. This also
                            // hides it from OK, which reads only visible controls.
                            item.Visible = false;
                        }
                    }
                }
            }
            else if (this.outputType == FileTypes.HTML)
            {
                foreach (Control item in pic_main.Controls)
                {
                    if (item.Tag != null)
                    {
                        if (item.Tag.ToString() == "html")
                        {
                            item.Visible = true;
                            if (item is Panel)
                            {
                                // Color.FromArgb(int) reads the stored 0xRRGGBB value with alpha
                                // 0, which would be fully transparent. Re-wrapping it with alpha
                                // 255 makes it opaque, so 0x123456 becomes A=255, R=0x12, G=0x34,
                                // B=0x56.
                                item.BackColor = Color.FromArgb(255, Color.FromArgb(file.BackgroundColor));
                            }
                            else if (item is NewRadioButton)
                            {
                                // The value is kept in the field as well as on the button, because
                                // rabHtmlImage_Click toggles from the field rather than from
                                // Checked.
                                isChecked = file.IsIgnoreImages != 0;
                                ((NewRadioButton)item).Checked = isChecked;
                            }
                        }
                        else
                        {
                            item.Visible = false;
                        }
                    }
                }
            }
            else if (this.outputType == FileTypes.EPUB)
            {
                foreach (Control item in pic_main.Controls)
                {
                    if (item.Tag != null)
                    {
                        if (item.Tag.ToString() == "epub")
                        {
                            item.Visible = true;
                            // Matches EpubType against the last character of the control name.
                            // EpubType 1 gives "1" and checks rabEpubType1; 2 gives "2" and checks
                            // rabEpubType2. Any other value checks neither button.
                            if (item is NewRadioButton && (file.EpubType + "") == item.Name.Substring(item.Name.Length - 1))
                            {
                                ((NewRadioButton)item).Checked = true;
                            }
                            else if (item is NewCheckButton)
                            {
                                if (item.Name == "ckbIgnoreImg")
                                {
                                    ((NewCheckButton)item).Checked = file.IsIgnoreImages != 0;
                                }
                                else if (item.Name == "ckbIgnoreLink")
                                {
                                    ((NewCheckButton)item).Checked = file.IsIgnoreHyperlinks != 0;
                                }

                                // The two check buttons apply only to type 1. This mirrors
                                // rabEpubType1_CheckedChanged, which enables them only while
                                // rabEpubType1 is checked.
                                if (file.EpubType != 1)
                                {
                                    ((NewCheckButton)item).Enabled = false;
                                }
                            }
                        }
                        else
                        {
                            item.Visible = false;
                        }
                    }
                }
            }
        }

        private void pic_main_MouseDown(object sender, MouseEventArgs e)
        {
            mouseIsDown = true;
            mouseDown = new Point(e.X, e.Y);
        }

        private void pic_main_MouseUp(object sender, MouseEventArgs e)
        {
            mouseIsDown = false;
        }

        private void pic_main_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseIsDown)
            {
                // e is relative to pic_main, which moves with the form, so the pointer keeps the
                // same offset from the press point. Pressing at (10,10) and moving to (15,12)
                // shifts the form by (+5,+2).
                this.Location = new Point(e.X - mouseDown.X + this.Location.X, e.Y - mouseDown.Y + this.Location.Y);
            }
        }

        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // The title label drag checks the button state on each event instead of a stored flag,
            // so it needs no MouseUp handler.
            if (e.Button == MouseButtons.Left)
            {
                startX = e.X;
                StartY = e.Y;
            }
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same offset rule as the pic_main drag, measured from the point where the left
                // button went down on the label.
                this.Left = this.Left + (e.X - startX);
                this.Top = this.Top + (e.Y - StartY);
            }
        }

        #region Button

        //ok
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.outputType == FileTypes.IMAGE)
            {
                foreach (Control control in pic_main.Controls)
                {
                    // Only visible "img" controls are considered, and the loop stops after the
                    // first checked radio button.
                    if (control.Tag != null && control.Tag.ToString() == "img" && control.Visible)
                    {

                        NewRadioButton radioButton = control as NewRadioButton;
                        if (radioButton != null && radioButton.Checked)
                        {
                            if (lvShow.SelectedItems.Count > 0)
                            {
                                for (int i = 0; i < lvShow.SelectedItems.Count; i++)
                                {
                                    // Both the PDFFile and the text of column 5 of the row are
                                    // updated, so the list shows the new extension without being
                                    // rebuilt.
                                    lvShow[lvShow.SelectedIndices[i]].OpType.extensionName = control.Text;
                                    lvShow.Items[lvShow.SelectedIndices[i]].SubItems[5].Text = control.Text;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < lvShow.Items.Count; i++)
                                {
                                    lvShow[i].OpType.extensionName = control.Text;
                                    lvShow.Items[i].SubItems[5].Text = control.Text;
                                }
                            }

                            break;
                        }
                    }
                }
            }
            else if (this.outputType == FileTypes.HTML)
            {
                // Stays 0 (black) if no visible html Panel is found.
                int backgroundColor = 0;
                int isIgnoreImages = 0;

                foreach (Control control in pic_main.Controls)
                {
                    if (control.Tag != null && control.Tag.ToString() == "html" && control.Visible)
                    {
                        if (control is Panel)
                        {
                            Color col = control.BackColor;
                            // The panel colour is packed as 0xRRGGBB, red in the high byte.
                            // Example: R=0x12, G=0x34, B=0x56 gives 0x123456. Initialization reads
                            // it back in the same byte order.
                            backgroundColor = col.R << 16;
                            backgroundColor += control.BackColor.G << 8;
                            backgroundColor += control.BackColor.B;
                        }
                        else if (control is NewRadioButton)
                        {
                            NewRadioButton radioButton = control as NewRadioButton;
                            // Read from Checked, which rabHtmlImage_Click keeps in step with
                            // isChecked.
                            isIgnoreImages = radioButton.Checked ? 1 : 0;
                        }
                    }
                }

                // With a selection, only the selected entries change; with none, every entry in
                // the list receives the same values.
                if (lvShow.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < lvShow.SelectedItems.Count; i++)
                    {
                        lvShow[lvShow.SelectedIndices[i]].IsIgnoreImages = isIgnoreImages;
                        lvShow[lvShow.SelectedIndices[i]].BackgroundColor = backgroundColor;
                    }
                }
                else
                {
                    for (int i = 0; i < lvShow.Items.Count; i++)
                    {
                        lvShow[i].IsIgnoreImages = isIgnoreImages;
                        lvShow[i].BackgroundColor = backgroundColor;
                    }
                }
            }
            else if (this.outputType == FileTypes.EPUB)
            {
                // These starting values are what each entry receives when the matching control is
                // not visible. They equal the state btnDefault_Click sets: type 1, images kept,
                // links ignored.
                int epubType = 1;
                int isIgnoreImages = 0;
                int isIgnoreHyperlinks = 1;

                foreach (Control control in pic_main.Controls)
                {
                    if (control.Tag != null && control.Tag.ToString() == "epub" && control.Visible)
                    {
                        // Only rabEpubType1 is read. Any state where it is unchecked is saved as
                        // type 2.
                        if (control is NewRadioButton && control.Name == "rabEpubType1")
                        {
                            NewRadioButton radioButton = control as NewRadioButton;
                            epubType = radioButton.Checked ? 1 : 2;
                        }
                        else if (control is NewCheckButton)
                        {
                            // A disabled check button is still visible, so its Checked value is
                            // saved even when type 2 is chosen.
                            NewCheckButton checkButton = control as NewCheckButton;
                            if (control.Name == "ckbIgnoreImg")
                            {
                                isIgnoreImages = checkButton.Checked ? 1 : 0;
                            }
                            else if (control.Name == "ckbIgnoreLink")
                            {
                                isIgnoreHyperlinks = checkButton.Checked ? 1 : 0;
                            }
                        }
                    }
                }

                if (lvShow.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < lvShow.SelectedItems.Count; i++)
                    {
                        lvShow[lvShow.SelectedIndices[i]].EpubType = epubType;
                        lvShow[lvShow.SelectedIndices[i]].IsIgnoreImages = isIgnoreImages;
                        lvShow[lvShow.SelectedIndices[i]].IsIgnoreHyperlinks = isIgnoreHyperlinks;
                    }
                }
                else
                {
                    for (int i = 0; i < lvShow.Items.Count; i++)
                    {
                        lvShow[i].EpubType = epubType;
                        lvShow[i].IsIgnoreImages = isIgnoreImages;
                        lvShow[i].IsIgnoreHyperlinks = isIgnoreHyperlinks;
                    }
                }
            }

            // The dialog closes only after the list entries have been changed in place.
            this.Close();
        }

        //默认
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Only the controls change here. Nothing reaches the list unless OK is pressed
            // afterwards.
            if (this.outputType == FileTypes.IMAGE)
            {
                foreach (Control control in pic_main.Controls)
                {
                    // The "img" control whose Text is "jpg" becomes checked. If no caption equals
                    // "jpg", no radio button changes.
                    if (control.Tag != null && control.Tag.ToString() == "img" && control.Text == "jpg")
                    {

                        NewRadioButton radioButton = control as NewRadioButton;
                        radioButton.Checked = true;
                        break;
                    }
                }
            }
            else if (this.outputType == FileTypes.HTML)
            {
                foreach (Control control in pic_main.Controls)
                {
                    if (control.Tag != null && control.Tag.ToString() == "html")
                    {
                        if (control is Panel)
                        {
                            // The default background is White, which OK saves as 0xFFFFFF.
                            control.BackColor = Color.White;
                        }
                        else if (control is NewRadioButton)
                        {
                            NewRadioButton radioButton = control as NewRadioButton;
                            radioButton.Checked = false;
                        }
                    }
                }
            }
            else if (this.outputType == FileTypes.EPUB)
            {
                foreach (Control control in pic_main.Controls)
                {
                    if (control.Tag != null && control.Tag.ToString() == "epub")
                    {
                        if (control is NewRadioButton && control.Name == "rabEpubType1")
                        {
                            NewRadioButton radioButton = control as NewRadioButton;
                            radioButton.Checked = true;
                        }
                        else if (control is NewCheckButton)
                        {
                            NewCheckButton checkButton = control as NewCheckButton;
                            // This sets ckbIgnoreImg to false and ckbIgnoreLink to true, matching
                            // the starting values in btnOk_Click.
                            checkButton.Checked = control.Name != "ckbIgnoreImg";
                        }
                    }
                }
            }
        }

        private void panHtmlColor_MouseClick(object sender, MouseEventArgs e)
        {
            // The dialog opens on the panel's current colour. Cancelling it leaves the panel
            // unchanged, and the colour is stored only when OK packs it.
            colorDialog1.Color = panHtmlColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                panHtmlColor.BackColor = colorDialog1.Color;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching lvShow, so any changes made in the dialog are discarded.
            this.Close();
        }

        private void rabHtmlImage_Click(object sender, EventArgs e)
        {
            NewRadioButton radioButton = sender as NewRadioButton;
            // Every click, the first included (isOne starts false), toggles the state loaded from
            // the file. This lets the single radio button act as an on/off switch, which a plain
            // radio button cannot do.
            if (isOne)
            {
                radioButton.Checked = isChecked;
                isOne = false;
            }
            else
            {
                // Flips the field and applies it in one step. Clicking an already checked button
                // therefore unchecks it, and the next click checks it again.
                radioButton.Checked = isChecked = !isChecked;
            }
        }

        private void rabEpubType1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs whenever either EPUB radio button changes, because they share a group.
            // Selecting type 2 disables both check buttons, and selecting type 1 enables them
            // again.
            this.ckbIgnoreImg.Enabled = this.ckbIgnoreLink.Enabled = rabEpubType1.Checked;
        }
        #endregion


    }
}
