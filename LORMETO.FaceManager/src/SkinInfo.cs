/*
 * Describes one skin folder: its name, its full path and two caches shared by every control that
 * uses the skin. The XML cache is keyed by control name and the image cache by picture file name.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace LORMETO.FaceManager
{
    internal class SkinInfo
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _directory;
        public string Directory
        {
            get { return _directory; }
            set { _directory = value; }
        }
        /// <summary>
        /// Xml字典，保存皮肤的集合
        /// </summary>
        public Dictionary<string, XmlDocument> SkinXmlDocument { get; set; }
        /// <summary>
        /// 图片字典，保存皮肤的集合
        /// </summary>
        public Dictionary<string, Image> SkinImages { get; set; }

        public SkinInfo()
        {
            // Both caches start empty and fill on first use; FaceOption and ImagePropertySet lock
            // each one before reading or adding.
            SkinXmlDocument = new Dictionary<string, XmlDocument>();
            SkinImages = new Dictionary<string, Image>();
        }
    }
}
