/*
 * Parses the node text as a member name of the property's own enum type, so <Dock
 * type="Enum">Fill</Dock> sets DockStyle.Fill; a bad name throws to the caller.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;

namespace LORMETO.FaceManager.PropertyLoad
{
    class EnumPropertySet: IPropertySet
    {
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
           object enumValue = Enum.Parse(property.PropertyType, propertyNode.InnerText);
           property.SetValue(control, enumValue, null);
        }
    }
}
