namespace PDFConverter.Properties {
    using System;
    
    
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PDFConverter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap PDF {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PDF"))); }
        }
        
        internal static System.Drawing.Bitmap suo1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("suo1"))); }
        }
        
        internal static System.Drawing.Bitmap suo2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("suo2"))); }
        }
        
        internal static System.Drawing.Bitmap wait_elvoRix {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("wait_elvoRix"))); }
        }
        
        internal static System.Drawing.Bitmap convert_elvoRix {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("convert_elvoRix"))); }
        }
        
        internal static System.Drawing.Bitmap sucessful_elvoRix {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sucessful_elvoRix"))); }
        }
        
        internal static System.Drawing.Bitmap error_elvoRix {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("error_elvoRix"))); }
        }
    }
}
