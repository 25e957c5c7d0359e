using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORMETO.FaceManager;
using Xunit;

// The parts keep static state (FaceOption, RegistInfo, Trace listeners): run tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFConverter.Tests
{
    static class TestSupport
    {
        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        /// <summary>
        /// The language and skin files the program ships, loaded as Program.Main loads them.
        /// </summary>
        public static void UseProgramFace()
        {
            FaceOption.LoadLanguages(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang"));
            FaceOption.LoadSkins(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "skins"));
            FaceOption.SetInfo("Default", "lang");
        }

        /// <summary>
        /// A private field of a window, such as one of its controls.
        /// </summary>
        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// The first message window that opens within the given number of 100 ms waits, or null.
        /// </summary>
        public static ShowMessage WaitForMessage(int waits)
        {
            ShowMessage message = null;
            for (int wait = 0; message == null && wait < waits; wait++)
            {
                Thread.Sleep(100);
                message = Application.OpenForms.OfType<ShowMessage>().FirstOrDefault();
            }
            return message;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pdfconverter-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
