/*
 * Parses the node text with ColorTranslator.FromHtml, so values such as #FF0000 or named colors
 * like Red work, then assigns the resulting Color.
 */
using System.Reflection;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

namespace LORMETO.FaceManager.PropertyLoad
{
    class ColorPropertySet : IPropertySet
    {
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            Color color = ColorTranslator.FromHtml(propertyNode.InnerText);
            property.SetValue(control, color, null);
        }
    }
}
