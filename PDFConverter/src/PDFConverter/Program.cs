/*
 * Starts the application: loads settings, language and skin data, refuses to run a second copy,
 * checks the registration values stored in the registry, creates the output folder under My
 * Documents and opens either the main or the registration form. ApiFunction declares user32 entry
 * points called through P/Invoke.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using LORMETO.FaceManager;

namespace PDFConverter
{
    public class ApiFunction
    {
          [System.Runtime.InteropServices.DllImport("user32.dll")]
          public static extern bool ReleaseCapture();  
          [System.Runtime.InteropServices.DllImport("user32.dll")]
          public static extern bool SendMessage(IntPtr hwnd, WindowsMessage wMsg, int wParam, int lParam);
          [System.Runtime.InteropServices.DllImport("user32.dll")]
          public static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo cbi);
          [System.Runtime.InteropServices.DllImport("user32.dll")]
          public static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect); 
          [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
          public static extern IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT ps);
          [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
          public static extern bool EndPaint(IntPtr hWnd, ref  PAINTSTRUCT ps); 
          [System.Runtime.InteropServices.DllImport("user32.dll")]
          public static extern bool AnimateWindow( IntPtr hWndWindow, int dwTime, AnimateIdentity dwFlags );
    }

    static class Program
    {
        /// <summary>
        /// Reads value LinkID under Software\&lt;CompanyName&gt;\&lt;ProductName&gt;\information
        /// through the RegistryKeys wrapper opened with "CURRENT_USER"; an empty or missing value
        /// leaves the current LinkID as it is.
        /// </summary>
        static void LoadLinkIDFromReg()
        {

            RegistryKeys reg = new RegistryKeys("CURRENT_USER");

            String LinkID = reg.GetRegVal(@"Software\" + ProjectInfoManager.ReleaseInfo.CompanyName + "\\" + ProjectInfoManager.ReleaseInfo.ProductName + @"\information", "LinkID", "");
            if (!String.IsNullOrEmpty(LinkID))
            {
                ProjectInfoManager.ReleaseInfo.LinkID = LinkID;
            }

        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {

            // Both calls must come before any window is created; once one exists,
            // SetCompatibleTextRenderingDefault throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //initial web link.
            LoadLinkIDFromReg();

            // Settings load first because the next calls take the language and skins folders from
            // them.
            ProjectInfoManager.SysSettingInfo.LoadSysSetInfo();

            FaceOption.SetInfo("Default", "lang");
            FaceOption.LoadLanguages(ProjectInfoManager.SysSettingInfo.LanguageDirectory);
            FaceOption.LoadSkins(ProjectInfoManager.SysSettingInfo.SkinsDirectory);

            // A second copy shows a warning and exits before any licence check or folder creation.
            if (IsRunning())
            {
                MsgBox.Show("", "\n\r\n\r" +
                    ProjectInfoManager.ReleaseInfo.ProductName +
                    " is running.",
                    ShowMessage.MsgBtn.Confirm,
                    ShowMessage.MsgPicBox.Warning);
                return;
            }

            string strErrInfo = string.Empty;
            RegistryKeys reg = new RegistryKeys("CURRENT_USER");
            string value = String.Empty;
            string value2 = String.Empty;


            // Missing values give the empty defaults value and value2, so the check below receives
            // empty user name and licence strings.
            string regName = reg.GetRegVal(ProjectInfoManager.ReleaseInfo.KeyPath, ProjectInfoManager.ReleaseInfo.KeyName_Regname, value);

            string license = reg.GetRegVal(ProjectInfoManager.ReleaseInfo.KeyPath,  ProjectInfoManager.ReleaseInfo.KeyName_License,value2);

            RegistInfo.RegistrationInfo registrationInfo = new RegistInfo.RegistrationInfo();
            registrationInfo.companyName = ProjectInfoManager.ReleaseInfo.DOrEmiSofT;
            registrationInfo.productName = ProjectInfoManager.ReleaseInfo.wEbCAmFORwiN;
            registrationInfo.userName = regName;
            registrationInfo.md5LicenseCode = license;

            // 检查注册码
            int retCode = RegistInfo.checkRegCode(ref registrationInfo);
            // Code 10053 ends start-up with the text from getErrorInfo; any other non-zero code
            // still goes on to make the output folder and open FrmReg.
            if (retCode == 10053) {
                strErrInfo = RegistInfo.getErrorInfo(retCode, strErrInfo, 0);
                MsgBox.Show("", "\r\n\r\n\r\n"
                    + strErrInfo,
                    ShowMessage.MsgBtn.Confirm,
                    ShowMessage.MsgPicBox.Error);
                return;
            }
            // Example: <My Documents>\<CompanyName>\<RegistryName>; CreateDirectory also creates
            // any missing parent folders.
            ProjectInfoManager.SysSetInfo.sysOutPutPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) +
                "\\" + ProjectInfoManager.ReleaseInfo.CompanyName + "\\" + ProjectInfoManager.ReleaseInfo.RegistryName;//获取文档目录

            if (!Directory.Exists(ProjectInfoManager.SysSetInfo.sysOutPutPath))
            {
                Directory.CreateDirectory(ProjectInfoManager.SysSetInfo.sysOutPutPath);
            }

            // Code 0 sets IsRegist 0 and runs FrmMain; every other code sets IsRegist 1 and runs
            // FrmReg; Application.Run blocks until that form closes.
            if (retCode == 0) {
                RegistInfo.IsRegist = 0;
                Application.Run(new FrmMain());
                return;
            } else {
                RegistInfo.IsRegist = 1;
                Application.Run(new FrmReg());
            }
        }

        /// <summary>
        ///  check if the app is running 
        /// </summary>
        /// <returns></returns>
        private static bool IsRunning()
        {
            // Any other process with the same process name counts, including an unrelated program
            // whose executable has the same name.
            Process currentProc = Process.GetCurrentProcess();
            Process[] procByName = Process.GetProcessesByName(currentProc.ProcessName);
    
            foreach (Process proc in procByName)
            {
                if (proc.Id != currentProc.Id)
                    return true;
            }
    
            return false;
        }

    }
}
