/*
 * Loads a part of a skin picture and assigns it to an image property. GetImageByXml checks the
 * PictureName and Rectangle nodes and caches the whole picture per skin. It then passes the four
 * Rectangle numbers to GetSubImages and can apply SetTransparent. ImageListPropertySet reuses
 * GetImageByXml and overrides SetProperty.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using LORMETO.Basic;

namespace LORMETO.FaceManager.PropertyLoad
{
    class ImagePropertySet : IPropertySet
    {
        protected static System.Drawing.Image GetImageByXml(SkinInfo skinInfo, XmlNode propertyNode)
        {
            System.Drawing.Image img, skinPicture;
            XmlNode pictureNode = propertyNode.SelectSingleNode("PictureName");
            // PictureName is a file name inside the skin folder; a missing node, empty text or a
            // missing file throws, and the caller reports it.
            if (pictureNode == null || string.IsNullOrEmpty(pictureNode.InnerText) || !System.IO.File.Exists(skinInfo.Directory + "\\" + pictureNode.InnerText))
            {
                throw new Exception("Skin File Error.");
            }

            //从皮肤集合中取图片集合，如果没有则创建
            lock (skinInfo.SkinImages)
            {
                if (!skinInfo.SkinImages.ContainsKey(pictureNode.InnerText))
                {
                    System.Drawing.Image backPicture = System.Drawing.Image.FromFile(skinInfo.Directory + "\\" + pictureNode.InnerText);
                    skinInfo.SkinImages.Add(pictureNode.InnerText, backPicture);
                }
                skinPicture = skinInfo.SkinImages[pictureNode.InnerText];
            }

            XmlNode sourceNode = propertyNode.SelectSingleNode("Rectangle");
            if (sourceNode == null || string.IsNullOrEmpty(sourceNode.InnerText))
            {
                throw new Exception("Skin File Error.");
            }
            // Rectangle holds four comma-separated integers, such as 0,0,32,32, passed in order to
            // GetSubImages; fewer than four values or a non-number throw.
            string[] cutValues = sourceNode.InnerText.Split(new char[] { ',' });
            img = skinPicture.GetSubImages(Convert.ToInt32(cutValues[0]), Convert.ToInt32(cutValues[1]), Convert.ToInt32(cutValues[2]), Convert.ToInt32(cutValues[3]));

            XmlNode transparentNode = propertyNode.SelectSingleNode("NeedTransparent");
            // NeedTransparent is compared with "true" ignoring case; any other value leaves the
            // image as cut.
            if (transparentNode != null && !string.IsNullOrEmpty(transparentNode.InnerText) && transparentNode.InnerText.ToLower() == "true")
            {
                img = img.SetTransparent();
            }
            return img;
        }

        /// <summary>
        /// Virtual so ImageListPropertySet can spread one picture over several properties instead
        /// of assigning one image.
        /// </summary>
        public virtual void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            property.SetValue(control, GetImageByXml(skinInfo, propertyNode), null);
        }
    }
}
