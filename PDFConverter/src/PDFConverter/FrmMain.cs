/*
 * Drives the converter's borderless, skinned main window, where every control sits on pic_main: a
 * list of queued PDF files, per-file page selection, output-type buttons and a conversion run.
 * Files are added on a worker thread while FrmWait shows progress, and each file is stored both as
 * a list row and as an lvShow record read through lvShow[i]. Conversion runs on convertThread,
 * calling ConvertDLL once per file until IsConverting turns false; that property's setter also
 * locks or unlocks the editing controls. Update checks run asynchronously, and RegistInfo decides
 * the title and which purchase and register controls appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORMETO.FaceManager;
using PDFConverter.CustContrls;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace PDFConverter
{
    public partial class FrmMain : FormBase
    {
        #region Constants

        /// <summary>
        /// Win32 window and class style bits; CreateParams combines some of them to build the
        /// borderless window's style.
        /// </summary>
        private const int WS_CLIPCHILDREN = 0x2000000;
        private const int WS_MINIMIZEBOX = 0x20000;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_SYSMENU = 0x80000;
        private const int CS_DBLCLKS = 0x8;

        #endregion Constants

        #region 控件移动支持declare

        /// <summary>
        /// Read by MainForm_FormClosing: while false, closing the window asks for confirmation
        /// first.
        /// </summary>
        bool isClickBox;//是否用户动作关闭程序
        /// <summary>
        /// Row index whose Selected Pages cell is being edited; set by lvShow_MouseClick and used
        /// by txtSelectPage_Leave to write the result back.
        /// </summary>
        int editIndex;
        //标记鼠标按下
        bool mouseIsDown = false;
        //拖动开始的Form坐标
        Point mouseDown = new Point();
        /// <summary>
        /// Cursor offset inside labTitle captured on left mouse down, so Label_MouseMove can move
        /// the form by the pointer's change from that point.
        /// </summary>
        int startX ,StartY;
        /// <summary>
        /// Row that held the page-selection controls when the list selection last changed.
        /// </summary>
        ListViewItem Uplvi;
        /// <summary>
        /// Backing field for IsConverting; StartConvert's loop reads it between files.
        /// </summary>
        bool isConverting;
        /// <summary>
        /// Worker thread running StartConvert; a new one is created for each run and the reference
        /// is cleared on cancel.
        /// </summary>
        Thread convertThread;

        #endregion

        /// <summary>
        /// Order matters: the controls must exist before SetControlParent moves them onto pic_main,
        /// and FaceOption applies the skin once they are in their final parents. The window icon is
        /// then replaced with icon 0 extracted from the running executable.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            SetControlParent();
            FaceOption.LoadFaceForControl(this);
            this.Icon = Icon.FromHandle(PDFConverter.ConvertDLL.ExtractIcon(0, Application.ExecutablePath, 0));//唯一图标
        }

        /// <summary>
        /// 设置子控件的parent，防止主窗体背景图，刷新导致控件背景为黑色
        /// </summary>
        private void SetControlParent()
        {
            // Every visible control is moved onto pic_main so that transparent backgrounds are
            // painted from pic_main's image; the page editors (txtSelectPage, btnSelectPage,
            // lsbSelectPage) therefore use pic_main coordinates, which is why lvShow_MouseClick
            // adds lvShow.Location to cell bounds.
            labTitle.Parent = pic_main;
            btnHelp.Parent = pic_main;
            btnMini.Parent = pic_main;
            btnClose.Parent = pic_main;

            btnAddFiles.Parent = pic_main;
            btnRemove.Parent = pic_main;
            btnClear.Parent = pic_main;

            btnRegist.Parent = pic_main;
            btnPurchase.Parent = pic_main;

            lvShow.Parent = pic_main;
            txtSelectPage.Parent = pic_main;
            btnSelectPage.Parent = pic_main;
            lsbSelectPage.Parent = pic_main;
            // The drop-down button stays hidden until a row is clicked.
            btnSelectPage.Visible = false;
            btnOption.Parent = pic_main;

            btnWord.Parent = pic_main;
            btnText.Parent = pic_main;
            btnImg.Parent = pic_main;
            btnEpub.Parent = pic_main;
            btnHTML.Parent = pic_main;

            labSelect.Parent = pic_main;
            ckbCustomize.Parent = pic_main;
            ckbSaveSource.Parent = pic_main;

            txtOutPath.Parent = pic_main; ;
            btnSelectPath.Parent = pic_main;
            btnOpenPath.Parent = pic_main;

            btnCancel.Parent = pic_main;
            btnConvert.Parent = pic_main;

            panListViewHeader.Parent = pic_main;
            // The header panel takes the list's background colour and is handed to lvShow so the
            // list can manage it.
            panListViewHeader.BackColor = lvShow.BackColor;
            panListViewHeader.BringToFront();
            lvShow.panListViewHeader = panListViewHeader;

            // The progress bar is a child of lvShow itself, so the status-cell bounds used in
            // StartConvert and ChangeEditPageControl apply to it directly, with no lvShow.Location
            // added.
            prbConverting.Parent = lvShow;

        }

        private IntPtr FormHand = IntPtr.Zero;
        
        /// <summary>
        /// 载入窗体时的事件,初始化参数
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Caches the window handle, which exists once Load runs.
            FormHand = this.Handle;
            txtSelectPage.AutoSize = false;
            // Turning off the cross-thread check lets FilesLoad and StartConvert, which run on
            // their own threads, set control properties directly without the exception WinForms
            // raises under a debugger.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The custom colour table gives the help menu its hover background;
            // cmsToolStripMenuItem_MouseEnter adds white text to match.
            cmsHelp.Renderer = new ToolStripProfessionalRenderer(new MyColorTable());
            folderSelect.RootFolder = System.Environment.SpecialFolder.Desktop;
            // init the output out path
            txtOutPath.Text = ProjectInfoManager.SysSetInfo.sysOutPutPath;
            // 改变列表的宽度
            ImageList il = new ImageList();
            // A 1-pixel-wide, 18-pixel-high image list is attached only to make each list row at
            // least 18 pixels tall without taking visible width.
            il.ImageSize = new Size(1, 18);
            lvShow.SmallImageList = il;

            //output file type
            btnWord.Tag = FileTypes.WORD;
            // Each output button carries its FileTypes value in Tag; btnOutPut_Click,
            // SetOutPutControl, lvShow_SelectedIndexChanged and btnOption_Click find and read the
            // buttons through this Tag.
            btnText.Tag = FileTypes.TEXT;
            btnImg.Tag = FileTypes.IMAGE;
            btnHTML.Tag = FileTypes.HTML;
            btnEpub.Tag = FileTypes.EPUB;
            // Word is the default choice, matching the WORD type FilesLoad gives new files; Option
            // starts disabled because SetOutPutControl enables it only for types other than Word
            // and Text.
            btnWord.Selected = true;
            btnOption.Enabled = false;

            // IsRegist of 0 means registered, which hides the register and purchase buttons;
            // UpdateTitleMiddle repeats this decision and also sets the title.
            if (RegistInfo.IsRegist == 0)//已注册
	        {
                btnRegist.Visible = false;
                btnPurchase.Visible = false;
	        }
            UpdateTitleMiddle();
            // BeginInvoke runs CheckForUpdate on a thread-pool thread so loading is not held up;
            // true marks the check as automatic, which suppresses the already-latest message.
            UpdateCheckDelegate fd = new UpdateCheckDelegate(CheckForUpdate);
            fd.BeginInvoke(true, null, null);
        }

        /// <summary>
        /// Has three outcomes: a downloaded installer whose MD5 matches UpdateMD5 is offered and
        /// launched on Yes; a mismatching or absent download leads to LORMETO.Update.exe being
        /// started to fetch it; with no update needed, only a manual check (isAutoUpdate false)
        /// reports that the version is current.
        /// </summary>
        private void CheckForUpdate(bool isAutoUpdate = true)
        {
            //检测是否更新
            if (ProjectInfoManager.SysUp.NeedUpdate()) // 需要更新
            {
                //检测文件是否存在，md5是否完整，存在需提示，如需要强制更新则删除重新下载
                if (File.Exists(ProjectInfoManager.SysUp.tempUpdatePath + "\\" + ProjectInfoManager.SysUp.UpdateFile))
                {
                    // The cached installer path is tempUpdatePath, a backslash and UpdateFile; its
                    // hash tells a complete download from a broken one.
                    String updateFileMD5 = ProjectInfoManager.SysUp.GetMD5(ProjectInfoManager.SysUp.tempUpdatePath + "\\" + ProjectInfoManager.SysUp.UpdateFile);
                    //MD5文件完整性检验
                    if (updateFileMD5 == ProjectInfoManager.SysUp.UpdateMD5)
                    {
                        if (MsgBox.Show("", "\r\nYour current version is not the latest. \r\rUpdate now?", ShowMessage.MsgBtn.YesNo, ShowMessage.MsgPicBox.Question))
                        {
                            Process.Start(ProjectInfoManager.SysUp.tempUpdatePath + "\\" + ProjectInfoManager.SysUp.UpdateFile);
                        }
                        // Returns whether the user answered Yes or No, so a verified installer
                        // never triggers a new download.
                        return;//退出
                    }
                    //md5不一致，表示下载失败
                    //删除旧版本文件
                    System.IO.File.Delete(ProjectInfoManager.SysUp.tempUpdatePath  + "\\" + ProjectInfoManager.SysUp.UpdateFile);
                    // After a hash mismatch both the file and its .tmp companion are deleted
                    // before the updater downloads again.
                    System.IO.File.Delete(ProjectInfoManager.SysUp.tempUpdatePath + "\\" + ProjectInfoManager.SysUp.UpdateFile + ".tmp");
                }
                CallUpdateExe();
            }
            else
            {
                //屏蔽升级时，不对用户显示
                if (!isAutoUpdate)
                {
                    MsgBox.Show("", "\r\nYour current version is the latest.", ShowMessage.MsgBtn.OK, ShowMessage.MsgPicBox.Question);
                }
            }
        }
        /// <summary>
        /// 启动升级工具
        /// </summary>
        private void CallUpdateExe()
        {
            // The updater is expected in the program's startup folder; if it is absent the user is
            // told and nothing else happens.
            string filename = Application.StartupPath + "\\LORMETO.Update.exe";

            if (!File.Exists(filename))
            {
                MsgBox.Show("Information", "File not found, file name is \"LORMETO.Update.exe\".", ShowMessage.MsgBtn.OK, ShowMessage.MsgPicBox.Question);
                return;
            }
            //文件不完整  或者  不是强制更新可以通过
            string arguments = "DownloadFilePath=\" " + StripQuotes(ProjectInfoManager.SysUp.tempUpdatePath) + " \" ReleaseURL=\" " + StripQuotes(ProjectInfoManager.ReleaseInfo.ReleaseURL) + " \" UpgradeURL=\" " + StripQuotes(ProjectInfoManager.ReleaseInfo.UpgradeURL)
                             + " \" Version=\" " + StripQuotes(ProjectInfoManager.ReleaseInfo.Version) + "\" ServerVersion=\" " + StripQuotes(ProjectInfoManager.SysUp.AutoVersion) + " \" IsAbsolutePath=\" " + false
                             + " \" ServerFileName=\" " + StripQuotes(ProjectInfoManager.SysUp.UpdateFile) + " \" ServerFileMD5=\" " + StripQuotes(ProjectInfoManager.SysUp.UpdateMD5) + " \"";
            // Each argument has the form Key=" value ", and StripQuotes removes quote characters
            // from every value so none can close its quoted argument early; IsAbsolutePath is
            // always sent as false. A failure to start the process is shown in a message box
            // instead of propagating.
            try
            {
                ProcessStartInfo info = new ProcessStartInfo()
                                            {
                                                FileName= filename,
                                                Arguments = arguments
                                            };
                Process.Start(info);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Information", "Failed to run LORMETO.Update.exe, error info:" + ex.Message, ShowMessage.MsgBtn.OK, ShowMessage.MsgPicBox.Question);
            }
        }

        /// <summary>
        /// 去掉参数值中的引号，防止改变命令行参数
        /// </summary>
        private static string StripQuotes(object value)
        {
            // Convert.ToString turns null into an empty string, so a missing setting becomes an
            // empty value rather than an exception; a value such as a"b becomes ab.
            return Convert.ToString(value).Replace("\"", "");
        }

        #region 鼠标菜单的事件
        /// <summary>
        /// 菜单项颜色变成白色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Only ToolStripMenuItem senders are recoloured; white text on hover suits the
            // MenuItemSelected background from MyColorTable.
            ToolStripMenuItem cmsTSMI = sender as ToolStripMenuItem;
            if (cmsTSMI != null)
            {
                cmsTSMI.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// 菜单项颜色变为原色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            ToolStripMenuItem cmsTSMI = sender as ToolStripMenuItem;
            if (cmsTSMI != null)
            {
                // Restores black text when the pointer leaves the item.
                cmsTSMI.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 显示帮助菜单
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The menu opens directly under the help button: (0, btnHelp.Height) is the button's
            // bottom-left corner in its own coordinates.
            cmsHelp.Show(btnHelp, new Point(0, btnHelp.Height));//固定位置
        }
        #endregion

        /// <summary>
        /// Public, so it can be called from outside this form; btnRegist_Click gives FrmReg a
        /// reference to this form.
        /// </summary>
        public void UpdateTitleMiddle()
        {
            if (RegistInfo.IsRegist == 0)
            {
                labTitle.Text = ProjectInfoManager.ReleaseInfo.CompanyName + " " + ProjectInfoManager.ReleaseInfo.RegistryName;
            }
            else
            {
                labTitle.Text = ProjectInfoManager.ReleaseInfo.CompanyName + " " + ProjectInfoManager.ReleaseInfo.RegistryName + " - Unregistered";
            }
            // Centres the title horizontally from the label's width after the new text; for
            // example a 585-pixel form and a 149-pixel label give X = (585 - 149) / 2 = 218.
            labTitle.Location = new Point((this.Width - labTitle.Width) / 2, labTitle.Location.Y);
            //按钮可视状态
            btnPurchase.Visible = RegistInfo.IsRegist == 0 ? false : true; 
            // The Regist menu item follows the same rule as the two buttons; the Purchase menu
            // item is not changed here.
            btnRegist.Visible = RegistInfo.IsRegist == 0 ? false : true;
            RegistToolStripMenuItem.Visible = RegistInfo.IsRegist == 0 ? false : true;
        }

        #region 关闭支持的控件事件

        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // On Yes, Environment.Exit ends the process at once instead of going through the
            // normal form close; on No the window stays open.
            isClickBox = false;
            if (MsgBox.Show("", "\r\n\r\nDo you want to quit the program?", ShowMessage.MsgBtn.YesNo, ShowMessage.MsgPicBox.Question))
            {
                Environment.Exit(0);
            } 
        }

        /// <summary>
        /// 关闭窗口时检查是否关闭程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close request from elsewhere, such as the system menu or taskbar, is confirmed
            // here; answering No sets e.Cancel to keep the window open.
            if (!isClickBox)
            {
                if (MsgBox.Show("", "\r\n\r\nDo you want to quit the program?", ShowMessage.MsgBtn.YesNo, ShowMessage.MsgPicBox.Question))
                {
                    Environment.Exit(0);
                } 
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 最小化窗口
        /// </summary>
        private void btnMini_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        #endregion

        #region 菜单事件
        /// <summary>
        /// 关于菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The About dialog is modal and disposed as soon as it closes.
            FrmAbout ab = new FrmAbout();
            ab.ShowDialog();
            ab.Dispose();
        }


        /// <summary>
        /// 帮助菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Help, homepage and support each open a URL from ReleaseInfo with a #from= fragment
            // carrying LinkID.
            LORMETO.Basic.LORMETOProcessHelper.Start(ProjectInfoManager.ReleaseInfo.ProductHelp + "#from=" + ProjectInfoManager.ReleaseInfo.LinkID);
        }
        /// <summary>
        /// 主页菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void homepageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LORMETO.Basic.LORMETOProcessHelper.Start(ProjectInfoManager.ReleaseInfo.ProductPage + "#from=" + ProjectInfoManager.ReleaseInfo.LinkID);
        }
        /// <summary>
        /// 支持菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LORMETO.Basic.LORMETOProcessHelper.Start(ProjectInfoManager.ReleaseInfo.SupportURL + "#from=" + ProjectInfoManager.ReleaseInfo.LinkID);
        }
        /// <summary>
        /// 购买菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPurchase_Click(object sender, EventArgs e)
        {
            // Opens the buy-now address explicitly in Iexplore.exe rather than the default
            // browser.
            System.Diagnostics.Process.Start("Iexplore.exe", ProjectInfoManager.BuyInfo.getBuyNowUrl(true));
        }
        /// <summary>
        /// 注册菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // The registration dialog receives this form and isLoad = true before being shown
            // modally; btnConvert_Click also calls this handler for unregistered users.
            FrmReg regForm = new FrmReg();
            regForm.objMainForm = this;
            regForm.isLoad = true;
            regForm.ShowDialog();
        }
        /// <summary>
        /// 打开选中的PDF文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens at most 10 of the selected files; only files that actually opened count toward
            // the limit, so missing files or cancelled password prompts let later selections
            // through.
            int iOpenNum = 0;
            foreach (int i in lvShow.SelectedIndices)
            {
                if (iOpenNum == 10)
                {
                    break;
                }
                if (OpenPDFFile(i))
                {
                    iOpenNum++;
                }
            }
           
        }
        /// <summary>
        /// 输入密码成功打开pdf文件
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool OpenPDFFile(int index)
        {
            // Returns true only when a viewer process was started; a missing file or a cancelled
            // password prompt returns false.
            Process pcc = null;
            if (File.Exists(lvShow[index].FilePath))
            {
                // An encrypted file with no stored password asks for one first; after OK the page
                // count is read again with lvShow[index].UserPassword and written to both the
                // Total Pages cell and the record, because FilesLoad read the count with empty
                // passwords.
                if (lvShow[index].HasPassword && lvShow[index].UserPassword==null)
                {
                    FrmPassWord FrmPasswordPrompt = new FrmPassWord();
                    DialogResult dr = FrmPasswordPrompt.ShowDialog(lvShow[index]);
                    if (dr == DialogResult.OK)
                    {
                       
                    //用户输入无误密码,获取总页数
                    int pageNum = ConvertDLL.GetPDFPagesNum(lvShow[index].FilePath, "", lvShow[index].UserPassword);
                        //设置密码后现实总页数为密码解密后的总页数
                    lvShow.Items[index].SubItems[(int)subItemFlag.TotalPages].Text = pageNum + "";
                    lvShow[index].Pages = pageNum;
                    lvShow.Items[index].ImageIndex = 2;
                    pcc = LORMETO.Basic.LORMETOProcessHelper.Start(lvShow[index].FilePath);
                    }
                }
                else
                {
                    pcc = LORMETO.Basic.LORMETOProcessHelper.Start(lvShow[index].FilePath);
                }
            }
            return pcc != null;
            }
        /// <summary>
        /// 双击打开PDF文件
        /// </summary> 
        private void lvShow_MouseDoubleClick(object sender, MouseEventArgs e)
        {
                // Only a double-click on a row opens a file; empty space below the rows is
                // ignored.
                ListViewItem item = lvShow.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    OpenPDFFile(item.Index);
                }
            
        }

        /// <summary>
        /// 单击时设置选择页
        /// </summary>
        private void lvShow_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvi = lvShow.GetItemAt(e.X, e.Y);
            if (lvi == null)
            {
                return;
            }
            //设置输出路径控件状态
            ListViewItem.ListViewSubItem selItem = lvi.GetSubItemAt(e.X, e.Y);
            if (selItem != null)
            {
                // The action depends on the column clicked: Status opens Explorer with the source
                // PDF selected, Selected Pages starts editing, and any other column only places
                // the drop-down button on that row's Selected Pages cell. Cell bounds are relative
                // to lvShow, so lvShow.Location is added to place controls that live on pic_main.
                int index = lvi.SubItems.IndexOf(selItem);
                if (index == (int)subItemFlag.Status)
                {
                    if (File.Exists(lvShow[lvi.Index].FilePath))
                    {
                        // explorer with /select,path opens the containing folder with the file
                        // highlighted.
                        ProcessStartInfo psi = new ProcessStartInfo("explorer", "/select," + lvShow[lvi.Index].FilePath);
                        Process.Start(psi);
                    }
                }
                else if (index == (int)subItemFlag.SelectedPage)
                {
                    editIndex = lvi.Index;
                    EditSelectedPages(selItem);
                }
                else
                {
                    editIndex = lvi.Index;
                    btnSelectPage.Location = new Point(lvi.SubItems[(int)subItemFlag.SelectedPage].Bounds.X + lvi.SubItems[(int)subItemFlag.SelectedPage].Bounds.Width - btnSelectPage.Width + lvShow.Location.X + 2, selItem.Bounds.Y + lvShow.Location.Y + 2);
                    txtSelectPage.Location = new Point(lvi.SubItems[(int)subItemFlag.SelectedPage].Bounds.X + lvShow.Location.X + 4, selItem.Bounds.Y + lvShow.Location.Y + 3);
                    lsbSelectPage.Location = new Point(lvi.SubItems[(int)subItemFlag.SelectedPage].Bounds.X + lvShow.Location.X + 2, selItem.Bounds.Y + selItem.Bounds.Height + lvShow.Location.Y + 2);
                    btnSelectPage.Visible = true;
                    // Clicking outside the page column hides any open text box and list, leaving
                    // only the button.
                    txtSelectPage.Visible = false;
                    lsbSelectPage.Visible = false;
                    btnSelectPage.BringToFront();
                }
            }
        }

        /// <summary>
        /// 编辑框显示在listview上
        /// </summary>
        /// <param name="lvs">选择的listview文本框</param>
        private void EditSelectedPages(ListViewItem.ListViewSubItem lvs)
        {
            // Ignored while a conversion runs, because the rows are being processed then.
            if (isConverting)
            {
                return;
            }
            btnSelectPage.Location = new Point(lvs.Bounds.X + lvs.Bounds.Width - btnSelectPage.Width + lvShow.Location.X + 2, lvs.Bounds.Y + lvShow.Location.Y + 2);
            lsbSelectPage.Location = new Point(lvs.Bounds.X + lvShow.Location.X + 2, lvs.Bounds.Y + lvs.Bounds.Height + lvShow.Location.Y + 2);
            txtSelectPage.Location = new Point(lvs.Bounds.X + lvShow.Location.X + 4, lvs.Bounds.Y + lvShow.Location.Y + 3);
            // The text box fills the cell minus the drop-down button and a 5-pixel margin; an
            // 84-pixel cell with a 22-pixel button gives 84 - 22 - 5 = 57 pixels.
            txtSelectPage.Width = lvs.Bounds.Width - btnSelectPage.Width - 5;
            txtSelectPage.Height = lvs.Bounds.Height - 2;
            btnSelectPage.Visible = true;
            btnSelectPage.BringToFront();
            txtSelectPage.BringToFront();
            txtSelectPage.Visible = true;
            txtSelectPage.Text = lvs.Text;
            // The current text is preselected so typing replaces it; losing focus runs
            // txtSelectPage_Leave, which validates and stores the entry.
            txtSelectPage.SelectAll();
            txtSelectPage.Focus();
        }

        /// <summary>
        /// 在列表大小改变时重新校对编辑控件的位置
        /// </summary>
        private void ChangeEditPageControl()
        {
            ListViewItem.ListViewSubItem selItem = null;
            if (lvShow.SelectedItems.Count > 0)
            {
                selItem = lvShow.SelectedItems[0].SubItems[(int)subItemFlag.SelectedPage];

                // Only X positions and widths change, because resizing a column moves cells
                // sideways, not up or down.
                txtSelectPage.Width = selItem.Bounds.Width - btnSelectPage.Width - 5;
                lsbSelectPage.Location = new Point(selItem.Bounds.X + lvShow.Location.X + 2, lsbSelectPage.Location.Y);
                txtSelectPage.Location = new Point(selItem.Bounds.X + lvShow.Location.X + 4, txtSelectPage.Location.Y);
                btnSelectPage.Location = new Point(selItem.Bounds.X + selItem.Bounds.Width - btnSelectPage.Width + lvShow.Location.X + 2, btnSelectPage.Location.Y);
            }
            // 如果正在转换则重新设置转换进度条的位置
            if (IsConverting && lvShow.Items.Count>0)
            {
                // Row 0's Status cell supplies only X and width, which are the same on every row;
                // the bar's Y stays where StartConvert put it.
                selItem = lvShow.Items[0].SubItems[(int)subItemFlag.Status];
                prbConverting.Location = new Point(selItem.Bounds.X + 16, prbConverting.Location.Y);
                prbConverting.Width = selItem.Bounds.Width - 2 * 2 - 16;
            }
        }
        /// <summary>
        ///  列改变宽度时触发的事件
        /// </summary>
        private void lvShow_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Reacting both during the drag and after it keeps the edit controls and progress bar
            // aligned with the moving column edge.
            ChangeEditPageControl();
        }
        /// <summary>
        ///  列改变宽度时触发的事件
        /// </summary>
        private void lvShow_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ChangeEditPageControl();
        }
        /// <summary>
        /// 打开页码选择列表时
        /// </summary>
        private void btnSelectPage_Click(object sender, EventArgs e)
        {
            // Shows the All/Pages choice list under the cell and focuses it, so leaving it runs
            // lsbSelectPage_Leave and hides it again.
            lsbSelectPage.Visible = true;
            lsbSelectPage.BringToFront();
            lsbSelectPage.Focus();
        }
        /// <summary>
        /// 当选项改变时触发的事件，显示文本编辑框
        /// </summary>
        private void lsbSelectPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 writes All; the page-list entry starts the box at 1 as a valid value for the
            // user to edit.
            if (lsbSelectPage.SelectedIndex == 0)
            {
                txtSelectPage.Text = "All";
            }
            else
            {
                txtSelectPage.Text = "1";
            }
            txtSelectPage.Visible = true;
            txtSelectPage.BringToFront();
            txtSelectPage.Focus();
            txtSelectPage.SelectAll();
        }
        /// <summary>
        /// 编辑框失去焦点时，编辑框变为不可见，并且更改记录的选中参数
        /// </summary>
        private void txtSelectPage_Leave(object sender, EventArgs e)
        {
            // Stops if the edited row no longer exists, for example after a removal.
            if (editIndex >= lvShow.Items.Count)
            {
                return;
            }
            // The cell is blanked first and refilled at the end from the stored SelectedPage, so a
            // rejected entry shows the previous value again.
            lvShow.Items[editIndex].SubItems[(int)subItemFlag.SelectedPage].Text = "";
            bool isValidPages = true;
            // The row is found again from the text box position, converted from pic_main to lvShow
            // coordinates, to get its page count; if the box lies over no row, nothing is stored.
            Point lsb = txtSelectPage.Location;
            int x = lsb.X - lvShow.Location.X;
            int y = lsb.Y - lvShow.Location.Y;
            ListViewItem lvi = lvShow.GetItemAt(x, y);
            if (lvi == null)
            {
                return;
            }
            int index = lvi.Index;
            int pageCount = lvShow[index].Pages;
            try
            {
                // Input is a comma-separated list of single pages and ranges such as 1,5,7-9.
                // Every page must lie in 1..pageCount, a range needs start < end with start below
                // pageCount, and no page may be covered twice. With 10 pages, 1,5,7-9 is accepted,
                // while 3,2-4 and 6-6 are rejected.
                string[] pages = txtSelectPage.Text.Split(',');
                List<int> singlePages = new List<int>();//存放非区间值，即单独的数据
                Dictionary<int, int> pageRanges = new Dictionary<int, int>();//存放区间值
                foreach (string str in pages)
                {
                    if (str.Contains("-"))//区间值
                    {
                        int startPage, endPage;
                        // Text before the first dash is the start and everything after it the end;
                        // parts like a-b or 3-4-5 make Convert.ToInt32 throw, and the catch below
                        // marks the entry invalid.
                        startPage = Convert.ToInt32(str.Substring(0, str.IndexOf('-')));
                        endPage = Convert.ToInt32(str.Substring(str.IndexOf('-') + 1));
                        if (startPage >= pageCount || startPage < 1 || endPage < 1 || endPage > pageCount || endPage <= startPage)
                        {//超出页码范围
                            isValidPages = false;
                            break;
                        }
                        else
                        {
                            // A new range is rejected if it contains a single page already listed.
                            foreach (int tempPage in singlePages)
                            {
                                if (tempPage >= startPage && tempPage <= endPage)//非重复值
                                {
                                    isValidPages = false;
                                    break;
                                }
                            }
                            // Overlap with an earlier range: either end falls inside it, or the
                            // new range encloses it; 2-4 followed by 3-6 fails because 3 lies in
                            // 2..4.
                            foreach (int keyValue in pageRanges.Keys)
                            {
                                if ((startPage >= keyValue && startPage <= pageRanges[keyValue]) ||
                                    (endPage >= keyValue && endPage <= pageRanges[keyValue]) ||
                                    (startPage < keyValue && endPage > pageRanges[keyValue]))
                                {//区间值不重复
                                    isValidPages = false;
                                    break;
                                }
                            }
                            if (!isValidPages)
                            {
                                break;
                            }
                            // Ranges are keyed by start page; a repeated start is already caught
                            // as an overlap, so Add never meets a duplicate key.
                            pageRanges.Add(startPage, endPage);
                        }
                    }
                    else//单独的页面值
                    {
                        // Convert.ToInt32 accepts surrounding whitespace, so entries like 1, 5
                        // parse.
                        int page = Convert.ToInt32(str);
                        if (page < 1 || page > pageCount)
                        {
                            isValidPages = false;
                            break;
                        }
                        else
                        {
                            // A single page is rejected if it is already listed alone or inside an
                            // earlier range.
                            if (singlePages.Contains(page))//不是非重复
                            {
                                isValidPages = false;
                                break;
                            }
                            foreach (int keyValue in pageRanges.Keys)
                            {
                                if (page >= keyValue && page <= pageRanges[keyValue])
                                {
                                    //值不重复
                                    isValidPages = false;
                                    break;
                                }
                            }
                            if (!isValidPages)
                            {
                                break;
                            }

                            singlePages.Add(page);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any parse failure, including an empty piece between commas, marks the whole
                // entry invalid.
                isValidPages = false;
            }
            //更改选中参数
            if (isValidPages || txtSelectPage.Text == "All")
            {
                lvShow[editIndex].SelectedPage = txtSelectPage.Text;
            }
            lvShow.Items[editIndex].SubItems[(int)subItemFlag.SelectedPage].Text = lvShow[editIndex].SelectedPage;
            txtSelectPage.Visible = false;
        }

        private void btnSelectPage_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 页码选择框失去焦点，设为选择框不可见
        /// </summary>
        private void lsbSelectPage_Leave(object sender, EventArgs e)
        {
            // Hidden whenever it loses focus, whether or not a choice was made.
            lsbSelectPage.Visible = false;//统一不选择
        }

        #endregion

        #region 主界面的鼠标样式控制

        /// <summary>
        /// pic_main covers the window, so pressing on its background starts a window drag; the grab
        /// point is kept in pic_main coordinates.
        /// </summary>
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
        /// While the button is held, the form moves by the pointer's offset from the grab point;
        /// pic_main moves with the form, so the grab point stays under the cursor. Grabbed at
        /// (30,10) and now at (35,12), the form moves 5 right and 2 down.
        /// </summary>
        private void picMain_MouseMove(object sender, MouseEventArgs e)
        {
            //如果在picbox上按下鼠标左键并且是拖动或者移动控件的
            if (mouseIsDown)
            {
                //计算出拖动的距离
                //如果不用mouseDown则鼠标指针会移动到窗体的左上角去的，因为不减去相对位置的话鼠标指针永远是窗体的左上角的坐标，而不是在picboxl上的位置)  
                Location = new Point((e.X - mouseDown.X) + Location.X, (e.Y - mouseDown.Y) + Location.Y);
            }  
        }
        #endregion

        #region Label 控制表单移动支持

        /// <summary>
        /// The same dragging for the title label, but each move event checks the left button itself
        /// instead of a stored flag.
        /// </summary>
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
            if (e.Button == MouseButtons.Left)
            {
                this.Left += e.X - startX;
                this.Top += e.Y - StartY;
            }        
        }

        #endregion

        #region ListView样式控制
        /// <summary>
        /// mouse move 时切换page列出现手型图标
        /// </summary>
        private void lvShow_MouseMove(object sender, MouseEventArgs e)
        {
            // A hand cursor over any Status cell signals that clicking it opens the file's folder,
            // as handled in lvShow_MouseClick.
            ListViewItem lvi = lvShow.GetItemAt(e.X, e.Y);
            if (lvi != null)
            {
                ListViewItem.ListViewSubItem selItem = lvi.GetSubItemAt(e.X, e.Y);
                if (selItem != null)
                {
                    int index = lvi.SubItems.IndexOf(selItem);
                    if (index == (int)subItemFlag.Status)
                    {
                        Cursor = Cursors.Hand;
                        return;
                    }
                }
            }
            Cursor = Cursors.Default; 
        }

        private void lvShow_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
          
        }

        //选择不同的pdf时，进行对应的输出控制
        //选择多个pdf文件，输出类型不能自动改
        private void lvShow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With a selection, the output buttons follow the first selected row's type; other
            // selected rows may have different types.
            if (lvShow.SelectedItems.Count > 0)
            {
                foreach (Control c in pic_main.Controls)//遍历所有输出类型控件:word,text,image,html,epub
                {
                    if ((c.Tag is OutPutFileType) && (OutPutFileType)c.Tag == lvShow[lvShow.SelectedIndices[0]].OpType)//当前项的输出类型
                    {
                        SetOutPutControl(c as LORMETOButton);//选中
                    }
                }
            }
            // btnSelectPage's position is mapped back to lvShow coordinates to find the row it
            // sits on; the page editors stay visible only while that row is still selected.
            ListViewItem lvisForLocations = lvShow.GetItemAt(btnSelectPage.Location.X - lvShow.Left, btnSelectPage.Location.Y - lvShow.Top);
            if (lvisForLocations == null || !lvisForLocations.Selected)
            {
                lsbSelectPage.Visible = false;
                txtSelectPage.Visible = false;
            }
            else
            {
                Uplvi = lvisForLocations;
                txtSelectPage.Visible = true;
                btnSelectPage.Visible = true;
                btnSelectPage.BringToFront();
                txtSelectPage.BringToFront();
            }
        }


        #endregion
        

        #region 消除绘制闪烁事件
        /// <summary>
        /// 控件外观调整
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Style is replaced, not combined with the base value: the window gets child
                // clipping, which keeps the parent from painting over child areas, a minimize box
                // and a system menu, and no caption or border bits, matching FormBorderStyle.None.
                // CS_DBLCLKS makes the window class receive double-click messages.
                CreateParams cp = base.CreateParams;
                // 防止控件错位支持
                cp.Style = (WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_SYSMENU);
                cp.ClassStyle = CS_DBLCLKS; //支持双击事件
                return cp;
            }
        }

        #endregion

        #region 风格数据处理
        /// <summary>
        /// 保存目标文件在源地址
        /// </summary>
        private void ckbSaveSource_CheckedChanged(object sender, EventArgs e)
        {
            // Resets the shown path to the saved one. The two boxes are kept opposite: the other
            // handler writes back the value this one already has, so no further change event fires
            // and the pair settles after one round.
            txtOutPath.Text = ProjectInfoManager.SysSetInfo.sysOutPutPath;
            ckbCustomize.Checked = !ckbSaveSource.Checked;
        }

        /// <summary>
        /// 创建标准路径
        /// </summary>
        private void ckbCustomize_CheckedChanged(object sender, EventArgs e)
        {
            ckbSaveSource.Checked = !ckbCustomize.Checked;
        }
        /// <summary>
        /// 添加目标文件路径按钮
        /// </summary>
        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            DialogResult dr = folderSelect.ShowDialog();
            if (dr == DialogResult.OK)
            {
                txtOutPath.ReadOnly = false;
                // The chosen folder is saved in SysSetInfo.sysOutPutPath as well as shown; the box
                // becomes read-only again, so the path can change only through this dialog.
                ProjectInfoManager.SysSetInfo.sysOutPutPath = txtOutPath.Text = folderSelect.SelectedPath;//配置文件
                txtOutPath.ReadOnly = true;
            }
        }
        /// <summary>
        /// 打开转换后存放目录
        /// </summary>
        private void btnOpenPath_Click(object sender, EventArgs e)
        {
            // Opens the output folder shown in the text box through the shell.
            LORMETO.Basic.LORMETOProcessHelper.Start(txtOutPath.Text);
        }
        /// <summary>
        /// 打开添加、选择，文件对话框
        /// </summary>
        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            // FilesLoad runs on its own thread while FrmWait is shown modally here; FilesLoad
            // closes the dialog through its DialogResult, and errorFilesName is filled by that
            // point.
            DialogResult dr = filesSelect.ShowDialog();
            if (dr == DialogResult.OK)
            {
                Thread childThread = new Thread(FilesLoad);//开启线程优化界面显示
                FrmWait frmWait = new FrmWait();
                childThread.Priority = ThreadPriority.Highest;//优先级最高
                childThread.Start(frmWait);//传入frmWait遍历
                frmWait.ShowDialog();
                childThread = null;
                // At most 10 rejected names are listed; the counter reaches 11 on the eleventh
                // name and the loop stops.
                if (errorFilesName.Count > 0)
                {
                    String str = "File not added:";
                    int iNums = 0;
                    foreach (var item in errorFilesName)
                    {
                        ++iNums;
                        if (iNums > 10)
                        { break; }
                        str += "\r\n" + item;
                    }
                    MsgBox.Show("", str, ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                }
               
            }
        }

        /// <summary>
        /// 打开本地PDF文件后对于fileList中变量的赋值
        /// </summary>
        List<String> errorFilesName = new List<string>();
        /// <summary>
        /// Runs on the worker thread from btnAddFiles_Click with the FrmWait dialog as its
        /// argument. A chosen file is skipped if its path is already listed or it no longer exists;
        /// otherwise ConvertDLL.CheckPDFFile decides whether it is queued (normal,
        /// password-protected or repaired) or reported in errorFilesName (other error). Any other
        /// check result is dropped silently.
        /// </summary>
        private void FilesLoad(object frmLoad)
        {
            FrmWait fw = frmLoad as FrmWait;
            String[] fileNames = filesSelect.FileNames;
            List<PDFFile> fileList = new List<PDFFile>();
            errorFilesName.Clear();
            for (int i = 0; i < fileNames.Length; i++)
            {
                bool result = false;
                for (int j = 0; j < lvShow.Items.Count; j++)//用户添加同样文件则不添加
                {
                    if (lvShow[j].FilePath == fileNames[i])
                    {
                        result = true;
                        break;
                    }
                }
                if (!result && File.Exists(fileNames[i]))
                {
                    int checkState = ConvertDLL.CheckPDFFile(fileNames[i]);
                    // Progress counts two steps per file, after the check and after loading; with
                    // 4 files, file index 1 shows (1*2+1)/8 = 37 after the check and (1*2+2)/8 =
                    // 50 when done.
                    fw.PrbValue = (int)(((i * 2.0 + 1) / (fileNames.Length * 2)) * 100);

                    switch (checkState)
                    {
                        case (int)CheckPDFResult.PDF_NORMAL://正常PDF文件
                        case (int)CheckPDFResult.PDF_PASSWORD://加密PDF文件
                        case (int)CheckPDFResult.PDF_REPAIRERROR://修复文件
                            {
                                FileInfo fi = new FileInfo(fileNames[i]);
                                PDFFile pdf = new PDFFile();
                                pdf.FileName = Path.GetFileNameWithoutExtension(fileNames[i]);//用于写文件名
                                // Size is stored in kilobytes; the page count is read with empty
                                // passwords, and OpenPDFFile reads it again once a password is
                                // entered.
                                pdf.Size = fi.Length / 1024.0;
                                pdf.Pages = ConvertDLL.GetPDFPagesNum(fileNames[i], "", "");
                                pdf.OpType = FileTypes.WORD;//用于写输出类型
                                // StartConvert fails a password-protected file until a password
                                // has been given for it.
                                pdf.HasPassword = checkState == (int)CheckPDFResult.PDF_PASSWORD;
                                pdf.SelectedPage = "All";
                                pdf.FilePath = fi.FullName;
                                pdf.State = FileConvertState.WAITING;
                                fw.PrbValue = (int)(((i * 2.0 + 2) / (fileNames.Length * 2)) * 100);
                                fileList.Add(pdf);
                                break;
                            }
                        case (int)CheckPDFResult.PDF_OTHERERROR://其他错误文件
                            fw.PrbValue = (int)(((i * 2.0 + 2) / (fileNames.Length * 2)) * 100);
                            errorFilesName.Add(Path.GetFileNameWithoutExtension(fileNames[i]));
                            break;
                        default:
                            break;
                    }
                }
            }
            // A short pause keeps the wait dialog visible briefly before it is closed.
            Thread.Sleep(500);
            if (fw != null)
            {
                fw.DialogResult = DialogResult.OK;
            }
            else
            {
                fw.DialogResult = DialogResult.OK;
            }
            // When an empty list receives its first files, Word is selected to match the WORD type
            // given to each new file.
            if (fileList.Count > 0 && lvShow.Items.Count <= 0)
            {
                SetLORMETOButtonSelected(btnWord);
            }
            // All accepted files are added in one call, and Convert is enabled once the list holds
            // anything.
            lvShow.AddFiles(fileList.ToArray());//打开pdf文件时添加
            if (lvShow.Items.Count > 0)
            {
                btnConvert.Enabled = true;
            }
            btnRemove.Enabled = btnClear.Enabled = true;
        }

        /// <summary>
        /// 移除
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lvShow.SelectedItems.Count > 0)
            {
                // Rows are removed from the highest selected index down, so lower indices still
                // point at the same rows; each pass drops both lvShow's record and the visible
                // row.
                for (int i = lvShow.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    lvShow.RemoveAt(lvShow.SelectedIndices[i]);
                    lvShow.Items.RemoveAt(lvShow.SelectedIndices[i]);
                }
                foreach (ListViewItem item in lvShow.Items)
                {
                    // Renumbers the Item column 1, 2, 3, ... to close the gaps left by removal.
                    item.SubItems[0].Text = (item.Index + 1) + "";
                }
                if (lvShow.Items.Count <= 0)
                {
                    btnConvert.Enabled = false;
                }
                // The page editors are hidden because the row they belonged to may be gone.
                btnSelectPage.Visible = false;
                lsbSelectPage.Visible = false;
                txtSelectPage.Visible = false;
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (lvShow.Items.Count > 0 && MsgBox.Show("", "\r\n\r\nAre you sure to clear all the files?", ShowMessage.MsgBtn.YesNo, ShowMessage.MsgPicBox.Question))
            {
                // Clears lvShow's records first, then removes the rows one at a time from the top.
                lvShow.RemoveAll();
                while (lvShow.Items.Count>0)
                {
                    lvShow.Items.RemoveAt(0);
                }
                btnConvert.Enabled = false;
                btnSelectPage.Visible = false;
                lsbSelectPage.Visible = false;
                txtSelectPage.Visible = false;
            }
        }
        #endregion
        #region 输出数据处理

        /// <summary>
        /// 当前的状态是否为正在转换
        /// </summary>
        private bool IsConverting
        {
            get
            {
                return isConverting;
            }
            set
            {
                // True locks each control that could change the file list, output folder or output
                // types and swaps Convert for Cancel; false reverses each change. The field is
                // written last, after the controls are updated.
                if (value)
                {
                    ckbCustomize.Enabled = false;
                    ckbSaveSource.Enabled = false;
                    btnAddFiles.Enabled = false;
                    btnRemove.Enabled = false;
                    btnClear.Enabled = false;
                    btnSelectPath.Enabled = false;

                    aDDToolStripMenuItem.Enabled = false;
                    deleteToolStripMenuItem1.Enabled = false;
                    clearPDFToolStripMenuItem.Enabled = false;

                    btnRegist.Enabled = false;

                    btnConvert.Visible = false;
                    btnText.Enabled = false;
                    btnImg.Enabled = false;
                    btnWord.Enabled = false;
                    btnHTML.Enabled = false;
                    btnEpub.Enabled = false;
                    btnOption.Enabled = false;
                    btnCancel.Visible = true;
                }
                else
                {
                    ckbCustomize.Enabled = true;
                    ckbSaveSource.Enabled = true;
                    btnAddFiles.Enabled = true;
                    btnRemove.Enabled = true;
                    btnClear.Enabled = true;
                    btnSelectPath.Enabled = true;

                    aDDToolStripMenuItem.Enabled = true;
                    deleteToolStripMenuItem1.Enabled = true;
                    clearPDFToolStripMenuItem.Enabled = true;

                    btnRegist.Enabled = true;

                    btnConvert.Visible = true;
                    btnCancel.Visible = false;
                    btnText.Enabled = true;
                    btnImg.Enabled = true;
                    btnWord.Enabled = true;
                    btnHTML.Enabled = true;
                    btnEpub.Enabled = true;
                    btnOption.Enabled = true;

                }
                isConverting = value;
            }
        }
        /// <summary>
        /// 开始转换
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // IsRegist of 1 (unregistered) shows the registration dialog first; conversion then
            // starts whatever the dialog returns.
            if (RegistInfo.IsRegist == 1)
            {
                btnRegist_Click(btnRegist, new EventArgs());
            }
            // IsConverting must be true before the thread starts, because StartConvert's loop
            // stops as soon as it reads false.
            convertThread = new Thread(new ThreadStart(StartConvert));
            IsConverting = true;
            convertThread.Start();
           
            // The progress bar's window handle is copied into an unmanaged ConverterHandle block
            // and handed to the converter library through SetConverterHandle.
            ConverterHandle converterHandle;
            converterHandle.wHandle = prbConverting.Handle;
            converterHandle.temp = IntPtr.Zero;
            IntPtr converterHandlePtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ConverterHandle)));//结构体分配空间
            Marshal.StructureToPtr(converterHandle, converterHandlePtr, false);//传参到非托管空间
            PDFConverter.ConvertDLL.SetConverterHandle(converterHandlePtr);
        }
        /// <summary>
        /// 检查输出目录是否存在
        /// </summary>
        /// <param name="outputPath">总的输出目录</param>
        /// <param name="outputType">文件的输出类型</param>
        /// <returns>正确的输出目录</returns>
        private static string GetFileName(string outputPath, OutPutFileType outputType)
        {
            // Finds an output name that does not exist yet by adding (1), (2), and so on. Image
            // and HTML output is a folder: C:\out\doc becomes C:\out\doc(1) if C:\out\doc exists.
            // Other types are files and keep their extension: C:\out\doc.docx becomes
            // C:\out\doc(1).docx, then doc(2).docx.
            int iCount = 1;
            string fileName = "";
            if (outputType.id == FileTypes.IMAGE.id || outputType.id == FileTypes.HTML.id)//image and html
            {
                //检查判断用户选择的输出路径是否已经存在
                String[] sArray = outputPath.Split('\\');
                string folderName = sArray[sArray.Length - 1];
                // Everything before the last backslash is the parent path, and a trailing
                // backslash is added when missing; for C:\doc the parent C: becomes C:\.
                string pathFirst = outputPath.Substring(0, outputPath.LastIndexOf('\\'));
                if (pathFirst[pathFirst.Length - 1] != '\\')
                { pathFirst += '\\'; }
                fileName = pathFirst + folderName;

                while (Directory.Exists(fileName))
                {
                    fileName = pathFirst + folderName + "(" + iCount + ")";
                    iCount++;
                }
            }
            else
            {
                String sDir = Path.GetDirectoryName(outputPath);
                String sFileName = Path.GetFileNameWithoutExtension(outputPath);
                String sExtension = Path.GetExtension(outputPath);
                // Path.GetDirectoryName returns no trailing backslash, so one is added unless the
                // whole path ends in a backslash.
                if (outputPath[outputPath.Length - 1] != '\\')
                {
                    sDir += '\\';
                }
                fileName = sDir + sFileName + sExtension;
                while (File.Exists(fileName))//cs名字处理
                {
                    fileName = sDir + sFileName + "(" + iCount + ")" + sExtension;
                    iCount++;
                }
            }
            return fileName;
        }

        /// <summary>
        /// 开始转换的线程
        /// </summary>
        private void StartConvert()
        {
            // Runs on convertThread and handles files in list order, stopping before the next file
            // once IsConverting turns false. Failures are counted in error, and names go to one
            // list for conversion failures and another for password-protected files with no
            // password, summarized in one message at the end.
            int error = 0;//错误的文件总数
            List<String> errFileList = new List<string>();
            List<String> lockFileList = new List<string>();
            for (int i = 0; i < lvShow.Items.Count && IsConverting; i++)
            {
                // Repaints the list so the previous file's status change appears.
                lvShow.Refresh();//防止状态更新不了
                //建立配置文件
                ConverterUIOption option = lvShow[i].CreateOption(ckbSaveSource.Checked ? Path.GetDirectoryName(lvShow[i].FilePath) : txtOutPath.Text);
                //检查是否加了密码
                if (lvShow[i].HasPassword && lvShow[i].UserPassword==null)
                {
                    // Files still needing a password fail without conversion; their name comes
                    // from the output path before GetFileName adds any (n) suffix, and no
                    // unmanaged memory has been allocated for them yet.
                    lvShow[i].State = FileConvertState.FAILED;//转换失败
                    lockFileList.Add(Path.GetFileNameWithoutExtension (option.outputFile));
                    error++;
                    continue;
                }
                //设置转换文件存储目录
                option.outputFile = GetFileName(option.outputFile, lvShow[i].OpType);
                //分配结构体空间
                IntPtr optionPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ConverterUIOption)));
                //传参到非托管空间
                Marshal.StructureToPtr(option, optionPtr, false);
                //设置转换进度条的状态
                
                Rectangle statusBounds = lvShow.Items[i].SubItems[(int)subItemFlag.Status].Bounds;
                // The bar covers the row's Status cell, leaving 16 pixels on the left and 4 on the
                // right; an 81-pixel cell gives a 61-pixel bar.
                prbConverting.Location = new Point(statusBounds.X + 16, statusBounds.Y);
                prbConverting.Width = statusBounds.Width - 2 * 2 - 16;
                prbConverting.Height = statusBounds.Height;
                prbConverting.Value = 0;
                prbConverting.Visible = true;
                try
                {
                    lvShow[i].State = FileConvertState.CONVERTING;//正在转换
                    // Image and HTML output is written into a folder, which is created before
                    // conversion.
                    if (lvShow[i].OpType.id == FileTypes.IMAGE.id || lvShow[i].OpType.id == FileTypes.HTML.id)
                    {
                        if (!Directory.Exists(option.outputFile))//创建输出目录
                        {
                            Directory.CreateDirectory(option.outputFile);
                        }
                    }
                    //开始转换
                    int flag = ConvertDLL.PDFConverter(optionPtr, lvShow[i].OpType.id);//调用PDF输出转换通用接口
                    // The converter returns 0 on success; any other value counts as failure, and a
                    // folder created for this file is removed again, since only folder outputs
                    // pass Directory.Exists.
                    if (flag == 0)
                    {
                        prbConverting.Value = 100;
                        lvShow[i].State = FileConvertState.SUCCESS;
                    }
                    else
                    {
                        //转换失败时删除已创建的输出目录
                        if (Directory.Exists(option.outputFile))
                        {
                            Directory.Delete(option.outputFile, true);
                        }
                        lvShow[i].State = FileConvertState.FAILED;//转换失败
                        errFileList.Add(Path.GetFileNameWithoutExtension(option.outputFile));
                        
                        error++;
                    }

                }
                catch (Exception)
                {
                    // An exception, for example while creating the folder, gets the same cleanup
                    // and counts as one failed file.
                    if (Directory.Exists(option.outputFile))
                    {
                        Directory.Delete(option.outputFile, true);
                    }
                    lvShow[i].State = FileConvertState.FAILED;//转换失败
                    errFileList.Add(Path.GetFileNameWithoutExtension(option.outputFile));
                    error++;
                }
                finally
                {
                    // The unmanaged option block is released for every file that reached
                    // allocation, whether or not conversion succeeded.
                    Marshal.FreeHGlobal(optionPtr);
                }
            }
            if (error <= 0)
            {
                MsgBox.Show("", "\r\n\r\nConvert successfully!", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Information);
            }
            else
            {
                String str = "";
                if (errFileList.Count > 0)
                {
                    // Names of 25 characters or more are shortened by GetMessageByError;
                    // conversion failures are listed first, locked files after.
                    str = GetMessageByError(errFileList, "Convert failed files:\r",25);
                }
                if (lockFileList.Count > 0)
                {
                    str += GetMessageByError(lockFileList, "\rFile is locked:\r",25);
                }
                if (str != "")
                {
                    MsgBox.Show("", "\r\n" + str, ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Warning);
                }
            }
            // Unlocks the controls and hides the bar once the loop ends, including after a cancel.
            IsConverting = false;
            prbConverting.Visible = false;
        }
        /// <summary>
        /// 获取提示消息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private string GetMessageByError(List<String> list,String Message,int length)
        {
            // Appends each name on its own line after Message; a name of length characters or more
            // is cut to length - 5 characters plus ...., so with 25 a 30-character name keeps 20
            // characters. With length 5 or less, one character is kept.
            String str = Message;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Length < length)
                {
                    str += list[i]+"\n\r";
                    continue;
                }
                str += list[i].Substring(0, (length <= 5 ? 1 : length - 5)) + "....\n\r";
            }
            return str;
        }
        /// <summary>
        /// 停止转换
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Tells the converter library to stop the current file, and clearing IsConverting ends
            // StartConvert's loop before the next file; the thread reference is dropped rather
            // than the thread being ended.
            PDFConverter.ConvertDLL.SetStopConverter(1);    // stop the convert operation
            IsConverting = false;
            convertThread = null;
            prbConverting.Visible = false;
            prbConverting.Value = 0;
        }
        #endregion
        #region 输出按钮单击处理
        /// <summary>
        /// 输出按钮
        /// </summary>
        private void btnOutPut_Click(object sender, EventArgs e)
        {
            // The output type cannot change during a run. The sender's Tag type goes to the
            // selected rows, or to every row when none is selected; SubItems[5] is the Output Type
            // column, which shows the type's extensionName.
            if (IsConverting)
            {
                return;
            }
            LORMETOButton btn = sender as LORMETOButton;
            SetOutPutControl(btn);
            if ((lvShow.SelectedItems.Count) > 0)
            {
                foreach (int index in lvShow.SelectedIndices)
                {
                    lvShow[index].OpType = (OutPutFileType)btn.Tag;
                    lvShow.Items[index].SubItems[5].Text = ((OutPutFileType)btn.Tag).extensionName;
                }
            }
            else if(lvShow.Items.Count>0)
            {
                foreach (ListViewItem lvi in lvShow.Items)
                {
                    lvShow[lvShow.Items.IndexOf(lvi)].OpType = (OutPutFileType)btn.Tag;
                    lvi.SubItems[5].Text = ((OutPutFileType)btn.Tag).extensionName;
                }
            }

        }
        /// <summary>
        /// 设置其他按钮控件的表现状态
        /// </summary>
        /// <param name="btn">选中的按钮</param>
        private void SetOutPutControl(LORMETOButton btn)
        {
            // A sender that is not a LORMETOButton arrives as null and is ignored.
            if (btn == null)
            {
                return;
            }
            //遍历按钮
            foreach (Control c in this.Controls)
            {
                if (c.Tag is OutPutFileType)
                {
                    if (c != btn)
                    {
                        c.Enabled = true;//控件的可操作性和背景
                    }
                }
            }
            // Exactly one output button ends up selected; Option is enabled only for types other
            // than Word and Text, which among the buttons means Image, HTML and EPUB.
            SetLORMETOButtonSelected(btn);
            btn.Selected = true;
            btnOption.Enabled = (OutPutFileType)btn.Tag != FileTypes.WORD && (OutPutFileType)btn.Tag != FileTypes.TEXT;
        }
        /// <summary>
        /// 设置按钮的选择状态
        /// </summary>
        /// <param name="btn">对象按钮</param>
        private void SetLORMETOButtonSelected(LORMETOButton btn)
        {
            btnWord.Selected = false;
            btnText.Selected = false;
            btnEpub.Selected = false;
            btnHTML.Selected = false;
            btnImg.Selected = false;
            btn.Selected = true;
        }
        /// <summary>
        /// 输出选项
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            // Opens FrmOption for the type of whichever output button is selected, passing lvShow;
            // nothing happens while the list is empty.
            if (lvShow.Items.Count > 0)
            {
                foreach (Control c in pic_main.Controls)
                {
                    if (c.Tag is OutPutFileType)
                    {
                        if (c is LORMETOButton)
                        {
                            LORMETOButton db = c as LORMETOButton;
                            if (db.Selected)
                            {
                                FrmOption opt = new FrmOption((OutPutFileType)c.Tag, lvShow);
                                opt.ShowDialog();
                                return;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        private void btnOption_ClientSizeChanged(object sender, EventArgs e)
        {

        }

        private void uToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Manual update check: passes false so the user is told when the version is already
            // current.
            UpdateCheckDelegate fd = new UpdateCheckDelegate(CheckForUpdate);
            fd.BeginInvoke(false,null, null);
        }

        /// <summary>
        /// 清除使用过的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns both context menus, before the base
            // class cleans up.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Supplies the hover background for the help menu renderer set in FrmMain_Load.
        /// </summary>
        public class MyColorTable : ProfessionalColorTable
        {
            public override Color MenuItemSelected
            {
                get
                {
                    return ColorTranslator.FromHtml("#444aa0");
                }

            }
        }
        /// <summary>
        /// Matches CheckForUpdate's signature so it can be started asynchronously with BeginInvoke.
        /// </summary>
        private delegate void UpdateCheckDelegate(bool isAutoUpdate);
    }
}
