/*
 * Shows PDFFile records in an owner-drawn details list and keeps a parallel List<PDFFile> whose
 * positions must match the rows, because the draw handlers look up each row's file by its item
 * index to pick the lock or status icon. AddFiles appends to both the list and the rows, while
 * RemoveAt and RemoveAll change only the file list, so the caller removes the ListViewItems
 * itself. A shared flag records whether 17 pixels have been taken from the last column once the
 * rows pass ItemCount, and the add and remove calls trade those pixels back and forth. Each header
 * draw also moves and sizes an optional panel over the empty strip right of the last column, and
 * one truncating helper writes all the text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using PDFConverter.Properties;

namespace PDFConverter.CustContrls
{
    public class LORMETOListView : ListView
    {
        private IContainer components;
        /// <summary>
        /// Parallel to Items: entry i holds the file shown in row i, and the draw handlers read it
        /// through the indexer with the row's ItemIndex.
        /// </summary>
        private List<PDFFile> lstFile = new List<PDFFile>();
        /// <summary>
        /// True while the last column is 17 pixels narrower than set; AddFiles sets it, and
        /// RemoveAt or RemoveAll clear it after giving the width back.
        /// </summary>
        private bool isAddWidth = false;
        private Image columnsHeaderBackImg = null;
        /// <summary>
        /// Placed by OnDrawColumnHeader in the parent's coordinates, since its position is built
        /// from this control's Location.
        /// </summary>
        public LORMETOListViewPan panListViewHeader; //表头Panel
        private Color panListViewHeaderBackColor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public Color ColumnsHeaderBackColor = Color.Red;
        private Color selectedColor = Color.Blue;
        /// <summary>
        /// Rows the list may hold before the last column is narrowed; read through ItemCount.
        /// </summary>
        private int itemCount = 17;

        public LORMETOListView()
        {
            InitializeComponent();

            // OwnerDraw hands all painting to the header, item and sub-item overrides below;
            // double buffering limits flicker from the Refresh calls made on mouse move.
            this.OwnerDraw = true;
            this.DoubleBuffered = true;
        }

        public void AddFiles(PDFFile[] files)
        {
            if (files != null)
            {
                // Every entry of the array, null ones included, goes into lstFile before the rows
                // are built.
                lstFile.AddRange(files);
                ListViewItem[] items = new ListViewItem[files.Length];
                for (int index = 0; index < files.Length; index++)
                {
                    PDFFile file = files[index];
                    if (file != null)
                    {
                        // Size shows in MB from 1024 up and in KB below, with two decimals from
                        // the F format: 2048 gives "2.00 MB" and 512 gives "512.00 KB".
                        string size = files[index].Size >= 1024 ? string.Format("{0:F}", files[index].Size / 1024) + " MB" : string.Format("{0:F}", files[index].Size) + " KB";
                        // The first text is a 1-based row number continuing after the existing
                        // rows: with 3 rows present, the second new file gets 3 + 1 + 1 = 5.
                        string[] subItemTexts = new string[] {
							(this.Items.Count + 1 + index).ToString(),
							files[index].FileName,
							size,
							files[index].Pages.ToString(),
							files[index].SelectedPage,
							files[index].OpType.extensionName,
							""
						};
                        items[index] = new ListViewItem(subItemTexts);
                    }
                }
                this.Items.AddRange(items);
                // Once the row count passes ItemCount, the last column loses 17 pixels. isAddWidth
                // stops this from happening twice until RemoveAt or RemoveAll give the pixels
                // back. With the default ItemCount of 17, the 18th row triggers it.
                if (this.Items.Count > ItemCount && !isAddWidth)
                {
                    this.Columns[this.Columns.Count - 1].Width -= 17;
                    isAddWidth = true;
                }
            }
        }

        /// <summary>
        /// Removes only from lstFile and leaves the ListViewItem alone. The width check reads
        /// Items.Count at the moment of the call, before the caller removes the row, and gives the
        /// pixels back once the rows left fit within ItemCount.
        /// </summary>
        public void RemoveAt(int index)
        {
            this.lstFile.RemoveAt(index);

            if (this.Items.Count <= ItemCount + 1 && isAddWidth)
            {

                this.Columns[this.Columns.Count - 1].Width += 17;
                isAddWidth = false;
            }

        }

        public void RemoveAll()
        {
            // Only the file list is emptied; the caller must clear Items as well, or the draw
            // handlers index past the end of lstFile.
            lstFile.RemoveRange(0, lstFile.Count);
            // Unlike RemoveAt, no row count is checked here: the 17 pixels come back whenever they
            // had been taken.
            if (isAddWidth)
            {
                this.Columns[this.Columns.Count - 1].Width += 17;
                isAddWidth = false;
            }


        }

        public PDFFile GetFileByIndex(int index)
        {
            return this.lstFile[index];
        }

        public PDFFile this[int index]
        {
            get
            {
                return this.lstFile[index];
            }
        }

        public void StartConvert(string path)
        {

        }

        public Image ColumnsHeaderBackImg
        {
            get
            {
                return this.columnsHeaderBackImg;
            }
            set
            {
                this.columnsHeaderBackImg = value;
            }
        }

        public Color SelectedColor
        {
            get
            {
                return this.selectedColor;
            }
            set
            {
                this.selectedColor = value;
            }
        }

        public int ItemCount
        {
            get
            {
                return this.itemCount;
            }
            set
            {
                this.itemCount = value;
            }
        }

        public Color PanListViewHeaderBackColor
        {
            get
            {
                return this.panListViewHeaderBackColor;
            }
            set
            {
                this.panListViewHeaderBackColor = value;
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            if (this.panListViewHeader != null)
            {
                this.panListViewHeader.BackColor = this.PanListViewHeaderBackColor;
                int widths = 0;
                foreach (ColumnHeader  ch in this.Columns)
                {
                    widths += ch.Width;
                }

                // Example: columns totalling 400 in a control 500 wide at (10, 20) put the panel
                // at (412, 22) with width 500 - 400 - 4 = 96.
                int x = widths + this.Location.X + 2;
                int y = this.Location.Y + 2;
                int w = this.Width - widths - 4;
                if (w <= 0) w = 0;
                int h = e.Bounds.Height;

                if (this.Items.Count > 0)
                {
                    // The header counts as one extra row here. With 20-pixel rows and 9 items the
                    // total is 200, so at a Height of 200 or less the panel narrows by 17, down to 0.
                    int rowsHeight = this.Items[0].Bounds.Height * (this.Items.Count + 1);
                    if (rowsHeight >= this.Height)
                        w = Math.Max(0, w - 17);
                }
                this.panListViewHeader.Width = w;
                this.panListViewHeader.Height = h;

                this.panListViewHeader.Location = new Point(x, y);
                // This runs on every column header draw, so the panel is placed again once per
                // column each time the header paints.
                this.panListViewHeader.Refresh();
            }


            // A set image is stretched from its full size into the header cell; without one the
            // cell is filled with ColumnsHeaderBackColor.
            if (this.ColumnsHeaderBackImg != null)
            {
                e.Graphics.DrawImage(this.ColumnsHeaderBackImg, e.Bounds, new Rectangle(0, 0, this.ColumnsHeaderBackImg.Width, this.ColumnsHeaderBackImg.Height), GraphicsUnit.Pixel);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(ColumnsHeaderBackColor))
                    e.Graphics.FillRectangle(brush, e.Bounds);
            }

            try
            {
                // Draws a one-pixel divider on the cell's right edge in two halves with opposite
                // gradients; any exception from the brushes or drawing is swallowed so the header
                // text still gets drawn.
                using (System.Drawing.Drawing2D.LinearGradientBrush pBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.FromArgb(44, 105, 140), Color.FromArgb(30, 135, 174), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                using (System.Drawing.Drawing2D.LinearGradientBrush pBrush2 = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.FromArgb(30, 135, 174), Color.FromArgb(44, 105, 140), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                using (Pen pen = new Pen(pBrush), pen2 = new Pen(pBrush2))
                {
                    e.Graphics.DrawLine(pen, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, (e.Bounds.Bottom - 1) / 2);
                    e.Graphics.DrawLine(pen2, e.Bounds.Right - 1, (e.Bounds.Bottom - 1) / 2, e.Bounds.Right - 1, e.Bounds.Bottom - 1);
                }
            }
            catch { }


            using (SolidBrush brush = new SolidBrush(this.ForeColor))
                this.PrintString(e.Graphics, brush, e.Header.Text, e.Bounds, e.Font);
            // The base call raises the DrawColumnHeader event after this painting, so a handler
            // draws on top of it.
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // The selection fill goes first so the icon and text are drawn over it.
            if (e.Item.Selected)
            {
                using (SolidBrush brush = new SolidBrush(this.SelectedColor))
                    e.Graphics.FillRectangle(brush, e.Bounds);
            }
            // Files without a password get the PDF icon; protected ones get suo2 when UserPassword
            // is set and suo1 when it is null.
            Image im = !this[e.ItemIndex].HasPassword ? PDFConverter.Properties.Resources.PDF : this[e.ItemIndex].UserPassword != null ? PDFConverter.Properties.Resources.suo2 : PDFConverter.Properties.Resources.suo1;
            // The icon's X is fixed at 5 instead of taken from e.Bounds, and the text rectangle
            // starts right after its 16-pixel width.
            Rectangle r = new Rectangle(new Point(5, e.Bounds.Y + 2), new Size(16, 16));
            e.Graphics.DrawImage(im, r);
            Rectangle R1 = new Rectangle(e.Bounds.X + r.X + r.Width, e.Bounds.Y, e.Bounds.Width - r.Width - r.X, e.Bounds.Height);
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
                PrintString(e.Graphics, brush, e.Item.Text, R1, this.Font);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            // Column 0 holds the row number, already painted with its icon by OnDrawItem, so it is
            // skipped here.
            if (e.ColumnIndex == 0)
            {
                return;
            }

            if (e.ColumnIndex == (int)subItemFlag.Status)
            {
                Image im = null;
                // The file's State picks a 15 by 15 icon drawn at the cell's left, and the cell
                // text follows it.
                switch (this[e.ItemIndex].State)
                {
                    case FileConvertState.WAITING:
                        im = PDFConverter.Properties.Resources.wait_elvoRix;
                        break;
                    case FileConvertState.CONVERTING:
                        im = PDFConverter.Properties.Resources.convert_elvoRix;
                        break;
                    case FileConvertState.SUCCESS:
                        im = PDFConverter.Properties.Resources.sucessful_elvoRix;
                        break;
                    case FileConvertState.FAILED:
                        im = PDFConverter.Properties.Resources.error_elvoRix;
                        break;
                }
                Rectangle r = new Rectangle(new Point(e.Bounds.X + 1, e.Bounds.Y + 1), new Size(15, 15));
                e.Graphics.DrawImage(im, r);
                Rectangle R1 = new Rectangle(r.X + r.Width, e.Bounds.Y, e.Bounds.Width - r.Width, e.Bounds.Height);
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    PrintString(e.Graphics, brush, e.SubItem.Text, R1, this.Font);
                return;
            }


            using (SolidBrush brush = new SolidBrush(this.ForeColor))
                PrintString(e.Graphics, brush, e.SubItem.Text, e.Bounds, this.Font);

        }

        private void PrintString(Graphics g, Brush drawBrush, string strValue, Rectangle cell, Font font)
        {
            SizeF strSize = g.MeasureString(strValue, font);
            string str = strValue;

            // If the text is wider than the cell less 2 pixels, characters are dropped from the
            // end until the text plus ".." fits in the cell less 4, then ".." is appended; in a
            // 60-pixel cell a 90-pixel name is cut until it measures 56 or less with the dots, and
            // a text cut to nothing still shows "..".
            if ((int)strSize.Width > cell.Width - 2)
            {
                while (g.MeasureString(str + "..", font).Width > cell.Width - 4 && str != "")
                {
                    str = str.Remove(str.Length - 1);
                }
                str = str + "..";
            }

            strSize = g.MeasureString(str, font);
            // Text starts 4 pixels in from the cell's left edge and is centred vertically in the
            // cell.
            PointF pf = new PointF(4 + cell.X, (cell.Height - strSize.Height) / 2 + cell.Y);
            g.DrawString(str, font, drawBrush, pf, StringFormat.GenericDefault);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            ListViewItem item = this.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                // Hovering over a selected row repaints the whole control on every mouse move.
                if (item.Selected)
                {

                    this.Refresh();
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            // A drag below 45 pixels is cancelled; NewWidth gets a value from 45 to 49, since
            // Random.Next excludes its upper bound.
            if (e.NewWidth < 45)
            {
                e.NewWidth = new Random().Next(45, 50);
                e.Cancel = true;
            }
            base.OnColumnWidthChanging(e);
        }
    }
}
