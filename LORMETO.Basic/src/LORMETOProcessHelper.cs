using System;
using System.ComponentModel;
using System.Diagnostics;

namespace LORMETO.Basic
{
    /// <summary>
    /// Process-related helpers.
    /// </summary>
    public class LORMETOProcessHelper
    {
        /// <summary>
        /// Opens a URL, folder or document with the program the system associates with it. Mono
        /// 6.8's shell execute never reaches its own xdg-open fallback, so under Mono a target it
        /// can't start is handed to xdg-open with its backslashes turned into slashes.
        /// </summary>
        public static Process Start(string target)
        {
            try
            {
                return Process.Start(target);
            }
            catch (Win32Exception) when (Type.GetType("Mono.Runtime") != null)
            {
                return Process.Start("xdg-open", "\"" + target.Replace('\\', '/') + "\"");
            }
        }
    }
}
