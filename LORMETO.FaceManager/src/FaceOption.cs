/*
 * Applies language text and skin settings to Windows Forms controls from XML files. LoadLanguages
 * and LoadSkins fill the static lists, SetInfo stores the chosen names, and LoadFaceForControl
 * then sets the icon, the language and the skin on a control. Both the language and the skin pass
 * are handled by SetControlProperties. It sets each property listed under Properties by
 * reflection, either directly or through a typed handler. It then recurses into the Controls
 * entries by name. All state is static and shared by every form, and the two Load methods must run
 * before LoadFaceForControl, because the lists stay null until they do.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using LORMETO.FaceManager.PropertyLoad;
using LORMETO.Controls;


namespace LORMETO.FaceManager
{
    /// <summary>
    /// 脸部替换处理类，设置程序控件的语言和皮肤
    /// </summary>
    public class FaceOption
    {
        #region 私有静态字段
        //当前皮肤
        private static string _skinName = "";
        //当前语言
        private static string _languageName = "";
        //皮肤地址
        private static string _skinPath = "";
        //语言地址
        private static string _languagePath = "";

        //自定义图标
        private static Icon _icon = null;
        #endregion

        #region 属性
        /// <summary>
        /// 语言配置文件集合
        /// </summary>
        private static List<LanguageInfo> Languages
        {
            get { return _languages; }
        }

        /// <summary>
        /// 语言配置文件集合
        /// </summary>
        private static List<LanguageInfo> _languages;

        /// <summary>
        /// 皮肤配置文件集合
        /// </summary>
        private static List<SkinInfo> Skins
        {
            get { return _skins; }
        }

        /// <summary>
        /// 皮肤配置文件集合
        /// </summary>
        private static List<SkinInfo> _skins;

        /// <summary>
        /// 皮肤自定义图标  
        /// </summary>
        public static Icon Icon
        {
            get
            {
                // On the first read with no icon set, icon.ico is loaded from the folder held in
                // _skinPath and cached; an icon assigned through the setter is returned as is.
                if (_icon == null && File.Exists(_skinPath + @"\icon.ico"))
                {
                    _icon  = Icon.ExtractAssociatedIcon(_skinPath + @"\icon.ico");
                }
                return _icon;
            }
            set { _icon = value; }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 遍历窗口中的控件根据当前语言包进行文字的替换
        /// </summary>
        /// <param name="con">窗体中的控件</param>

        private static void SetLanguage(Control con)
        {
            // Finds the language chosen by SetInfo, ignoring case; if the name matches no loaded
            // language, the control is left unchanged.
            LanguageInfo language = _languages.Find(delegate(LanguageInfo info)
            {
                return info.Name.ToUpper() == _languageName.ToUpper();
            });
            if (language == null)
            {
                return;
            }
            if (language.XmlDoc != null)
            {
                // Only the Form node whose name attribute equals the control's Name is used; a
                // form named MainForm reads /Language/Form[@name='MainForm']. No SkinInfo is
                // passed, so image handlers have no skin folder to read from here.
                XmlNode xnConsole = language.XmlDoc.SelectSingleNode(@"/Language/Form[@name='" + con.Name + @"']");
                if (xnConsole != null)
                {
                    SetControlProperties(con, xnConsole);
                }
            }
        }
        /// <summary>
        /// 遍历窗口中的控件根据当前皮肤进行控件属性的替换
        /// </summary>
        /// <param name="con">窗体中的控件</param>
        private static void SetSkin(Control con)
        {
            #region 加载用到的数据

            // Skins are matched by folder name, ignoring case; an unknown skin name leaves the
            // control unchanged.
            SkinInfo skin = _skins.Find(delegate(SkinInfo info)
            {
                return info.Name.ToUpper() == _skinName.ToUpper();
            });
            if (skin == null)
            {
                return;
            }
            // The lock makes the check-then-add on this skin's shared cache one step, so two
            // callers can't both add the same key. Each .skin file is parsed once and reused. A
            // missing file returns before anything is cached, so it is looked for again on the
            // next call.
            lock (skin.SkinXmlDocument)
            {
                if (!skin.SkinXmlDocument.ContainsKey(con.Name))
                {
                    if (!File.Exists(skin.Directory + @"\" + con.Name + ".skin"))
                    {
                        return;
                    }
                    XmlDocument docSkin = new XmlDocument();
                    // With no resolver, no external DTDs or entities are fetched while the file
                    // loads.
                    docSkin.XmlResolver = null;
                    // The file name is the control's Name: skin folder C:\Skins\Blue and control
                    // MainForm give C:\Skins\Blue\MainForm.skin.
                    docSkin.Load(skin.Directory + @"\" + con.Name + ".skin");
                    skin.SkinXmlDocument.Add(con.Name, docSkin);
                }
            }
            XmlNode xnSkin = skin.SkinXmlDocument[con.Name].SelectSingleNode("/Form");
            // The root may be Form or Control. If neither is present the skin file is skipped.
            if (xnSkin == null)
            {
                xnSkin = skin.SkinXmlDocument[con.Name].SelectSingleNode("/Control");
            }
            if (xnSkin != null)
            {
                // The SkinInfo is passed down so that image handlers can load pictures from this
                // skin's folder and share its image cache.
                SetControlProperties(con, xnSkin, skin);
            }
            #endregion
        }
        /// <summary>
        /// 递归替换子控件属性
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="controlXmlNode">控件对应的XML节点</param>
        /// <param name="skinInfo">皮肤的信息</param>
        private static void SetControlProperties(Control control, XmlNode controlXmlNode, SkinInfo skinInfo = null)
        {
            //替换属性
            XmlNode xnProperty = controlXmlNode.SelectSingleNode("Properties");
            // Properties are applied to this control first, then the Controls entries are applied
            // to its children, so a parent is always set before its children.
            XmlNode xnControls = controlXmlNode.SelectSingleNode("Controls");
            //如果未对控件的属性进行双语化则直接跳过不影响主流程
            if (xnProperty != null)
            {
                foreach (XmlNode propertyNode in xnProperty.ChildNodes)
                {
                    try
                    {
                        // GetProperty matches names case-sensitively; an XML element that names no
                        // public property of the control is skipped without a message.
                        PropertyInfo info = control.GetType().GetProperty(propertyNode.Name);
                        if (info != null)
                        {
                            //如果节点有指定类型则使用特殊处理类，不需要特殊处理的属性直接写值就可以了
                            if (propertyNode.Attributes["type"] != null)
                            {
                                // The type attribute picks a handler by name; type="Color" uses
                                // ColorPropertySet, which parses the text itself.
                                IPropertySet propertySet = PropertyFactory.GetPropertySet(propertyNode.Attributes["type"].Value);
                                propertySet.SetProperty(control, info, skinInfo, propertyNode);
                            }
                            else
                            {
                                // Plain values are converted from text to the property type, so
                                // <Text>Save</Text> sets a string and <Width>120</Width> sets the
                                // int 120; values such as colors or enums need a type attribute
                                // instead.
                                info.SetValue(control, Convert.ChangeType(propertyNode.InnerText, info.PropertyType), null);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure affects only this one property: it is shown in a message box
                        // and the loop goes on, so the rest of the form is still set.
                        MessageBox.Show("Skin configuration error:" + control.Name + " " + propertyNode.Name + "; error info:" + ex.Message);
                    }
                }

            }
            if (xnControls != null)
            {
                foreach (XmlNode childNode in xnControls.ChildNodes)
                {
                    // Child nodes with no name attribute are skipped, including comments and text,
                    // whose Attributes is null; so are names that FindChild can't resolve under
                    // this control.
                    if (childNode.Attributes != null && childNode.Attributes["name"] != null)
                    {
                        Control child = control.FindChild(childNode.Attributes["name"].Value);
                        if (child != null)
                        {
                            SetControlProperties(child, childNode, skinInfo);
                        }
                    }
                }
            }
        }
        #endregion

        #region 公有方法
        /// <summary>
        /// 加载语言
        /// </summary>
        /// <param name="languagePath">语言地址</param>
        public static void LoadLanguages(string languagePath)
        {
            // A missing folder or one with no files at all throws. A folder whose files include no
            // .lan file yields an empty list without an error.
            if (!Directory.Exists(languagePath))
            {
                throw new Exception("Language directory not fould.");
            }
            //语言文件集合
            string[] languageFiles = Directory.GetFiles(languagePath);
            if (languageFiles.Length <= 0)
            {
                throw new Exception("Language files are damaged.");
            }
            // Each call replaces the list, so languages from an earlier call are dropped.
            _languages = new List<LanguageInfo>();
            foreach (string languageFile in languageFiles)
            {
                // The extension is compared in lower case, so .LAN files count too; a file that
                // fails to parse comes back as null and is left out.
                if (Path.GetExtension(languageFile).ToLower().Equals(".lan"))
                {
                    LanguageInfo info = LanguageInfo.GetLanguageInfoByXmlFile(languageFile);
                    if (info != null)
                    {
                        Languages.Add(info);
                    }
                }
            }
        }

        /// <summary>
        /// 加载皮肤
        /// </summary>
        /// <param name="skinsPath">皮肤地址</param>
        public static void LoadSkins(string skinsPath)
        {
            // Each subfolder becomes one skin named after the folder. No skin file is read here:
            // the .skin files and pictures load later, when a control needs them.
            if (!Directory.Exists(skinsPath))
            {
                throw new Exception("Skins Not Fould!");
            }

            DirectoryInfo directory = new DirectoryInfo(skinsPath);
            DirectoryInfo[] directorys = directory.GetDirectories();
            if (directorys.Length <= 0)
            {
                throw new Exception("The skins files are damaged.");
            }
            // A new list means a new SkinInfo object for each skin, so files and images cached by
            // an earlier call are no longer used.
            _skins = new List<SkinInfo>();
            for (int i = 0; i < directorys.Length; i++)//循环得到皮肤文件夹，并保存配置文件
            {
                SkinInfo skin = new SkinInfo();
                skin.Name = directorys[i].Name;
                skin.Directory = directorys[i].FullName;
                Skins.Add(skin);
            }
        }
        /// <summary>
        /// 设置语言和皮肤
        /// </summary>
        /// <param name="skinName">皮肤</param>
        /// <param name="languageName">语言</param>
        public static void SetInfo(string skinName, string languageName)
        {
            // Only the names are stored here; nothing changes on screen until LoadFaceForControl
            // runs again for each form.
            _skinName = skinName;
            _languageName = languageName;
        }
        /// <summary>
        /// 指定窗体对象，根据加载的语言和皮肤替换控件内容
        /// </summary>
        /// <param name="con">窗体对象</param>
        public static void LoadFaceForControl(Control con)
        {
            if (con == null)
            {
                return;
            }
            Form form = con as Form;
            // Only Forms receive the icon, and reading Icon may load icon.ico on first use.
            if (form != null && Icon != null)
            {
                form.Icon = Icon;
            }
            // Language runs before skin, so when both files set the same property, the skin's
            // value is the one that stays.
            SetLanguage(con);//设置语言
            SetSkin(con);//替换皮肤
        }
        #endregion
    }
}
