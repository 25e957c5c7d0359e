/*
 * Checks the product registration through the native reglib.dll and records the outcome in the
 * static IsRegist field, where 0 means registered and 1 means not. CheckRegister takes a user name
 * and license code either from its arguments or, when both are null, from values stored under the
 * current user's registry key. It passes them, with fixed company and product strings, to
 * checkRegCode. Regist hashes a typed license code to lowercase MD5 hex, checks it, and saves the
 * name and hash to the registry only when the check succeeds, so stored codes are already hashed
 * when CheckRegister reads them back.
 */
using System;
using System.Web.Security;
using System.Runtime.InteropServices;

namespace PDFConverter
{
    class RegistInfo
    {
        /// <summary>
        /// Starts at 0, the registered value, until CheckRegister runs.
        /// </summary>
        public static int IsRegist = 0;

        #region Native Types
        /// <summary>
        /// The field order and ANSI marshaling must match the native structure; each string is
        /// passed as a pointer to a null-terminated ANSI buffer, and a null string as a null
        /// pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct RegistrationInfo
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string userName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string productName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string version;
            [MarshalAs(UnmanagedType.LPStr)]
            public string companyName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string md5LicenseCode;
        }
        #endregion

        #region Defines and Constants

        public class NativeConstants
        {
            public const int TTS_CONVERTER_TTSREGLIB_H = 1;
            /// <summary>
            /// no error
            /// </summary>
            public const int REGISTER_STATUS_REGISTERED = 0;
            public const int REGISTER_STATUS_USERNAMEEMPTY = 10001;
            public const int REGISTER_STATUS_LICENSEEMPTY = 10002;
            public const int REGISTER_STATUS_LICENSEERROR = 10003;
            public const int REGISTER_STATUS_CANNOTREGISTER = 10004;
        }
        #endregion

        #region DLL Function

        [DllImport("reglib.dll", EntryPoint = "_checkRegCode@4")]
        public static extern int checkRegCode(ref RegistrationInfo registrationInfo);// Result = 0为成功

        [DllImport("ttsMessageDll.dll", EntryPoint = "_getErrorInfo@12")]
        public static extern string getErrorInfo(int isRegister, string regMessage, int reg);

        [DllImport("reglib.dll", EntryPoint = "checkSystemBroken")]
        public static extern int checkSystemBroken();
        #endregion


        /// <summary>
        /// 注册检查
        /// </summary>
        /// <param name="regionName">用户</param>
        /// <param name="regionCode">序列号</param>
        internal static void CheckRegister(string regionName = null, string regionCode = null)
        {
            RegistryKeys registry = new RegistryKeys("CURRENT_USER");
            string strRegName = string.Empty;
            string strLicense = string.Empty;
            // The stored values are used only when both arguments are null; if just one is null,
            // it reaches the native check as a null pointer.
            if (regionName == null && regionCode == null)
            {
                regionName = registry.GetRegVal(ProjectInfoManager.ReleaseInfo.KeyPath, ProjectInfoManager.ReleaseInfo.KeyName_Regname, strRegName);
                regionCode = registry.GetRegVal(ProjectInfoManager.ReleaseInfo.KeyPath, ProjectInfoManager.ReleaseInfo.KeyName_License, strLicense);
            }
            RegistInfo.RegistrationInfo registrationInfo = default(RegistInfo.RegistrationInfo);
            registrationInfo.companyName = ProjectInfoManager.ReleaseInfo.DOrEmiSofT;
            registrationInfo.productName = ProjectInfoManager.ReleaseInfo.wEbCAmFORwiN;
            registrationInfo.userName = regionName;
            registrationInfo.md5LicenseCode = regionCode;
            int iReturn = checkRegCode(ref registrationInfo);
            // Only an exact 0 counts as registered; the REGISTER_STATUS error codes and any other
            // value all map to 1.
            if (iReturn == 0)
            {
                RegistInfo.IsRegist = 0;
            }
            else
            {
                RegistInfo.IsRegist = 1;
            }

        }

        /// <summary>
        /// 注册到注册表
        /// </summary>
        /// <param name="regionName"></param>
        /// <param name="regionCode"></param>
        internal static void Regist(string regionName, string regionCode)
        {
            if (regionCode != null)
            {
                // Trims surrounding spaces, then hashes the code.
                // HashPasswordForStoringInConfigFile returns uppercase hex, so ToLower gives the
                // 32 lowercase hex characters that are passed to checkRegCode and stored. A null
                // code is passed through unhashed.
                regionCode = FormsAuthentication.HashPasswordForStoringInConfigFile(regionCode.Trim(), "MD5").ToLower();
            }
            // If both arguments are null, CheckRegister falls back to the stored registry values.
            CheckRegister(regionName, regionCode);
            // The registry is written only after a successful check, so a failed attempt leaves
            // any earlier stored name and code in place.
            if (RegistInfo.IsRegist == 0 )
            {
                RegistryKeys reg = new RegistryKeys("CURRENT_USER");
                reg.CreateRegKey(ProjectInfoManager.ReleaseInfo.KeyPath);
                reg.SetRegVal(ProjectInfoManager.ReleaseInfo.KeyPath, ProjectInfoManager.ReleaseInfo.KeyName_Regname, regionName);
                reg.SetRegVal(ProjectInfoManager.ReleaseInfo.KeyPath, ProjectInfoManager.ReleaseInfo.KeyName_License, regionCode);
            }
        }
    }
}
