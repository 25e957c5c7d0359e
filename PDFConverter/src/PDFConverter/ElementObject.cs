/*
 * Applies an XML skin to a form. Assigning ActiveFrm loads skins\<skin>\<form name>.xml from the
 * startup folder, reads three sprite-sheet paths and the list of per-control entries, then walks
 * the form's controls. Each control takes its bounds, state, font, colours and images from the
 * entry whose Name matches its own, and Panels are walked recursively. One entry at a time is
 * parsed into shared struct fields, which the setting code then reads, so parsing and applying
 * stay paired per control. Images are cut from the sheets into new bitmaps, and the sheets are
 * then disposed; one shared instance is exposed through eo.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using PDFConverter.CustContrls;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Text;

namespace PDFConverter
{
    class ElementObject
    {
        /// <summary>
        /// The constructor is private, so all skinning goes through this instance and shares its
        /// state: current form, loaded sheets and the entry being applied.
        /// </summary>
        public static ElementObject eo = new ElementObject();
        /// <summary>
        /// Skins root ending in a backslash; LoadXmlPro joins it with FselSkin and the form name.
        /// </summary>
        private string XmlPath = "";
        /// <summary>
        /// Skin folder name, "default" until SelSkin is assigned.
        /// </summary>
        private string FselSkin = "";
        /// <summary>
        /// Full sheet paths in the order of the PicPath children; the index used later is PicName
        /// minus one.
        /// </summary>
        private string[] PicPathStr = new string[3];
        /// <summary>
        /// Sheets loaded from PicPathStr; a slot stays null when its file is missing.
        /// </summary>
        private Bitmap[] PicArray = new Bitmap[3];
        /// <summary>
        /// Children of /Skin/Item/FileS, one per skinned control, searched by GetSelXmlN until the
        /// next load replaces them.
        /// </summary>
        private XmlNodeList controlNodeList;
        private Form FCurrentFrm;
        private string FCurrLangStr;

        /// <summary>
        /// Frame indexes within a button strip: normal, hover, pressed, disabled; GetPicBmp
        /// multiplies them by the frame size to find a frame's offset.
        /// </summary>
        const int ENormal = 0;
        const int EMouseHover = 1;
        const int EMouseDown = 2;
        const int EDisabled = 3;
        /// <summary>
        /// Frames per strip; a strip whose length divides evenly by this is split into equal
        /// frames.
        /// </summary>
        const int BtnShowStatCount = 4;

        /// <summary>
        /// Start of the language sheet's file name, which replaces the sheet with Id "2" in
        /// LoadXmlPro.
        /// </summary>
        const string LangNamePrefix = "I18n_lang_";

        /// <summary>
        /// All-zero rectangle handed to SetConSkinPro for the top-level controls and passed on
        /// unchanged to their children.
        /// </summary>
        private RElement ParElementDefult = new RElement(){left=0,Top=0,Height=0,Width=0};

        /// <summary>
        /// Pixel rectangle, used both for control bounds and for source regions within a sheet.
        /// </summary>
        struct RElement
        { 
            public int left;
            public int Top;
            public int Width;
            public int Height;
        }

        /// <summary>
        /// Filled per entry by GetElementInfo: ElementPos gives control bounds, EImage and EImageR
        /// are sheet regions, and EImageR is the second strip of the two-state buttons. A key
        /// missing from the entry leaves the value from the previous control, because ClearData is
        /// called without clearAll.
        /// </summary>
        RElement ElementPos, EImage, EImageR,EImageL,EImageM,EImageMO,
            EImageLast,EImageNext,EImageDel,EImageVideoPic,EImageMargVideoPic,EImageTypeBackPic,EImageProPic,
            BackImgRect,DelBtnRect,LeftBtnRect,RightBtnRect,SteupBtnRect;

        RElementStyle ElementStyle;
        RElementFont ElementFont;

        /// <summary>
        /// InitElFont resets these before each entry, so unlike the other fields the font values
        /// never carry over between controls.
        /// </summary>
        struct RElementFont
        {
            public string EFontName;
            public float EFontSize;
            public Color EFontColor;
            public Color EFrameColor;
            public FontStyle EFontStyle;
        }

        /// <summary>
        /// Colours applied to LORMETOListView controls: BackGroundColor becomes BackColor and
        /// SelectColor becomes SelectedColor.
        /// </summary>
        struct RElementStyle
        {
            public Color BackGroundColor;
            public Color SelectColor;
            public Color GridLineColor;
            public int StyleId;
        }

        /// <summary>
        /// ElementShowCaption is reset to false per entry; the other flags and numbers keep their
        /// old values when an entry leaves them out.
        /// </summary>
        bool ElementVisible;
        bool ElementEnable;
        /// <summary>
        /// Non-zero makes GetPicBmp read frames stacked vertically; zero reads them side by side.
        /// </summary>
        int PicGetTag;
        /// <summary>
        /// Sheet number from the PicName key, counted from 1.
        /// </summary>
        int ElementPicType;
        bool ElementShowCaption;

        /// <summary>
        /// Application.StartupPath has no trailing separator, so one is added before "skins".
        /// </summary>
        ElementObject()
        {
            XmlPath = Application.StartupPath + "\\skins\\";
            FselSkin = "default";
        }

        /// <summary>
        /// Language code used only for the sheet with Id "2"; it is read at the next ActiveFrm
        /// assignment, so set it before that.
        /// </summary>
        public string CurrLangStr
        {
            get { return FCurrLangStr; }
            set 
            {
                FCurrLangStr = value;
            }
        }

        /// <summary>
        /// Write-only, and nothing is reloaded here; the new skin takes effect when ActiveFrm is
        /// next assigned.
        /// </summary>
        public string SelSkin
        {
            set
            {
                FselSkin = value;
            }
        }

        /// <summary>
        /// Assigning a form is the entry point that skins it; assigning the same form again
        /// reapplies the skin.
        /// </summary>
        public Form ActiveFrm
        {
            get { return FCurrentFrm; }
            set 
            {
                // A null form is ignored and the current one stays.
                if (value == null)
                    return;
                FCurrentFrm = value;
                // Skinning must run before ClearBmp because the images are cut from the sheets
                // ClearBmp disposes; controls keep their own bitmaps made by KiCut.
                ChangeFrm();
                ClearBmp();
            }
        }
        
        //按当前窗口刷新皮肤
        private void ChangeFrm()
        {
            // Without a config file for this form, no control is changed.
            if (!LoadXmlPro())//加载指定目录下的皮肤配置文件

                return;

            // Only the form's direct children are visited here; Panel children are reached by
            // recursion in SetConSkinPro, and children of other containers are never visited.
            foreach (Control con in FCurrentFrm.Controls)
            {
               SetConSkinPro(con, ParElementDefult);
            }
        }

        //释放资源
        private void ClearBmp()
        {
            // Each loaded sheet is disposed; slots left empty by a missing file are skipped.
            foreach (Bitmap bitm in PicArray)
            { 
                if(bitm!=null)
                    bitm.Dispose();
            }
            // The slots are emptied, so a later form whose sheet is missing gets no disposed sheet.
            Array.Clear(PicArray, 0, PicArray.Length);
        }

        //加载并检查配置文件
        private bool LoadXmlPro()
        {
            string strSkinPath = XmlPath+FselSkin+"\\";

            // Example: skin "default" and form FrmMain give <startup
            // folder>\skins\default\FrmMain.xml.
            string frmXmlStr = strSkinPath + FCurrentFrm.Name + ".xml";
            //检查是否存在这个窗口所对应的配置文件
            if(!File.Exists(frmXmlStr))
                return false;

            //按当前窗口的加载配置
            XmlDocument doc = new XmlDocument();
            // With a null resolver, DTDs and external entities referenced by the file are not
            // fetched.
            doc.XmlResolver = null;
            // Malformed XML throws XmlException here and it reaches the ActiveFrm caller.
            doc.Load(frmXmlStr);

            //加载皮肤的全部图片路径
            XmlNode topNode  = doc.SelectSingleNode("/Skin/Item/PicPath");
            // PicPath must exist and its first three child nodes must be elements: a missing node
            // or fewer than three children throws NullReferenceException, and a comment or text
            // node fails the cast.
            XmlNodeList ListItems = topNode.ChildNodes;
            for(int i=0;i<3;i++)
            { 
                XmlElement EItem = (XmlElement)ListItems.Item(i);
                string tmpStr = EItem.GetAttribute("Id");
                // Sheet paths in the file are relative to the skin folder.
                PicPathStr[i] = strSkinPath+ EItem.GetAttribute("path");
                // Example: Id "2", CurrLangStr "en" and Type "png" give <skin
                // folder>I18n_lang_en.png in place of the path attribute.
                if (tmpStr == "2" && CurrLangStr!=null && CurrLangStr!="")
                {
                    PicPathStr[i] =strSkinPath + LangNamePrefix + CurrLangStr + "." + EItem.GetAttribute("Type");
                }
            }

            //加载全部控件
             topNode = doc.SelectSingleNode("/Skin/Item/FileS");
            // FileS must exist as well or this throws.
            controlNodeList = topNode.ChildNodes;

            //加载皮肤图片
            //检查图片文件存在否
            for (int i = 0; i < 3; i++)
            {
                // A missing sheet leaves its slot null, which KiCut turns into null images rather
                // than an error.
                if (File.Exists(PicPathStr[i]))
                {
                    // A Bitmap built from a path keeps the file open until it is disposed, which
                    // ClearBmp does once the form is skinned.
                    PicArray[i] = new Bitmap(PicPathStr[i]);
                }
            }
            // True even when none of the three sheet files existed.
            return true;
        }

        

        //从控件列表中找到这个控件皮肤参数并设置给控件
        private void SetConSkinPro(Control control,RElement ParElementDefult)
        {
            // With no matching entry the control is left as it is, and so are a Panel's children,
            // since this return comes before the recursion.
            XmlNode selNodeX = GetSelXmlN(control.Name);
            
            if(object.Equals(selNodeX,null))
                return;

            // Fills the shared fields read below.
            GetElementInfo(selNodeX);

            //若不是可随窗口改变大小的,则设置其位置大小
            if (control.Dock != DockStyle.Fill)
            {
                // Controls docked Fill keep the size the layout gives them; every other dock
                // style, Top and Left included, still takes fixed bounds.
                control.Width = ElementPos.Width;
                control.Height = ElementPos.Height;
                control.Left = ElementPos.left;
                control.Top = ElementPos.Top;
            }
            
            // Always set, so an entry without these keys gets the previous control's values, or
            // false before any entry has set them.
            control.Enabled = ElementEnable;
            control.Visible = ElementVisible;

            // The font is set before the image steps, whose early returns therefore never skip it.
            SetConFontPro(control);
            

            if (control is PictureBox)
            {
                // A zero-width or zero-height region means no image; this return also skips the
                // Panel recursion and button steps below.
                if (EImage.Width < 1 || EImage.Height < 1)
                    return;
                PictureBox tmpCon = (PictureBox)control;
                Image tmpImage = GetPicBmpT(EImage);

                // For picMain, every pixel matching the top-left pixel's colour becomes
                // transparent.
                if(tmpCon.Name=="picMain")
                {
                    Bitmap tmpBm = tmpImage as Bitmap;
                    // Null when the sheet is missing or the region cannot be cut.
                    if (tmpBm != null)
                    {
                        tmpBm.MakeTransparent(tmpBm.GetPixel(0, 0));
                        tmpImage = tmpBm;
                    }
                }
                tmpCon.Image = tmpImage;
                
            }
            else if (control is LORMETOListView)//listview
            {
                if (EImage.Width < 1 || EImage.Height < 1)
                    return;
                LORMETOListView tmpCon = (control as LORMETOListView);
                // Header image is the EImage region; colours come from the style keys and the font
                // colour.
                tmpCon.ColumnsHeaderBackImg = GetPicBmpT(EImage);
                tmpCon.BackColor = ElementStyle.BackGroundColor;
                tmpCon.ForeColor = ElementFont.EFontColor;
                tmpCon.SelectedColor = ElementStyle.SelectColor;
            }
            //若是容器控件，且含有子控件，则递归
            if (control is Panel)
            {
                // Children are skinned through the same shared fields, so after this loop they
                // hold the last child's entry.
                Panel tmpCon = (Panel)control;
                for (int tmpJ = 0; tmpJ <= tmpCon.Controls.Count - 1; tmpJ++)
                {
                    // Recursion depth follows the nesting of Panels.
                    SetConSkinPro(tmpCon.Controls[tmpJ],ParElementDefult);
                }
            }
            
            if (control is NewRadioButton)
            {
                if (EImage.Width < 1 || EImage.Height < 1)
                    return;
                NewRadioButton tmpCon = (NewRadioButton)control;
                // Yes images come from the EImage strip and No images from the EImageR strip, each
                // strip cut into four frames by GetPicBmp.
                tmpCon.YesBtnNormal = GetPicBmp(ENormal, EImage);
                tmpCon.YesBtnMouseOn = GetPicBmp(EMouseHover, EImage);
                tmpCon.YesBtnMouseDown = GetPicBmp(EMouseDown, EImage);
                tmpCon.YesBtnDisabled = GetPicBmp(EDisabled, EImage);
                tmpCon.NoBtnNormal = GetPicBmp(ENormal, EImageR);
                tmpCon.NoBtnMouseOn = GetPicBmp(EMouseHover, EImageR);
                tmpCon.NoBtnMouseDown = GetPicBmp(EMouseDown, EImageR);
                tmpCon.NoBtnDisabled = GetPicBmp(EDisabled, EImageR);

            }

            //判断NewCheckButton这个自定义控件
            if (control is NewCheckButton)
            {
                if (EImage.Width < 1 || EImage.Height < 1)
                    return;
                // Same eight-image layout as for NewRadioButton.
                NewCheckButton tmpCon = (NewCheckButton)control;
                tmpCon.YesBtnNormal = GetPicBmp(ENormal, EImage);
                tmpCon.YesBtnMouseOn = GetPicBmp(EMouseHover, EImage);
                tmpCon.YesBtnMouseDown = GetPicBmp(EMouseDown, EImage);
                tmpCon.YesBtnDisabled = GetPicBmp(EDisabled, EImage);
                tmpCon.NoBtnNormal = GetPicBmp(ENormal, EImageR);
                tmpCon.NoBtnMouseOn = GetPicBmp(EMouseHover, EImageR);
                tmpCon.NoBtnMouseDown = GetPicBmp(EMouseDown, EImageR);
                tmpCon.NoBtnDisabled = GetPicBmp(EDisabled, EImageR);

            }
        }

        //从Xml节点中获取指定控件的配置
        private XmlNode GetSelXmlN(string controlName)
        {
            // Linear, case-sensitive search in which the first entry with the control's Name wins
            // and later duplicates are ignored; null means no entry, and every node must be an
            // element or the cast throws.
            XmlNode selNodeX=null;

            foreach(XmlNode nodeX in controlNodeList)
            {
                XmlElement EItem=(XmlElement)nodeX;
                if(EItem.GetAttribute("Name")==controlName)
                {
                    selNodeX = nodeX;
                    break;
                }
            }
            return selNodeX;
        }

        //获取配置文件中指定控件的配置信息
        private void GetElementInfo(XmlNode SelNodeX)
        {
            // Font defaults are reset first so font keys never carry over; ClearData called
            // without an argument resets nothing.
            InitElFont();//初始化字体

            ClearData();

            ElementShowCaption = false;//初始为假
            // Each child's Name attribute picks one field and its InnerText is parsed; unknown
            // names are ignored, and a repeated name overwrites the earlier value.
            foreach (XmlNode cnode in SelNodeX.ChildNodes)
            {
                XmlElement element = (XmlElement)cnode;
                
                string valueStr = element.GetAttribute("Name");
                // Boolean keys take "True" or "False" in any letter case; other text throws
                // FormatException.
                if (valueStr == "Enabled") 
                    ElementEnable = Convert.ToBoolean(element.InnerText);
                if (valueStr == "ShowCaption")
                    ElementShowCaption = Convert.ToBoolean(element.InnerText);
                if (valueStr == "Visible") 
                    ElementVisible = Convert.ToBoolean(element.InnerText);
                // Integer keys must hold whole numbers: "12.5" or "" throws FormatException.
                if (valueStr == "Left")
                    ElementPos.left =Convert.ToInt32(element.InnerText);
                if (valueStr == "Top")
                    ElementPos.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "Width") 
                    ElementPos.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "Height") 
                    ElementPos.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicName") 
                    ElementPicType = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicPosLeft") 
                    EImage.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicPosTop") 
                    EImage.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicPosWidth") 
                    EImage.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicPosHeight") 
                    EImage.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarLeftL") 
                    EImageL.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarTopL") 
                    EImageL.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarWidthL") 
                    EImageL.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarHeightL") 
                    EImageL.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarPosLeft") 
                    EImageR.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarPosTop") 
                    EImageR.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarPosWidth") 
                    EImageR.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarPosHeight") 
                    EImageR.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarLeftM") 
                    EImageM.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarTopM") 
                    EImageM.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarWidthM") 
                    EImageM.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarHeightM") 
                    EImageM.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarLeftMO") 
                    EImageMO.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarTopMO") 
                    EImageMO.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarWidthMO") 
                    EImageMO.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicBarHeightMO") 
                    EImageMO.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicLastLeft")                 
                    EImageLast.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicLastTop")                  
                    EImageLast.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicLastWidth") 
                    EImageLast.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicLastHeight") 
                    EImageLast.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicNextLeft") 
                    EImageNext.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicNextTop") 
                    EImageNext.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicNextWidth") 
                    EImageNext.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicNextHeight") 
                    EImageNext.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicDelLeft") 
                    EImageDel.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicDelTop") 
                    EImageDel.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicDelWidth") 
                    EImageDel.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "PicDelHeight") 
                    EImageDel.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "VideoPicLeft") 
                    EImageVideoPic.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "VideoPicTop") 
                    EImageVideoPic.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "VideoPicWidth") 
                    EImageVideoPic.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "VideoPicHeight") 
                    EImageVideoPic.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "MargVideoPicLeft") 
                    EImageMargVideoPic.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "MargVideoPicTop") 
                    EImageMargVideoPic.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "MargVideoPicWidth") 
                    EImageMargVideoPic.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "MargVideoPicHeight") 
                    EImageMargVideoPic.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "TypeBackPicLeft") 
                    EImageTypeBackPic.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "TypeBackPicTop") 
                    EImageTypeBackPic.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "TypeBackPicWidth") 
                    EImageTypeBackPic.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "TypeBackPicHeight") 
                    EImageTypeBackPic.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "ProPicLeft") 
                    EImageProPic.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "ProPicTop") 
                    EImageProPic.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "ProPicWidth") 
                    EImageProPic.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "ProPicHeight") 
                    EImageProPic.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "BackImgLeft") 
                    BackImgRect.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "BackImgTop") 
                    BackImgRect.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "BackImgWidth") 
                    BackImgRect.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "BackImgHeight") 
                    BackImgRect.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "DelBtnLeft") 
                    DelBtnRect.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "DelBtnTop") 
                    DelBtnRect.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "DelBtnWidth") 
                    DelBtnRect.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "DelBtnHeight") 
                    DelBtnRect.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "LeftBtnLeft") 
                    LeftBtnRect.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "LeftBtnTop") 
                    LeftBtnRect.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "LeftBtnWidth") 
                    LeftBtnRect.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "LeftBtnHeight") 
                    LeftBtnRect.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "RightBtnLeft") 
                    RightBtnRect.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "RightBtnTop") 
                    RightBtnRect.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "RightBtnWidth") 
                    RightBtnRect.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "RightBtnHeight") 
                    RightBtnRect.Height = Convert.ToInt32(element.InnerText);
                if (valueStr == "SteupBtnLeft") 
                    SteupBtnRect.left = Convert.ToInt32(element.InnerText);
                if (valueStr == "SteupBtnTop") 
                    SteupBtnRect.Top = Convert.ToInt32(element.InnerText);
                if (valueStr == "SteupBtnWidth") 
                    SteupBtnRect.Width = Convert.ToInt32(element.InnerText);
                if (valueStr == "SteupBtnHeight") 
                    SteupBtnRect.Height = Convert.ToInt32(element.InnerText);
                // Parsed as an integer and stored as float, so "9" works and "9.5" throws; without
                // this key the size stays 8.26 from InitElFont.
                if (valueStr == "FontSize") 
                    ElementFont.EFontSize = Convert.ToInt32(element.InnerText);
                if (valueStr == "FontName") 
                    ElementFont.EFontName = element.InnerText;
                // Bold and italic are only ever added to the Regular style set by InitElFont; a
                // false value leaves the style unchanged.
                if (valueStr == "FontStyleBold" && Convert.ToBoolean(element.InnerText)) 
                    ElementFont.EFontStyle |= FontStyle.Bold;
                if (valueStr == "FontStyleItalic" && Convert.ToBoolean(element.InnerText)) 
                    ElementFont.EFontStyle |= FontStyle.Italic;
                // HTML colour text such as "#FF0000" or "Red".
                if (valueStr == "FontColor") 
                    ElementFont.EFontColor = ColorTranslator.FromHtml(element.InnerText);
                if (valueStr == "FrameColor") 
                    ElementFont.EFrameColor = ColorTranslator.FromHtml(element.InnerText);
                if (valueStr == "BackGroundColor") 
                    ElementStyle.BackGroundColor = ColorTranslator.FromHtml(element.InnerText);
                if (valueStr == "SelectColor") 
                    ElementStyle.SelectColor = ColorTranslator.FromHtml(element.InnerText);
                if (valueStr == "GridLineColor")
                    ElementStyle.GridLineColor = ColorTranslator.FromHtml(element.InnerText);
                if (valueStr == "StyleId") 
                    ElementStyle.StyleId = Convert.ToInt32(element.InnerText);
                // Selects the strip direction used by GetPicBmp.
                if (valueStr == "PicGetTag") 
                    PicGetTag = Convert.ToInt32(element.InnerText);
            }
        }

        //初始化字体的设置
        private void InitElFont()
        {
            // Defaults applied before every entry; a font key in the entry then overrides one of
            // them.
            ElementFont.EFontSize = 8.26F;
            ElementFont.EFontName = "Microsoft Sans Serif";
            ElementFont.EFontColor = Color.Black;
            ElementFont.EFontStyle = FontStyle.Regular;
            ElementFont.EFrameColor = Color.Black;
        }

        /// <summary>
        /// Resets state only when clearAll is true; GetElementInfo passes no argument, so that call
        /// changes nothing.
        /// </summary>
        private void ClearData(bool clearAll=false)
        {
            if(clearAll)
            {
                for (int i = 0; i < 3; i++)
                {
                    PicPathStr[i] = "\0";
                }
                ElementPos.left = 0;
                ElementPos.Top = 0;
                ElementPos.Width = 0;
                ElementPos.Height = 0;
                EImage.left = 0;
                EImage.Top = 0;
                EImage.Width = 0;
                EImage.Height = 0;
                EImageR.left = 0;
                EImageR.Top = 0;
                EImageR.Width = 0;
                EImageR.Height = 0;
                ElementStyle.BackGroundColor = Color.Black;
                ElementStyle.SelectColor = Color.Black;
                ElementStyle.GridLineColor = Color.Black;
                ElementStyle.StyleId = 0;
                ElementVisible = false;
                ElementEnable = false;
                ElementPicType = 0;
                PicGetTag = 0;
            }
        }

        //设置控件的字体
        private void SetConFontPro(Control control)
        {
            // A new Font on each call; when FontName is not installed, GDI+ substitutes a default
            // family instead of throwing.
            control.Font = new Font(ElementFont.EFontName, ElementFont.EFontSize, ElementFont.EFontStyle);
            control.ForeColor = ElementFont.EFontColor;
        }

        //设置控件指定状态下的图片
        private Bitmap GetPicBmp(int state, RElement image)
        {
            // PicName must be 1 to 3; 0, the field's default, throws IndexOutOfRangeException. An
            // empty slot gives a null sheet, and KiCut returns null for it. state is the frame
            // index 0 to 3.
            Bitmap sourceBmp = PicArray[ElementPicType - 1];	
            int frameSize = 0;
            Bitmap Temp;

            // Non-zero PicGetTag stacks frames from top to bottom. Example: Height 80 gives
            // frameSize 20, so state 2 is cut 20 rows tall starting at Top + 40; with a height
            // that is not a multiple of 4, the control height is used instead.
            if (Convert.ToBoolean(PicGetTag))
            {
                if (image.Height % BtnShowStatCount == 0)
                    frameSize = image.Height / BtnShowStatCount;
                else 
                    frameSize = ElementPos.Height;
                
                KiCut(out Temp,sourceBmp,image.left,image.Top+state * frameSize,image.Width,frameSize);
                return Temp;
            }
            else
            {
                // Otherwise frames sit side by side. Example: Width 120 gives 30, so state 3
                // starts at left + 90 and is 30 wide; a width of 122 uses ElementPos.Width as the
                // frame width.
                if (image.Width % BtnShowStatCount == 0)
                    frameSize = image.Width / BtnShowStatCount;
                else
                    frameSize = ElementPos.Width;
                KiCut(out Temp, sourceBmp, image.left+(state * frameSize), image.Top,frameSize, image.Height);
                return Temp;
            }
        }

        //设置控件的图片
        private Image GetPicBmpT(RElement EImage)
        {
            // Same PicName rule as GetPicBmp, but the whole region is cut as one image.
            Bitmap sourceBmp = PicArray[ElementPicType - 1];

            Bitmap tmpImage;

            KiCut(out tmpImage, sourceBmp, EImage.left, EImage.Top, EImage.Width, EImage.Height);
            return tmpImage;
        }

        //切图
        private void KiCut(out Bitmap Temp, Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            // Gives a new bitmap holding a copy of the region, or null when the sheet is null, the
            // region starts outside it, or drawing fails.
            if (b == null)
            {
                Temp = null;
                return;
            }
            int w = b.Width;
            int h = b.Height;

            // An outside start does not return here: the clamping below then yields a width or
            // height of zero or less, the Bitmap constructor throws, and the catch gives null.
            if (StartX >= w || StartY >= h)
            {
                Temp = null;
            }
            // Clamp to the sheet. Example: w 100, StartX 80 and iWidth 40 give 20.
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }
            Temp = null;
            try
            {
                // Uses the sheet's pixel format; for an indexed format Graphics.FromImage throws
                // and the result is null.
                Temp = new Bitmap(iWidth, iHeight, b.PixelFormat);

                Graphics g = Graphics.FromImage(Temp);
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight),
                   new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
            }
            catch
            {
                // A partly built bitmap is disposed, so only a complete copy or null leaves this
                // method.
                if (Temp != null)
                    Temp.Dispose();
                Temp = null;
            }
        }
    }
}
