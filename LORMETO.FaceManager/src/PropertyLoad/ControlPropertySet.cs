/*
 * Assigns another control from the same form to a property, looking it up by the name given in the
 * node text; if no form or no such control is found, nothing changes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LORMETO.Controls;

namespace LORMETO.FaceManager.PropertyLoad
{
    class ControlPropertySet : IPropertySet
    {
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            Control fcon = control;
            Form frm = null;
            // Climbs Parent links until a Form is reached; the control itself counts if it is a
            // Form. A control not yet placed on a form stops at a null parent.
            while (frm==null)
            {
                frm = fcon as Form;
                fcon = fcon.Parent;
                if (fcon == null)
                {
                    break;
                }
            }
            if (frm == null)
            {
                return;
            }
            Control childCon = frm.FindChild(propertyNode.InnerText);
            if (childCon == null)
            {
                return;
            }
            try
            {
                // If the control found doesn't fit the property type, SetValue throws and the
                // catch leaves the property as it was.
                property.SetValue(control, childCon, null);
            }
            catch (Exception)
            {
            }
        }
    }
}
