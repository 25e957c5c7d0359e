/*
 * Cuts one skin picture into several images and assigns them to named image properties of an
 * object held in the control's property. The Sort node lists the targets. If the property is
 * empty, a new object is created first with its parameterless constructor.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using LORMETO.Basic;

namespace LORMETO.FaceManager.PropertyLoad
{
    class ImageListPropertySet : ImagePropertySet
    {
        public override void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            // If the property holds no object yet, a new one is created and stored first; a type
            // with no parameterless constructor makes the method return without change.
            object valueObj = property.GetValue(control, null);
            if (valueObj == null)
            {
                ConstructorInfo constructor = property.PropertyType.GetConstructor(Type.EmptyTypes);
                if (constructor == null)
                {
                    return;
                }
                valueObj = constructor.Invoke(null);
                property.SetValue(control, valueObj, null);
            }
            Image img = GetImageByXml(skinInfo, propertyNode);
            XmlNode isVerticalNode = propertyNode.SelectSingleNode("IsVertical");
            bool isVertical = false;
            if (isVerticalNode != null)
            {
                isVertical = Convert.ToBoolean(isVerticalNode.InnerText);
            }
            // The Sort node is required: without it the call fails and SetControlProperties shows
            // the error.
            XmlNode sortNode = propertyNode.SelectSingleNode("Sort");
            string[] sortName = sortNode.InnerText.Split(new char[] { ';' });
            // One sub-image is asked for per Sort entry; IsVertical, false when absent, is passed
            // on to GetSubImages.
            Image[] imgs = img.GetSubImages(sortName.Length, isVertical);

            for (int i = 0; i < imgs.Length; i++)
            {
                // Each entry may name several properties separated by commas. With Sort
                // "Normal;Hover,Focus;Pressed", the first image goes to Normal, the second to both
                // Hover and Focus, and the third to Pressed; names the type lacks are skipped.
                string[] childProperties = sortName[i].Split(new char[] { ',' });
                foreach (string childProperty in childProperties)
                {
                    PropertyInfo childInfo = property.PropertyType.GetProperty(childProperty);
                    if (childInfo != null)
                    {
                        childInfo.SetValue(valueObj, imgs[i], null);
                    }
                }
            }
        }
    }
}
