/*
 * Checks two start-up cases. Registering with any code must leave the trial flag at 1 and write no
 * licence value to the registry. The main window, faced from the shipped language and skin files,
 * must mark a trial in its title.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LORMETO.FaceManager;
using ProjectInfoManager;
using Xunit;

namespace PDFConverter.Tests
{
    public class StartTests
    {
        [Fact]
        public void RegisteringWithAnyCodeIsRefusedAndStoresNothing()
        {
            RegistryKeys registry = new RegistryKeys("CURRENT_USER");
            RegistInfo.IsRegist = 0;
            RegistInfo.Regist("user@example.com", "ABCD-1234");
            Assert.Equal(1, RegistInfo.IsRegist);
            Assert.Null(registry.GetRegVal(ReleaseInfo.KeyPath, ReleaseInfo.KeyName_License, null));
            RegistInfo.CheckRegister();
            Assert.Equal(1, RegistInfo.IsRegist);
        }

        [Fact]
        public void TheMainWindowOfATrialSaysUnregistered()
        {
            TestSupport.UseProgramFace();
            // IsRegist 1 is the trial state that the previous test shows Regist leaves in place.
            RegistInfo.IsRegist = 1;
            using (FrmMain main = new FrmMain())
            {
                main.UpdateTitleMiddle();
                Label title = (Label)TestSupport.Field(main, "labTitle");
                Assert.EndsWith(" - Unregistered", title.Text);
            }
        }
    }
}
