/*
 * Sets a Rectangle property from text written as x,y,width,height, so "0,0,100,30" is a 100 by 30
 * rectangle at the origin; fewer than four values or a non-number throw.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using LORMETO.Basic;

namespace LORMETO.FaceManager.PropertyLoad
{
    class RectanglePropertySet : IPropertySet
    {
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            string[] values = propertyNode.InnerText.Trim().Split(new char[] { ',' });
            int x = Convert.ToInt32(values[0]);
            int y = Convert.ToInt32(values[1]);
            int width = Convert.ToInt32(values[2]);
            int height = Convert.ToInt32(values[3]);
            Rectangle rectangle = new Rectangle(x, y, width, height);
            property.SetValue(control, rectangle, null);
        }
    }
}
