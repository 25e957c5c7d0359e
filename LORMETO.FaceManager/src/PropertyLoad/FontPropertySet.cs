/*
 * Builds a new Font for a property, starting from the control's current font and changing only the
 * parts named by child elements. FontFamily, Size and GraphicsUnit are read by name. Any other
 * child element is taken as a FontStyle flag with a true or false value. A child whose value fails
 * to parse is ignored, so the other children still apply.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace LORMETO.FaceManager.PropertyLoad
{
    class FontPropertySet : IPropertySet
    {
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            // The current family, size and style are the defaults, so a node that sets only Size
            // keeps the family and style unchanged.
            FontFamily family = control.Font.FontFamily;
            float size = control.Font.Size;
            FontStyle style = control.Font.Style;
            // The unit defaults to Point no matter what unit the current font uses.
            GraphicsUnit unit = GraphicsUnit.Point;
            foreach (XmlNode childXmlNode in propertyNode.ChildNodes)
            {
                try
                {
                    switch (childXmlNode.Name)
                    {
                        case "FontFamily":
                            //遍历字体库中的字体列表，如果用户没有安装指定的字体则不设置字体
                            FontFamily[] list = FontFamily.Families;
                            // The family is replaced only on an exact, case-sensitive match with
                            // an installed font name; an unknown name keeps the current family.
                            for (int j = 0; j < list.Length; j++)
                            {
                                FontFamily item = list[j];
                                if (item.Name == childXmlNode.InnerText.Trim())
                                {
                                    family = item;
                                    break;
                                }
                            }
                            break;
                        case "Size":
                            size = (float)Convert.ToDouble(childXmlNode.InnerText.Trim());
                            break;
                        case "GraphicsUnit":
                            unit = (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), childXmlNode.InnerText.Trim());
                            break;
                        // The element name picks a style flag and its text says whether to add or
                        // remove it. From Regular (0), <Bold>true</Bold> gives 1,
                        // <Underline>true</Underline> then gives 5, and <Bold>false</Bold> brings
                        // it back to 4.
                        default:
                            bool changeStyle = Convert.ToBoolean(childXmlNode.InnerText.Trim());
                            FontStyle tempStyle = (FontStyle)Enum.Parse(typeof(FontStyle), childXmlNode.Name.Trim());
                            //改变样式的值
                            if (changeStyle)
                            {
                                style |= tempStyle;
                            }
                            else
                            {
                                style &= ~tempStyle;
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
            // The new Font is built only after all children are read, so the order of the child
            // elements doesn't matter.
            Font font = new Font(family, size, style, unit);
            property.SetValue(control, font, null);
        }
    }
}
