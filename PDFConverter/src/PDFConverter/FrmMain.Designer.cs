using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PDFConverter.CustContrls;

namespace PDFConverter
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;


        #region 控件声明部分

        private Label labTitle;
        private LORMETONewButton btnAddFiles, btnRemove, btnClear, btnHelp, btnMini, btnClose, btnPurchase, btnRegist;
        private LORMETOButton btnImg, btnText, btnHTML, btnEpub, btnWord;
        private LORMETONewButton btnOption, btnOpenPath, btnSelectPage;
        private ListBox lsbSelectPage;
        private TextBox txtOutPath;
        private Label labSelect;
        private LORMETONewButton btnSelectPath, btnConvert, btnCancel;
        private LORMETOListView lvShow;
        private NewCheckButton ckbSaveSource, ckbCustomize;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;

        private ContextMenuStrip cmsHelp;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem homepageToolStripMenuItem;
        private ToolStripMenuItem supportToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem uToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private FolderBrowserDialog folderSelect;
        private OpenFileDialog filesSelect;
        private ContextMenuStrip cmsLstView;
        private ToolStripMenuItem aDDToolStripMenuItem;
        private ToolStripSeparator dELETEToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem1;
        private ToolStripMenuItem clearPDFToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem openPDFToolStripMenuItem;
        private TextBox txtSelectPage;
        private LORMETOListViewPan panListViewHeader;

        private LORMETOProgressBar prbConverting;
        
        private ToolStripMenuItem RegistToolStripMenuItem;
        private ToolStripMenuItem PurchaseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;

        #endregion 控件声明结束

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.labTitle = new System.Windows.Forms.Label();
            this.lsbSelectPage = new System.Windows.Forms.ListBox();
            this.txtOutPath = new System.Windows.Forms.TextBox();
            this.labSelect = new System.Windows.Forms.Label();
            this.cmsHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.homepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.RegistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PurchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderSelect = new System.Windows.Forms.FolderBrowserDialog();
            this.filesSelect = new System.Windows.Forms.OpenFileDialog();
            this.cmsLstView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aDDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dELETEToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.openPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtSelectPage = new System.Windows.Forms.TextBox();
            this.prbConverting = new PDFConverter.CustContrls.LORMETOProgressBar();
            this.panListViewHeader = new PDFConverter.CustContrls.LORMETOListViewPan();


            this.ckbCustomize = new PDFConverter.CustContrls.NewCheckButton(this.components);
            this.ckbSaveSource = new PDFConverter.CustContrls.NewCheckButton(this.components);
            this.btnOption = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnHTML = new PDFConverter.CustContrls.LORMETOButton();

            this.btnSelectPage = new PDFConverter.CustContrls.LORMETONewButton();

            this.btnSelectPath = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnOpenPath = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnConvert = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnCancel = new PDFConverter.CustContrls.LORMETONewButton();

            this.btnEpub = new PDFConverter.CustContrls.LORMETOButton();

            this.btnWord = new PDFConverter.CustContrls.LORMETOButton();
            this.btnText = new PDFConverter.CustContrls.LORMETOButton();

            this.btnImg = new PDFConverter.CustContrls.LORMETOButton();

            this.btnPurchase = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnRegist = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnClose = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnMini = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnHelp = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnClear = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnRemove = new PDFConverter.CustContrls.LORMETONewButton();
            this.btnAddFiles = new PDFConverter.CustContrls.LORMETONewButton();
            this.lvShow = new PDFConverter.CustContrls.LORMETOListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.cmsHelp.SuspendLayout();
            this.cmsLstView.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(73, 43);
            this.pic_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseDown);
            this.pic_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseMove);
            this.pic_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseUp);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labTitle.Location = new System.Drawing.Point(140, 12);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(149, 12);
            this.labTitle.TabIndex = 3;
            this.labTitle.Text = "Evretix PDF Converter";
            this.labTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
            this.labTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Label_MouseMove);
            // 
            // lsbSelectPage
            // 
            this.lsbSelectPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsbSelectPage.Font = new System.Drawing.Font("华文细黑", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lsbSelectPage.FormattingEnabled = true;
            this.lsbSelectPage.ItemHeight = 12;
            this.lsbSelectPage.Items.AddRange(new object[] {
            "All",
            "Pages e.g(1,5,7-9)"});
            this.lsbSelectPage.Location = new System.Drawing.Point(48, 306);
            this.lsbSelectPage.Name = "lsbSelectPage";
            this.lsbSelectPage.Size = new System.Drawing.Size(39, 12);
            this.lsbSelectPage.TabIndex = 10;

            this.lsbSelectPage.SelectedIndexChanged += new System.EventHandler(this.lsbSelectPage_SelectedIndexChanged);
            this.lsbSelectPage.Leave += new System.EventHandler(this.lsbSelectPage_Leave);
            // 
            // txtOutPath
            // 
            this.txtOutPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutPath.Location = new System.Drawing.Point(251, 468);
            this.txtOutPath.Name = "txtOutPath";
            this.txtOutPath.ReadOnly = true;
            this.txtOutPath.Size = new System.Drawing.Size(74, 21);
            this.txtOutPath.TabIndex = 11;
            // 
            // labSelect
            // 
            this.labSelect.AutoSize = true;
            this.labSelect.BackColor = System.Drawing.Color.Transparent;
            this.labSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labSelect.Location = new System.Drawing.Point(22, 437);
            this.labSelect.Name = "labSelect";
            this.labSelect.Size = new System.Drawing.Size(83, 12);
            this.labSelect.TabIndex = 3;
            this.labSelect.Text = "Output Folder";
            // 
            // cmsHelp
            // 

            this.cmsHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.homepageToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.toolStripMenuItem1,
            this.RegistToolStripMenuItem,
            this.PurchaseToolStripMenuItem,
            this.toolStripSeparator1,
            this.uToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.cmsHelp.Name = "cmsHelp";
            this.cmsHelp.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmsHelp.ShowImageMargin = false;
            this.cmsHelp.Size = new System.Drawing.Size(144, 198);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            this.helpToolStripMenuItem.MouseEnter += new System.EventHandler(this.cmsToolStripMenuItem_MouseEnter);
            this.helpToolStripMenuItem.MouseLeave += new System.EventHandler(this.cmsToolStripMenuItem_MouseLeave);
            // 
            // homepageToolStripMenuItem
            // 
            this.homepageToolStripMenuItem.Name = "homepageToolStripMenuItem";
            this.homepageToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.homepageToolStripMenuItem.Text = "H&omepage";
            this.homepageToolStripMenuItem.Click += new System.EventHandler(this.homepageToolStripMenuItem_Click);
            this.homepageToolStripMenuItem.MouseEnter += new System.EventHandler(this.cmsToolStripMenuItem_MouseEnter);
            this.homepageToolStripMenuItem.MouseLeave += new System.EventHandler(this.cmsToolStripMenuItem_MouseLeave);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.supportToolStripMenuItem.Text = "&Support";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            this.supportToolStripMenuItem.MouseEnter += new System.EventHandler(this.cmsToolStripMenuItem_MouseEnter);
            this.supportToolStripMenuItem.MouseLeave += new System.EventHandler(this.cmsToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(140, 6);
            // 
            // RegistToolStripMenuItem
            // 
            this.RegistToolStripMenuItem.Name = "RegistToolStripMenuItem";
            this.RegistToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.RegistToolStripMenuItem.Text = "&Regist";
            this.RegistToolStripMenuItem.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // PurchaseToolStripMenuItem
            // 
            this.PurchaseToolStripMenuItem.Name = "PurchaseToolStripMenuItem";
            this.PurchaseToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.PurchaseToolStripMenuItem.Text = "&Purchase";
            this.PurchaseToolStripMenuItem.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(140, 6);
            // 
            // uToolStripMenuItem
            // 
            this.uToolStripMenuItem.Name = "uToolStripMenuItem";
            this.uToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.uToolStripMenuItem.Text = "&Update Product";
            this.uToolStripMenuItem.Click += new System.EventHandler(this.uToolStripMenuItem_Click);
            this.uToolStripMenuItem.MouseEnter += new System.EventHandler(this.cmsToolStripMenuItem_MouseEnter);
            this.uToolStripMenuItem.MouseLeave += new System.EventHandler(this.cmsToolStripMenuItem_MouseLeave);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            this.aboutToolStripMenuItem.MouseEnter += new System.EventHandler(this.cmsToolStripMenuItem_MouseEnter);
            this.aboutToolStripMenuItem.MouseLeave += new System.EventHandler(this.cmsToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(140, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.btnClose_Click);
            this.exitToolStripMenuItem.MouseEnter += new System.EventHandler(this.cmsToolStripMenuItem_MouseEnter);
            this.exitToolStripMenuItem.MouseLeave += new System.EventHandler(this.cmsToolStripMenuItem_MouseLeave);
            // 
            // folderSelect
            // 

            this.folderSelect.Description = "Select Directory";
            // 
            // filesSelect
            // 

            this.filesSelect.Filter = "PDF files|*.pdf";
            this.filesSelect.Multiselect = true;
            // 
            // cmsLstView
            // 
            this.cmsLstView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aDDToolStripMenuItem,
            this.dELETEToolStripMenuItem,
            this.deleteToolStripMenuItem1,
            this.clearPDFToolStripMenuItem,
            this.toolStripMenuItem3,
            this.openPDFToolStripMenuItem});
            this.cmsLstView.Name = "cmsLstView";
            this.cmsLstView.ShowImageMargin = false;
            this.cmsLstView.Size = new System.Drawing.Size(110, 104);
            // 
            // aDDToolStripMenuItem
            // 
            this.aDDToolStripMenuItem.Name = "aDDToolStripMenuItem";
            this.aDDToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.aDDToolStripMenuItem.Text = "&Add";
            this.aDDToolStripMenuItem.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // dELETEToolStripMenuItem
            // 
            this.dELETEToolStripMenuItem.Name = "dELETEToolStripMenuItem";
            this.dELETEToolStripMenuItem.Size = new System.Drawing.Size(106, 6);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(109, 22);
            this.deleteToolStripMenuItem1.Text = "&Remove";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // clearPDFToolStripMenuItem
            // 
            this.clearPDFToolStripMenuItem.Name = "clearPDFToolStripMenuItem";
            this.clearPDFToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.clearPDFToolStripMenuItem.Text = "&Clear all";
            this.clearPDFToolStripMenuItem.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(106, 6);
            // 
            // openPDFToolStripMenuItem
            // 
            this.openPDFToolStripMenuItem.Name = "openPDFToolStripMenuItem";
            this.openPDFToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.openPDFToolStripMenuItem.Text = "&Open PDF";
            this.openPDFToolStripMenuItem.Click += new System.EventHandler(this.openPDFToolStripMenuItem_Click);
            // 
            // txtSelectPage
            // 
            this.txtSelectPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSelectPage.Font = new System.Drawing.Font("宋体", 9F);
            this.txtSelectPage.Location = new System.Drawing.Point(46, 279);
            this.txtSelectPage.Name = "txtSelectPage";
            this.txtSelectPage.Size = new System.Drawing.Size(100, 21);
            this.txtSelectPage.TabIndex = 14;
            this.txtSelectPage.Visible = false;
            this.txtSelectPage.Leave += new System.EventHandler(this.txtSelectPage_Leave);
            // 
            // prbConverting
            // 
            this.prbConverting.Location = new System.Drawing.Point(189, 277);
            this.prbConverting.MarqueeAnimationSpeed = 10;
            this.prbConverting.Name = "prbConverting";
            this.prbConverting.Size = new System.Drawing.Size(100, 23);
            this.prbConverting.TabIndex = 16;
            this.prbConverting.Visible = false;
            // 
            // panListViewHeader
            // 
            this.panListViewHeader.Location = new System.Drawing.Point(412, 117);
            this.panListViewHeader.Name = "panListViewHeader";
            this.panListViewHeader.Size = new System.Drawing.Size(10, 10);
            this.panListViewHeader.TabIndex = 15;



            // 
            // ckbCustomize
            // 
            this.ckbCustomize.AutoSize = true;
            this.ckbCustomize.BackColor = System.Drawing.Color.Transparent;
            this.ckbCustomize.Checked = true;
            this.ckbCustomize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCustomize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckbCustomize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbCustomize.Location = new System.Drawing.Point(21, 473);
            this.ckbCustomize.Name = "ckbCustomize";
            this.ckbCustomize.NoBtnDisabled = null;
            this.ckbCustomize.NoBtnMouseDown = null;
            this.ckbCustomize.NoBtnMouseOn = null;
            this.ckbCustomize.NoBtnNormal = null;
            this.ckbCustomize.Size = new System.Drawing.Size(75, 16);
            this.ckbCustomize.TabIndex = 12;
            this.ckbCustomize.Text = "Customize";
            this.ckbCustomize.UseVisualStyleBackColor = false;
            this.ckbCustomize.YesBtnDisabled = null;
            this.ckbCustomize.YesBtnMouseDown = null;
            this.ckbCustomize.YesBtnMouseOn = null;
            this.ckbCustomize.YesBtnNormal = null;
            this.ckbCustomize.CheckedChanged += new System.EventHandler(this.ckbCustomize_CheckedChanged);
            // 
            // ckbSaveSource
            // 
            this.ckbSaveSource.AutoSize = true;
            this.ckbSaveSource.BackColor = System.Drawing.Color.Transparent;
            this.ckbSaveSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckbSaveSource.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbSaveSource.Location = new System.Drawing.Point(21, 453);
            this.ckbSaveSource.Name = "ckbSaveSource";
            this.ckbSaveSource.NoBtnDisabled = null;
            this.ckbSaveSource.NoBtnMouseDown = null;
            this.ckbSaveSource.NoBtnMouseOn = null;
            this.ckbSaveSource.NoBtnNormal = null;
            this.ckbSaveSource.Size = new System.Drawing.Size(237, 16);
            this.ckbSaveSource.TabIndex = 12;
            this.ckbSaveSource.Text = "Save target file(s) in source folder";
            this.ckbSaveSource.UseVisualStyleBackColor = false;
            this.ckbSaveSource.YesBtnDisabled = null;
            this.ckbSaveSource.YesBtnMouseDown = null;
            this.ckbSaveSource.YesBtnMouseOn = null;
            this.ckbSaveSource.YesBtnNormal = null;
            this.ckbSaveSource.CheckedChanged += new System.EventHandler(this.ckbSaveSource_CheckedChanged);
            // 
            // btnOption
            // 
            this.btnOption.BackColor = System.Drawing.Color.Transparent;
            this.btnOption.Location = new System.Drawing.Point(33, 351);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(40, 49);
            this.btnOption.TabIndex = 9;
            this.btnOption.ClientSizeChanged += new System.EventHandler(this.btnOption_ClientSizeChanged);
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnHTML
            // 
            this.btnHTML.BackColor = System.Drawing.Color.Transparent;
            this.btnHTML.Location = new System.Drawing.Point(295, 351);
            this.btnHTML.Name = "btnHTML";
            this.btnHTML.Size = new System.Drawing.Size(40, 49);
            this.btnHTML.TabIndex = 7;
            this.btnHTML.Click += new System.EventHandler(this.btnOutPut_Click);
            // 
            // btnSelectPage
            // 
            this.btnSelectPage.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectPage.Location = new System.Drawing.Point(152, 281);

            this.btnSelectPage.Name = "btnSelectPage";
            this.btnSelectPage.Size = new System.Drawing.Size(22, 19);
            this.btnSelectPage.TabIndex = 8;
            this.btnSelectPage.Click += new System.EventHandler(this.btnSelectPage_Click);
            this.btnSelectPage.Leave += new System.EventHandler(this.btnSelectPage_Leave);
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectPath.Location = new System.Drawing.Point(329, 468);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(24, 18);
            this.btnSelectPath.TabIndex = 8;
            this.btnSelectPath.Click += new System.EventHandler(this.btnSelectPath_Click);
            // 
            // btnOpenPath
            // 
            this.btnOpenPath.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenPath.Location = new System.Drawing.Point(370, 471);
            this.btnOpenPath.Name = "btnOpenPath";
            this.btnOpenPath.Size = new System.Drawing.Size(56, 18);
            this.btnOpenPath.TabIndex = 8;
            this.btnOpenPath.Click += new System.EventHandler(this.btnOpenPath_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.BackColor = System.Drawing.Color.Transparent;
            this.btnConvert.Location = new System.Drawing.Point(435, 418);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(121, 49);
            this.btnConvert.TabIndex = 8;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(435, 351);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 49);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEpub
            // 
            this.btnEpub.BackColor = System.Drawing.Color.Transparent;
            this.btnEpub.Location = new System.Drawing.Point(343, 351);
            this.btnEpub.Name = "btnEpub";
            this.btnEpub.Size = new System.Drawing.Size(36, 49);

            this.btnEpub.TabIndex = 8;
            this.btnEpub.Click += new System.EventHandler(this.btnOutPut_Click);


            // 
            // btnWord
            // 
            this.btnWord.BackColor = System.Drawing.Color.Transparent;
            this.btnWord.Location = new System.Drawing.Point(163, 351);
            this.btnWord.Name = "btnWord";
            this.btnWord.Size = new System.Drawing.Size(38, 49);
            this.btnWord.TabIndex = 6;
            this.btnWord.Click += new System.EventHandler(this.btnOutPut_Click);

            // 
            // btnText
            // 
            this.btnText.BackColor = System.Drawing.Color.Transparent;
            this.btnText.Location = new System.Drawing.Point(207, 351);
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(38, 49);
            this.btnText.TabIndex = 6;
            this.btnText.Click += new System.EventHandler(this.btnOutPut_Click);
            // 
            // btnImg
            // 
            this.btnImg.BackColor = System.Drawing.Color.Transparent;
            this.btnImg.Location = new System.Drawing.Point(251, 351);
            this.btnImg.Name = "btnImg";
            this.btnImg.Size = new System.Drawing.Size(38, 49);
            this.btnImg.TabIndex = 5;

            this.btnImg.Click += new System.EventHandler(this.btnOutPut_Click);

            // 
            // btnPurchase
            // 
            this.btnPurchase.BackColor = System.Drawing.Color.Transparent;
            this.btnPurchase.Location = new System.Drawing.Point(543, 49);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(28, 21);
            this.btnPurchase.TabIndex = 2;
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.Transparent;
            this.btnRegist.Location = new System.Drawing.Point(511, 49);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(26, 21);
            this.btnRegist.TabIndex = 1;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(543, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(28, 21);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMini
            // 
            this.btnMini.BackColor = System.Drawing.Color.Transparent;
            this.btnMini.Location = new System.Drawing.Point(511, 12);
            this.btnMini.Name = "btnMini";
            this.btnMini.Size = new System.Drawing.Size(26, 21);
            this.btnMini.TabIndex = 0;
            this.btnMini.Click += new System.EventHandler(this.btnMini_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.Location = new System.Drawing.Point(478, 12);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(27, 21);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Location = new System.Drawing.Point(241, 49);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(94, 21);
            this.btnClear.TabIndex = 0;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.Location = new System.Drawing.Point(125, 49);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(94, 21);
            this.btnRemove.TabIndex = 0;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.BackColor = System.Drawing.Color.Transparent;
            this.btnAddFiles.Location = new System.Drawing.Point(12, 49);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(94, 21);
            this.btnAddFiles.TabIndex = 0;
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // lvShow
            // 
            this.lvShow.AllowColumnReorder = true;
            this.lvShow.BackColor = System.Drawing.Color.White;
            this.lvShow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvShow.ColumnsHeaderBackImg = null;
            this.lvShow.ForeColor = System.Drawing.Color.White;
            this.lvShow.FullRowSelect = true;
            this.lvShow.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvShow.ItemCount = 17;
            this.lvShow.Location = new System.Drawing.Point(12, 101);
            this.lvShow.Name = "lvShow";
            this.lvShow.OwnerDraw = true;
            this.lvShow.PanListViewHeaderBackColor = System.Drawing.Color.Empty;
            this.lvShow.SelectedColor = System.Drawing.Color.Blue;
            this.lvShow.Size = new System.Drawing.Size(561, 163);
            this.lvShow.TabIndex = 13;
            this.lvShow.UseCompatibleStateImageBehavior = false;
            this.lvShow.View = System.Windows.Forms.View.Details;
            this.lvShow.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvShow_ColumnWidthChanged);
            this.lvShow.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvShow_ColumnWidthChanging);
            this.lvShow.SelectedIndexChanged += new System.EventHandler(this.lvShow_SelectedIndexChanged);
            this.lvShow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvShow_MouseClick);
            this.lvShow.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvShow_MouseDoubleClick);
            this.lvShow.MouseLeave += new System.EventHandler(this.lvShow_MouseLeave);
            this.lvShow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvShow_MouseMove);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 57;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "File Name";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Size";
            this.columnHeader3.Width = 63;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Total Pages";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Selected Pages";
            this.columnHeader5.Width = 84;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Output Type";
            this.columnHeader6.Width = 84;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Status";
            this.columnHeader7.Width = 81;
            // 
            // FrmMain
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(585, 514);
            this.ContextMenuStrip = this.cmsLstView;
            this.Controls.Add(this.prbConverting);
            this.Controls.Add(this.txtSelectPage);
            this.Controls.Add(this.panListViewHeader);
            this.Controls.Add(this.ckbCustomize);
            this.Controls.Add(this.ckbSaveSource);
            this.Controls.Add(this.lsbSelectPage);
            this.Controls.Add(this.txtOutPath);
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.btnHTML);

            this.Controls.Add(this.btnSelectPage);
            this.Controls.Add(this.btnSelectPath);
            this.Controls.Add(this.btnOpenPath);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEpub);
            this.Controls.Add(this.btnWord);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.btnText);
            this.Controls.Add(this.btnImg);
            this.Controls.Add(this.labSelect);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMini);
            this.Controls.Add(this.btnHelp);

            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAddFiles);
            this.Controls.Add(this.lvShow); 
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EvreTix PDF Converter";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.Controls.SetChildIndex(this.lvShow, 0);
			this.Controls.SetChildIndex(this.btnAddFiles, 0);
			this.Controls.SetChildIndex(this.btnRemove, 0);
			this.Controls.SetChildIndex(this.btnClear, 0);
			this.Controls.SetChildIndex(this.btnHelp, 0);
			this.Controls.SetChildIndex(this.btnMini, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnRegist, 0);
			this.Controls.SetChildIndex(this.btnPurchase, 0);
			this.Controls.SetChildIndex(this.labSelect, 0);
			this.Controls.SetChildIndex(this.btnImg, 0);
			this.Controls.SetChildIndex(this.btnText, 0);
			this.Controls.SetChildIndex(this.labTitle, 0);
			this.Controls.SetChildIndex(this.btnWord, 0);
			this.Controls.SetChildIndex(this.btnEpub, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnConvert, 0);
			this.Controls.SetChildIndex(this.btnOpenPath, 0);
			this.Controls.SetChildIndex(this.btnSelectPath, 0);
			this.Controls.SetChildIndex(this.btnSelectPage, 0);
			this.Controls.SetChildIndex(this.btnHTML, 0);
			this.Controls.SetChildIndex(this.btnOption, 0);
			this.Controls.SetChildIndex(this.txtOutPath, 0);
			this.Controls.SetChildIndex(this.lsbSelectPage, 0);
			this.Controls.SetChildIndex(this.ckbSaveSource, 0);
			this.Controls.SetChildIndex(this.ckbCustomize, 0);
			this.Controls.SetChildIndex(this.panListViewHeader, 0);

			this.Controls.SetChildIndex(this.txtSelectPage, 0);
			this.Controls.SetChildIndex(this.prbConverting, 0);
			this.Controls.SetChildIndex(this.pic_main, 0);
			((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
			this.cmsHelp.ResumeLayout(false);
			this.cmsLstView.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

    }
}
