/*
 * Handles nodes with type List; SetProperty has no body, so such nodes leave the control
 * unchanged.
 */
using System.Reflection;
using System.Xml;
using System.Windows.Forms;

namespace LORMETO.FaceManager.PropertyLoad
{
    class ListPropertySet : IPropertySet
    {
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
        }
    }
}
