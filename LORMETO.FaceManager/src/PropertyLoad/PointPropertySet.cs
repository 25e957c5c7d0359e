/*
 * Sets a Point property from text written as x,y, so "10,20" gives Point(10, 20); fewer than two
 * values or a non-number throw, and the caller reports it.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace LORMETO.FaceManager.PropertyLoad
{
    class PointPropertySet : IPropertySet
    {
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            string[] values = propertyNode.InnerText.Trim().Split(new char[] { ',' });
            int x = Convert.ToInt32(values[0]);
            int y = Convert.ToInt32(values[1]);
            Point point = new Point(x, y);
            property.SetValue(control, point, null);
        
        }
    }
}
