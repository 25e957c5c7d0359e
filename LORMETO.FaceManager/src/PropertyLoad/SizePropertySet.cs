/*
 * Sets a Size property from text written as width,height, so "200,100" gives Size(200, 100); fewer
 * than two values or a non-number throw, and the caller reports it.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace LORMETO.FaceManager.PropertyLoad
{
    class SizePropertySet : IPropertySet
    {
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            string[] values = propertyNode.InnerText.Trim().Split(new char[] { ',' });
            int width = Convert.ToInt32(values[0]);
            int height = Convert.ToInt32(values[1]);
            Size size = new Size(width, height);
            property.SetValue(control, size,null);
        }
    }
}
