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
            // Format is "width,height", for example "300,200".
            string[] pitValues = propertyNode.InnerText.Trim().Split(new char[] { ',' });
            int x = Convert.ToInt32(pitValues[0]);
            int y = Convert.ToInt32(pitValues[1]);
            Size size = new Size(x, y);
            property.SetValue(control, size,null);
        }
    }
}
