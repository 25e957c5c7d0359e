/*
 * Maps a type attribute value to a handler class in the PropertyLoad namespace and creates a new
 * instance of it on each call.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using LORMETO.FaceManager.PropertyLoad;

namespace LORMETO.FaceManager
{
    class PropertyFactory
    {
        /// <summary>
        /// create a property object,which setting properties.
        /// </summary>
        /// <param name="typeName">class name</param>
        /// <returns></returns>
        public static IPropertySet GetPropertySet(string typeName)
        {
            // type="Font" becomes LORMETO.FaceManager.PropertyLoad.FontPropertySet. An unknown
            // name makes Type.GetType return null, the next line then throws, and
            // SetControlProperties shows the error.
            string autoName = "LORMETO.FaceManager.PropertyLoad." + typeName + "PropertySet";
            Type type = Type.GetType(autoName);
            ConstructorInfo classCreate = type.GetConstructor(Type.EmptyTypes);
            return (IPropertySet)classCreate.Invoke(null);
        }
    }
}
