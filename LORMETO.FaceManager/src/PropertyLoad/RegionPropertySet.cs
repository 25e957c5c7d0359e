/*
 * Builds a Region from a polygon listed in the node text and assigns it to the property. A typical
 * use is a window's Region, which gives a form a non-rectangular shape.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Drawing2D;

namespace LORMETO.FaceManager.PropertyLoad
{
    class RegionPropertySet : IPropertySet
    {
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            // Points are separated by ';' and written as "x,y". Entries with no comma are left
            // out of the polygon. For example, "0,0;10,0;10,10;" yields three points.
            string[] pointValues = propertyNode.InnerText.Split(new char[] { ';' }).Where(value => value.Contains(',')).ToArray();
            Point[] points = new Point[pointValues.Length];
            for (int i = 0; i < pointValues.Length; i++)
            {
                //如果为每一项则为"&"或空字符串，过滤掉(添加空字符串是为了兼容以前的皮肤)
                if (pointValues[i].Contains(','))
                {
                    string[] pointStr = pointValues[i].Split(new char[] { ',' });
                    points[i] = new Point(Convert.ToInt32(pointStr[0]), Convert.ToInt32(pointStr[1]));
                }
            }
            GraphicsPath path = new GraphicsPath();
            // AddPolygon joins the last point back to the first, so the list need not repeat its
            // starting point.
            path.AddPolygon(points);

            Region region = new Region(path);
            // The Region is already built from the path at this point, so the path is disposed
            // before the assignment.
            path.Dispose();
            property.SetValue(control, region, null);
        }
    }
}
