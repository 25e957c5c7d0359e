/*
 * Holds one parsed language file: its name, its path and the loaded XML. FaceOption.SetLanguage
 * reads the Form nodes from that XML. GetLanguageInfoByXmlFile builds an instance, or returns null
 * for any file it can't use.
 */
using System;
using System.Xml;

namespace LORMETO.FaceManager
{
    internal class LanguageInfo
    {
        /// <summary>
        /// 语言名称
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 语言文件地址
        /// </summary>
        private string _filePath;
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
        /// <summary>
        /// 语言属性的XML
        /// </summary>
        private XmlDocument _xmlDoc;
        public XmlDocument XmlDoc
        {
            get { return _xmlDoc; }
            set { _xmlDoc = value; }
        }
        /// <summary>
        /// 创建语言属性类的实例
        /// </summary>
        /// <param name="filePath">语言文件地址</param>
        /// <returns></returns>
        internal static LanguageInfo GetLanguageInfoByXmlFile(string filePath)
        {
            LanguageInfo info = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, no external DTDs or entities are fetched while the file loads.
                doc.XmlResolver = null;
                doc.Load(filePath);

                // The path matches only a Language root that has a name attribute. Otherwise
                // xnName is null and the next line throws; the catch turns that into null, so
                // LoadLanguages skips the file.
                XmlNode xnName = doc.SelectSingleNode("/Language[@name]");
                info = new LanguageInfo();
                info.Name = xnName.Attributes["name"].Value;
                info.FilePath = filePath;
                info.XmlDoc = doc;
            }
            catch (Exception)
            {
                info = null;
            }
            return info;
        }
    }
}
