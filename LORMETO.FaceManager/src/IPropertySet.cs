/*
 * Contract for handlers that turn one XML property node into a value and assign it to a control's
 * property.
 */
using System.Xml;
using System.Windows.Forms;
using System.Reflection;


namespace LORMETO.FaceManager
{
    interface IPropertySet
    {
        void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode);
    }
}
