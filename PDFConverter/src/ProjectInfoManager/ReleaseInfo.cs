using System;

namespace ProjectInfoManager
{
    /// <summary>
    /// Static release settings read by the rest of the program; every member is a mutable public
    /// static, so any code can change them at run time.
    /// </summary>
    public static class ReleaseInfo
    {
        /// <summary>
        /// this product tag is a hide tag
        /// </summary>
        public static string DOrEmiSofT = "008700900092";
        /// <summary>
        /// this product religion tag is a hide tag
        /// </summary>
        public static string wEbCAmFORwiN = "00830106011100670114011600950101011700900110011400760085";
        /// <summary>
        /// support file types
        /// </summary>
        public static string FileTypes = "".ToLower();
        /// <summary>
        /// product vendor id
        /// </summary>
        public static string VendorID = "VENDOR_ID";
        /// <summary>
        /// this product company name
        /// </summary>
        public static string CompanyName = "brileDex";
        /// <summary>
        /// the name of the registry base
        /// </summary>
        public static string RegistryName = "PDF Converter";
        /// <summary>
        /// this product ID
        /// </summary>
        public static string ProductID = "154";
        /// <summary>
        /// this product name
        /// </summary>
        public static string ProductName = "PDF Converter";
        /// <summary>
        /// this version
        /// </summary>
        public static string Version = "2.3.4";
        /// <summary>
        /// the product creating time
        /// </summary>
        public static string CreateTime = "04/25/14";
        /// <summary>
        /// this version type
        /// </summary>
        public static string VersionType = "Std";

        /// <summary>
        /// this product type
        /// </summary>
        public static string ProductType = "Pro";
        /// <summary>
        /// These backing fields are public and writable, so the matching properties below return
        /// whatever value was last assigned here, not necessarily the literal shown.
        /// </summary>
        public static string _productPage = "http://www.briledex.example/PDF-Converter/";
        public static string _productHelp = "http://www.briledex.example/PDF/convert-pdf-files-windows.html";
        public static string _upgradeURL = "http://www.briledex.example/update/pdf-converter2/std/";
        public static string _releaseURL = "http://www.briledex.example/release/pdf-converter/";
        public static string _supportURL = "http://www.briledex.example/support/";

        /// <summary>
        /// Public flag kept with the release settings; nothing in this class reads it.
        /// </summary>
        public static bool IsRegnow = true;

        /// <summary>
        /// the product web site link id
        /// </summary>
        public static string LinkID = "is-154-234_briledexcom";

        /// <summary>
        /// the product home page
        /// </summary>
        public static string ProductPage
        {
            // Getter only, but the backing field is public, so this page link can still be
            // replaced through _productPage.
            get { return _productPage; }
        }

        /// <summary>
        /// the product online help page
        /// </summary>
        public static string ProductHelp
        {
            get { return _productHelp; }
        }

        /// <summary>
        /// the product update page
        /// </summary>
        public static string UpgradeURL
        {
            get { return _upgradeURL; }
        }

        /// <summary>
        /// the product release note page
        /// </summary>
        public static string ReleaseURL
        {
            get { return _releaseURL; }
        }

        /// <summary>
        /// the product support page
        /// </summary>
        public static string SupportURL
        {
            get { return _supportURL; }
        }

        /// <summary>
        /// the ID of the maintenance company
        /// </summary>
        public static string AgentNo = "";

        /// <summary>
        /// register note
        /// </summary>
        public static string KeyPath = @"Software\" + CompanyName + @"\" + ProductName + @"\reg";

        /// <summary>
        /// register name
        /// </summary>
        public static string KeyName_Regname = "regname";

        /// <summary>
        /// register code
        /// </summary>
        public static string KeyName_License = "License";
        /// <summary>
        /// Starts at zero; any code may assign a different profile id since the field is not
        /// readonly.
        /// </summary>
        public static int DefaultProfileID = 0;

    }
}
