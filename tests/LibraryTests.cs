/*
 * Exercises the library layers the converter builds on: the log writer, the control extension
 * methods and the custom Button, the string, file and image helpers, and the face loader that
 * applies language texts and skin properties to a form. Each fact builds its own input, often
 * files under a fresh temp folder, then calls the library and checks the visible result. Where
 * state is not public, the tests read private fields by reflection. FaceOption keeps the loaded
 * languages and skins in static state, so each face test reloads both folders and calls SetInfo
 * before facing a new form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LORMETO.Basic;
using LORMETO.Controls;
using LORMETO.FaceManager;
using LORMETO.MessagePro;
using Xunit;

namespace PDFConverter.Tests
{
    public class LogManagerTests
    {
        [Fact]
        public void SetLogFileStartsEmptyAndWritesTaggedLinesButNoDebug()
        {
            string log = Path.Combine(TestSupport.NewFolder(), "app.log");
            // Seeding the file with a previous run's line shows that SetLogFile truncates rather
            // than appends. The debug call still returns true but must not reach the file. Both
            // tags are padded so that the messages start in one column.
            File.WriteAllText(log, "old run\n");
            LogManager.SetLogFile(log);
            Assert.True(LogManager.WriteLineError("disk full"));
            Assert.True(LogManager.WriteLineDebug("hidden"));
            Assert.True(LogManager.WriteLine("started"));
            // Detaching the trace listeners keeps later tests' output out of this file.
            Trace.Listeners.Clear();
            string text = File.ReadAllText(log);
            Assert.DoesNotContain("old run", text);
            Assert.Contains("[ERROR]  disk full", text);
            Assert.Contains("[INFO]   started", text);
            Assert.DoesNotContain("hidden", text);
        }
    }

    public class ControlsExtensionsTests
    {
        /// <summary>
        /// The private field holds a label that is never added to Controls, and its Name differs
        /// from the field name, so only a lookup by field name can return it.
        /// </summary>
        class Host : UserControl
        {
            private Label labHidden = new Label { Name = "other" };
        }

        /// <summary>
        /// Three lookups are checked: a private field name wins and returns the label named
        /// "other", a direct child is found by its Name, and a grandchild inside the panel is not
        /// searched, so the result is null.
        /// </summary>
        [Fact]
        public void FindChildPrefersTheFieldThenADirectChildByName()
        {
            Host host = new Host();
            Panel panel = new Panel { Name = "panel" };
            panel.Controls.Add(new Label { Name = "nested" });
            host.Controls.Add(panel);
            Assert.Equal("other", host.FindChild("labHidden").Name);
            Assert.Same(panel, host.FindChild("panel"));
            Assert.Null(host.FindChild("nested"));
        }

        /// <summary>
        /// The action's target is the test's closure rather than the control, and it must still run
        /// exactly once.
        /// </summary>
        [Fact]
        public void SafeInvokeRunsADelegateWhoseTargetIsNotTheControl()
        {
            int runs = 0;
            new Host().SafeInvoke(new Action(() => runs++));
            Assert.Equal(1, runs);
        }

        [Fact]
        public void ButtonTextIsCentredFitsBesideTheThumbnailAndMovesDownWhilePressed()
        {
            // The text position comes from the private _textPoint field. With no thumbnail, X is
            // half of the width left after a 2-pixel allowance and the text width. For example, a
            // 75-wide button and a 20-wide string give (75-2-20)>>1 = 26.
            LORMETO.Controls.Button button = new LORMETO.Controls.Button { ShowText = true, Text = "OK" };
            Func<PointF> at = () => (PointF)TestSupport.Field(button, "_textPoint");
            using (Graphics g = button.CreateGraphics())
            {
                Assert.Equal((button.Width - 2 - (int)g.MeasureString("OK", button.Font).Width) >> 1, (int)at().X);
                float top = at().Y;
                // OnMouseDown is not public, so reflection raises it to simulate a left press,
                // which must move the text down one pixel.
                MethodInfo press = typeof(LORMETO.Controls.Button).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                press.Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Assert.Equal(top + 1, at().Y);
                // A 35-pixel thumbnail plus a long caption forces truncation. The drawn text in
                // _drawText ends with an ellipsis and still fits between its start point and the
                // right edge.
                button.Thumbnails = new Bitmap(35, 35);
                button.ShowThumbnails = true;
                button.Text = "A caption far too long for this button";
                string shown = (string)TestSupport.Field(button, "_drawText");
                Assert.EndsWith("...", shown);
                Assert.True(at().X + g.MeasureString(shown, button.Font).Width <= button.Width);
            }
        }

        /// <summary>
        /// An unknown name must raise exactly System.Exception, because Assert.Throws rejects
        /// derived exception types.
        /// </summary>
        [Fact]
        public void SafeSetPropertySetsByNameAndRejectsAnUnknownName()
        {
            Label label = new Label();
            label.SafeSetProperty("Text", "done");
            Assert.Equal("done", label.Text);
            Assert.Throws<Exception>(() => label.SafeSetProperty("NoSuchProperty", 1));
        }
    }

    public class BasicHelperTests
    {
        [Fact]
        public void StringHelpersRemoveIllegalCharactersAndAppendOneTerminator()
        {
            // RemoveIllegalPath drops the characters < > : ? and keeps the dot, so "a<b>c:?.pdf"
            // becomes "abc.pdf". AppendTerminator adds the separator only when it is absent, and
            // an empty string stays empty.
            Assert.Equal("abc.pdf", "a<b>c:?.pdf".RemoveIllegalPath());
            Assert.Equal(@"C:\out\", @"C:\out".AppendTerminator('\\'));
            Assert.Equal(@"C:\out\", @"C:\out\".AppendTerminator('\\'));
            Assert.Equal("", "".AppendTerminator('\\'));
        }

        [Fact]
        public void FileSizeChoosesTheUnitByThreshold()
        {
            // The unit is chosen against powers of 1024: 512 bytes is 0.5 KB. The expected strings
            // use ToString("0.00") in the current culture, so the decimal separator follows the
            // machine.
            Assert.Equal((0.5).ToString("0.00") + "KB", LORMETOStringHelper.GetFileSize(512));
            Assert.Equal((2.0).ToString("0.00") + "MB", LORMETOStringHelper.GetFileSize(2 * 1024 * 1024));
            // 3L keeps the product in long arithmetic, since 3 x 1024^3 = 3,221,225,472 exceeds
            // int.MaxValue.
            Assert.Equal((3.0).ToString("0.00") + "GB", LORMETOStringHelper.GetFileSize(3L * 1024 * 1024 * 1024));
        }

        [Fact]
        public void Md5IsUpperCaseHexJoinedByHyphens()
        {
            string file = Path.Combine(TestSupport.NewFolder(), "abc.txt");
            File.WriteAllText(file, "abc");
            // The expected value is the digest of the three bytes written, as upper-case hex pairs
            // joined by hyphens. A missing file must surface as FileNotFoundException.
            Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", LORMETOFileHelper.GetMD5ByFileName(file));
            Assert.Throws<FileNotFoundException>(() => LORMETOFileHelper.GetMD5ByFileName(file + ".missing"));
        }

        [Fact]
        public void ImageHelpersCutEqualSlicesAndClearTheCornerColour()
        {
            // The strip is red except for a blue band from x 33 to 65. Three equal slices are
            // 100/3 = 33 pixels wide, so the second starts at x 33 and begins blue.
            Bitmap strip = new Bitmap(100, 10);
            using (Graphics g = Graphics.FromImage(strip))
            {
                g.Clear(Color.Red);
                g.FillRectangle(Brushes.Blue, 33, 0, 33, 10);
            }
            Image[] slices = strip.GetSubImages(3, false);
            Assert.Equal(3, slices.Length);
            Assert.Equal(33, slices[1].Width);
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)slices[1]).GetPixel(0, 0).ToArgb());
            // This overload cuts x 30 to 39, so its pixel (5,5) sits at strip x 35, inside the
            // blue band.
            Bitmap part = (Bitmap)strip.GetSubImages(30, 0, 10, 10);
            Assert.Equal(Color.Blue.ToArgb(), part.GetPixel(5, 5).ToArgb());
            // The top-left pixel is strip x 30, which is red. That colour becomes transparent,
            // while the blue pixel (5,5) stays opaque.
            Bitmap clear = (Bitmap)part.SetTransparent();
            Assert.Equal(0, clear.GetPixel(0, 0).A);
            Assert.Equal(255, clear.GetPixel(5, 5).A);
        }
    }

    public class FaceOptionTests
    {
        class SkinnedForm : Form
        {
            /// <summary>
            /// labInfo gets no Name and sits inside panBody, so the language entry "labInfo" can
            /// only reach it through the field name.
            /// </summary>
            private Label labInfo = new Label();
            private Panel panBody = new Panel();

            public SkinnedForm()
            {
                Name = "SkinnedForm";
                panBody.Name = "panBody";
                Controls.Add(panBody);
                panBody.Controls.Add(labInfo);
            }

            public Label Info { get { return labInfo; } }
            public Panel Body { get { return panBody; } }
        }

        /// <summary>
        /// A SkinnedForm faced from one language file and one skin file, as Program.Main loads them.
        /// </summary>
        static SkinnedForm LoadFace(string languageFile, string skinFile)
        {
            // The skin file is named after the form's Name. SetInfo gets "blue" and "english" for
            // a folder "Blue" and a language named "English", so the test relies on both lookups
            // ignoring case. The language is matched by its name attribute, not by the file name.
            string root = TestSupport.NewFolder();
            string lang = Directory.CreateDirectory(Path.Combine(root, "lang")).FullName;
            string skin = Directory.CreateDirectory(Path.Combine(root, "skins", "Blue")).FullName;
            File.WriteAllText(Path.Combine(lang, "en.lan"), languageFile);
            File.WriteAllText(Path.Combine(skin, "SkinnedForm.skin"), skinFile);
            FaceOption.LoadLanguages(lang);
            FaceOption.LoadSkins(Path.Combine(root, "skins"));
            FaceOption.SetInfo("blue", "english");
            SkinnedForm form = new SkinnedForm();
            FaceOption.LoadFaceForControl(form);
            return form;
        }

        [Fact]
        public void LoadsTextsFromTheLanguageAndPropertiesFromTheSkin()
        {
            // Language entries give plain texts. Each skin entry has a type attribute that selects
            // the parsing: Enum for Dock, Color as HTML hex, Size as "width,height".
            SkinnedForm form = LoadFace("<Language name=\"English\"><Form name=\"SkinnedForm\"><Properties><Text>Title</Text></Properties>"
                + "<Controls><Control name=\"labInfo\"><Properties><Text>Hello</Text></Properties></Control></Controls></Form></Language>",
                "<Form><Controls><Control name=\"panBody\"><Properties>"
                + "<Dock type=\"Enum\">Fill</Dock><BackColor type=\"Color\">#102030</BackColor><Size type=\"Size\">40,30</Size></Properties></Control></Controls></Form>");
            Assert.Equal("Title", form.Text);
            Assert.Equal("Hello", form.Info.Text);
            Assert.Equal(DockStyle.Fill, form.Body.Dock);
            Assert.Equal(ColorTranslator.FromHtml("#102030"), form.Body.BackColor);
        }

        [Fact]
        public void ANamelessLanguageFileIsSkippedAndARegionLeavesOutEntriesWithNoPoint()
        {
            // The language file has no name attribute, so it is skipped and the title keeps its
            // default. In the region, the XML-escaped "&" entry has no point and is left out,
            // which leaves the triangle (10,0),(10,10),(0,10). Point (8,5) gives 8+5=13, inside
            // the edge x+y=10, while (2,2) gives 4, outside it.
            SkinnedForm form = LoadFace("<Language><Form name=\"SkinnedForm\"><Properties><Text>Title</Text></Properties></Form></Language>",
                "<Form><Controls><Control name=\"panBody\"><Properties>"
                + "<Region type=\"Region\">10,0;10,10;0,10;&amp;</Region></Properties></Control></Controls></Form>");
            Assert.NotEqual("Title", form.Text);
            Assert.True(form.Body.Region.IsVisible(8, 5));
            Assert.False(form.Body.Region.IsVisible(2, 2));
        }

        [Fact]
        public void MissingOrEmptyFoldersAreRefused()
        {
            // A missing folder, a folder with no language files, and a skins root with no skin
            // subfolders must each throw exactly System.Exception.
            string root = TestSupport.NewFolder();
            Assert.Throws<Exception>(() => FaceOption.LoadLanguages(Path.Combine(root, "none")));
            Assert.Throws<Exception>(() => FaceOption.LoadLanguages(root));
            Assert.Throws<Exception>(() => FaceOption.LoadSkins(root));
        }
    }
}
