/*
 * About window that fills its three labels from ReleaseInfo when it loads and closes when OK is
 * clicked.
 */
using System;
using System.Windows.Forms;
using LORMETO.FaceManager;

namespace PDFConverter
{
    /// <summary>
    /// About window: product, version and company from ReleaseInfo.
    /// </summary>
    public partial class FrmAbout : FormBase
    {
        public FrmAbout()
        {
            InitializeComponent();
            // pic_main fills the form and is put in front of the other controls, so these are
            // moved onto it to be seen, with their transparent backgrounds over it.
            labProduct.Parent = pic_main;
            labVersion.Parent = pic_main;
            labCompany.Parent = pic_main;
            btnOk.Parent = pic_main;
            FaceOption.LoadFaceForControl(this);
            // Icon index 0 of the running executable.
            this.Icon = System.Drawing.Icon.FromHandle(ConvertDLL.ExtractIcon(0, Application.ExecutablePath, 0));
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            labProduct.Text = ProjectInfoManager.ReleaseInfo.ProductName;
            labVersion.Text = "Version " + ProjectInfoManager.ReleaseInfo.Version;
            labCompany.Text = ProjectInfoManager.ReleaseInfo.CompanyName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
