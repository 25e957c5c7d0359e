/*
 * Tests row option building, the main form's page-list cell, output folder choice, the HTML colour
 * option, button selection, the password dialog and the native engine. Private handlers and fields
 * are reached by reflection and run on the test thread, some with a second thread that closes the
 * modal message they raise. RegistInfo.IsRegist is static and shared, so tests that depend on it
 * set it first. The engine tests assume sample.pdf has three pages and protected.pdf opens with
 * "secret".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORMETO.FaceManager;
using PDFConverter.CustContrls;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;

namespace PDFConverter.Tests
{
    public class PDFFileTests
    {
        static PDFFile Row(OutPutFileType type)
        {
            // OpType goes through the setter, so each row built here gets its own copy of the
            // type.
            return new PDFFile { FileName = "report", FilePath = @"C:\in\report.pdf", OpType = type, SelectedPage = "1,3" };
        }

        [Fact]
        public void CreateOptionNamesAFileForOneFileTypesAndAFolderForImageAndHtml()
        {
            // With IsRegist at 1, CreateOption sets isRegister to 0; it is 1 only when IsRegist is
            // 0.
            RegistInfo.IsRegist = 1;
            ConverterUIOption word = Row(FileTypes.WORD).CreateOption(@"C:\out");
            Assert.Equal(@"C:\out\report.doc", word.outputFile);
            Assert.Equal(@"C:\in\report.pdf", word.inputFile);
            Assert.Equal("1,3", word.selectedPage);
            // A null UserPassword is passed to the engine as an empty string.
            Assert.Equal("", word.userPassword);
            Assert.Equal(0, word.isRegister);
            Assert.Equal(@"C:\out\report.epub", Row(FileTypes.EPUB).CreateOption(@"C:\out").outputFile);
            // HTML output is a folder, so no extension is added.
            Assert.Equal(@"C:\out\report", Row(FileTypes.HTML).CreateOption(@"C:\out").outputFile);
            PDFFile image = Row(FileTypes.IMAGE);
            // Only this row's copy changes; its id stays 3, so it still equals FileTypes.IMAGE,
            // and "tiff" is parsed to ImageTypes.TIFF without regard to case.
            image.OpType.extensionName = "tiff";
            image.UserPassword = "secret";
            ConverterUIOption option = image.CreateOption(@"C:\out");
            Assert.Equal(@"C:\out\report", option.outputFile);
            Assert.Equal((int)ImageTypes.TIFF, option.imageType);
            Assert.Equal("report", option.imageName);
            Assert.Equal("secret", option.userPassword);
            // These three values are the PDFFile field defaults.
            Assert.Equal(0xFFFFFF, option.backgroundColor);
            Assert.Equal(1, option.epubType);
            Assert.Equal(1, option.isIgnoreHyperlinks);
        }

        [Fact]
        public void EachRowKeepsItsOwnOutputType()
        {
            PDFFile first = Row(FileTypes.IMAGE), second = Row(FileTypes.IMAGE);
            // The setter copied the type, so neither the second row nor the shared FileTypes.IMAGE
            // sees "png".
            first.OpType.extensionName = "png";
            Assert.Equal("jpg", second.OpType.extensionName);
            Assert.Equal("jpg", FileTypes.IMAGE.extensionName);
            // Equality compares ids only, so the "png" copy still equals IMAGE.
            Assert.True(first.OpType == FileTypes.IMAGE);
            Assert.True(first.OpType != FileTypes.HTML);
        }
    }

    public class PageListTests
    {
        [Fact]
        public void TheSelectedPagesCellKeepsAValidListAndRefusesAnInvalidOne()
        {
            TestSupport.UseProgramFace();
            using (FrmMain main = new FrmMain())
            {
                LORMETOListView list = (LORMETOListView)TestSupport.Field(main, "lvShow");
                TextBox text = (TextBox)TestSupport.Field(main, "txtSelectPage");
                MethodInfo leave = typeof(FrmMain).GetMethod("txtSelectPage_Leave", BindingFlags.NonPublic | BindingFlags.Instance);
                list.AddFiles(new[] { new PDFFile { FileName = "a", FilePath = "a.pdf", Pages = 4, OpType = FileTypes.WORD } });
                main.CreateControl();
                // Cell bounds are in list coordinates; adding the list's location puts the text
                // box over row 0's page cell in form coordinates.
                Rectangle cell = list.Items[0].SubItems[(int)subItemFlag.SelectedPage].Bounds;
                text.Location = new Point(cell.X + list.Location.X + 4, cell.Y + list.Location.Y + 3);
                // Pairs of entered text and the value expected afterwards, run in order on a
                // 4-page file. Each refused entry (page 5 beyond the end, page 0, the reversed
                // range 3-2, the repeated 1, the overlap 2-3 and 3, and a non-number) must leave
                // the last accepted "1,3-4"; "All" is accepted.
                foreach (string[] entry in new[] { new[] { "1,3-4", "1,3-4" }, new[] { "5", "1,3-4" }, new[] { "0", "1,3-4" },
                    new[] { "3-2", "1,3-4" }, new[] { "1,1", "1,3-4" }, new[] { "2-3,3", "1,3-4" }, new[] { "x", "1,3-4" }, new[] { "All", "All" } })
                {
                    text.Text = entry[0];
                    leave.Invoke(main, new object[] { text, EventArgs.Empty });
                    // Both the row and the cell text must hold the same value.
                    Assert.Equal(entry[1], list[0].SelectedPage);
                    Assert.Equal(entry[1], list.Items[0].SubItems[(int)subItemFlag.SelectedPage].Text);
                }
            }
        }
    }

    public class OutputFolderTests
    {
        [Fact]
        public void WithSaveInSourceFolderTheFileLandsBesideItsPdfAndWithCustomizeInTheOutputPath()
        {
            TestSupport.UseProgramFace();
            RegistInfo.IsRegist = 1;
            string source = TestSupport.NewFolder(), output = TestSupport.NewFolder();
            // The PDF is copied to a fresh folder so that output written beside it can be found
            // and counted.
            File.Copy(TestSupport.Data("sample.pdf"), Path.Combine(source, "sample.pdf"));
            using (FrmMain main = new FrmMain())
            {
                ((LORMETOListView)TestSupport.Field(main, "lvShow")).AddFiles(new[] { new PDFFile { FileName = "sample", FilePath = Path.Combine(source, "sample.pdf"), Pages = 3, SelectedPage = "All", OpType = FileTypes.TEXT } });
                main.CreateControl();
                // StartConvert runs on a worker thread here and touches the form's controls.
                Control.CheckForIllegalCrossThreadCalls = false;
                // The first pass checks the save-beside-source box and the second the custom box;
                // the final checks expect one output in each folder.
                foreach (string box in new[] { "ckbSaveSource", "ckbCustomize" })
                {
                    ((CheckBox)TestSupport.Field(main, box)).Checked = true;
                    ((TextBox)TestSupport.Field(main, "txtOutPath")).Text = output;
                    // As Convert does: the conversion runs on its own thread and ends with a message.
                    typeof(FrmMain).GetProperty("IsConverting", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, true);
                    // Like Convert, IsConverting is set before StartConvert runs on its own
                    // thread.
                    Thread convert = new Thread(() => typeof(FrmMain).GetMethod("StartConvert", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));
                    convert.Start();
                    ShowMessage message = TestSupport.WaitForMessage(300);
                    Assert.Contains("Convert successfully!", ((Label)TestSupport.Field(message, "Message_Label")).Text);
                    // The message is closed on its own thread so that StartConvert can return and
                    // the join below succeeds.
                    message.Invoke(new Action(message.Close));
                    Assert.True(convert.Join(10000));
                }
                Assert.True(File.Exists(Path.Combine(source, "sample.txt")));
                // The output folder must hold only the second pass's file, so the first pass wrote
                // nothing there.
                Assert.Equal(new[] { "sample.txt" }, Array.ConvertAll(Directory.GetFiles(output), Path.GetFileName));
            }
        }
    }

    public class OptionTests
    {
        [Fact]
        public void TheHtmlBackgroundColourComesBackAsItWasStored()
        {
            TestSupport.UseProgramFace();
            LORMETOListView list = new LORMETOListView();
            list.Columns.AddRange(new[] { new ColumnHeader(), new ColumnHeader(), new ColumnHeader(), new ColumnHeader(), new ColumnHeader(), new ColumnHeader(), new ColumnHeader() });
            // Colours are stored as 0xRRGGBB, so 0xFFFF80 must show as red FF, green FF, blue 80.
            list.AddFiles(new[] { new PDFFile { FileName = "a", OpType = FileTypes.HTML, BackgroundColor = 0xFFFF80 } });
            using (FrmOption option = new FrmOption(FileTypes.HTML, list))
            {
                option.Show();
                Panel colour = (Panel)TestSupport.Field(option, "panHtmlColor");
                Assert.Equal(Color.FromArgb(0xFF, 0xFF, 0x80).ToArgb(), colour.BackColor.ToArgb());
                // After OK the panel colour (0x12, 0x34, 0x56) must be written back to the row as
                // 0x123456.
                colour.BackColor = Color.FromArgb(0x12, 0x34, 0x56);
                typeof(FrmOption).GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(option, new object[] { null, EventArgs.Empty });
                Assert.Equal(0x123456, list[0].BackgroundColor);
            }
        }
    }

    public class ButtonTests
    {
        [Fact]
        public void APressSelectsAButtonOnlyWhenItUsesSelected()
        {
            LORMETOButton button = new LORMETOButton();
            MethodInfo press = typeof(LORMETOButton).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            // Without UseSelected a press leaves Selected false; after it is turned on, the same
            // press selects the button.
            press.Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.False(button.Selected);
            button.UseSelected = true;
            press.Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.True(button.Selected);
        }
    }

    public class PasswordTests
    {
        [Fact]
        public void APasswordThatCannotBeCheckedKeepsTheDialogOpenAndSaysSoInAVisibleMessage()
        {
            TestSupport.UseProgramFace();
            // The file is never created in its fresh folder, so its password cannot be checked.
            PDFFile file = new PDFFile { FileName = "gone", FilePath = Path.Combine(TestSupport.NewFolder(), "gone.pdf"), HasPassword = true };
            using (FrmPassWord dialog = new FrmPassWord())
            {
                typeof(FrmPassWord).GetField("file", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, file);
                ((TextBox)TestSupport.Field(dialog, "txtPassword")).Text = "secret";
                string text = null;
                double opacity = 0;
                // Waits for the message, then for up to twenty 100 ms steps until it is fully
                // opaque, records its text and opacity and closes it, which lets the modal call in
                // btnOk_Click return.
                Thread closer = new Thread(() =>
                {
                    ShowMessage message = TestSupport.WaitForMessage(50);
                    if (message == null)
                    {
                        return;
                    }
                    for (int wait = 0; message.Opacity < 1 && wait < 20; wait++)
                    {
                        Thread.Sleep(100);
                    }
                    opacity = message.Opacity;
                    text = ((Label)TestSupport.Field(message, "Message_Label")).Text;
                    message.Invoke(new Action(message.Close));
                });
                closer.Start();
                // Blocks on the test thread while the message is shown.
                typeof(FrmPassWord).GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.True(closer.Join(10000));
                // A password that could not be checked must neither close the dialog with OK nor
                // be stored on the file.
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.Null(file.UserPassword);
                Assert.Contains("can't be checked", text);
                // An opacity of 1 shows that the message became fully visible rather than staying
                // faded.
                Assert.Equal(1, opacity);
            }
        }
    }

    public class EngineTests
    {
        /// <summary>
        /// Image and HTML output is a folder, so it is created first. The option is copied into
        /// unmanaged memory sized for ConverterUIOption, its pointer is passed with the type's id,
        /// and the memory is freed in finally even if the engine call throws.
        /// </summary>
        static int Convert(PDFFile row, string folder)
        {
            ConverterUIOption option = row.CreateOption(folder);
            if (row.OpType == FileTypes.IMAGE || row.OpType == FileTypes.HTML)
            {
                Directory.CreateDirectory(option.outputFile);
            }
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ConverterUIOption)));
            try
            {
                // false because the newly allocated block holds no earlier structure to release.
                Marshal.StructureToPtr(option, pointer, false);
                return ConvertDLL.PDFConverter(pointer, row.OpType.id);
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }

        static PDFFile Sample(OutPutFileType type, string pages = "All")
        {
            return new PDFFile { FileName = "sample", FilePath = TestSupport.Data("sample.pdf"), OpType = type, SelectedPage = pages, Pages = 3 };
        }

        [Fact]
        public void ChecksFilesPagesAndPasswords()
        {
            Assert.Equal((int)CheckPDFResult.PDF_NORMAL, ConvertDLL.CheckPDFFile(TestSupport.Data("sample.pdf")));
            Assert.Equal((int)CheckPDFResult.PDF_PASSWORD, ConvertDLL.CheckPDFFile(TestSupport.Data("protected.pdf")));
            Assert.Equal((int)CheckPDFResult.PDF_OTHERERROR, ConvertDLL.CheckPDFFile(TestSupport.Data("damaged.pdf")));
            Assert.Equal(3, ConvertDLL.GetPDFPagesNum(TestSupport.Data("sample.pdf"), "", ""));
            // Without the password the engine reports 0 pages; with it, all 3.
            Assert.Equal(0, ConvertDLL.GetPDFPagesNum(TestSupport.Data("protected.pdf"), "", ""));
            Assert.Equal(3, ConvertDLL.GetPDFPagesNum(TestSupport.Data("protected.pdf"), "", "secret"));
            Assert.Equal(0, ConvertDLL.CheckEncryption(TestSupport.Data("protected.pdf"), "", "secret"));
            // CheckEncryption gives 0 for the right password and 4 for a wrong one.
            Assert.Equal(4, ConvertDLL.CheckEncryption(TestSupport.Data("protected.pdf"), "", "wrong"));
        }

        [Fact]
        public void ConvertsEveryTypeWithThePdfTextMarkedAsTrialOutput()
        {
            // isRegister becomes 0, which is why the Word output must carry the word "trial".
            RegistInfo.IsRegist = 1;
            string folder = TestSupport.NewFolder();
            foreach (OutPutFileType type in new[] { FileTypes.WORD, FileTypes.TEXT, FileTypes.HTML, FileTypes.EPUB, FileTypes.IMAGE })
            {
                // Each type writes into the same folder; the HTML and image runs share the
                // "sample" subfolder.
                Assert.Equal(0, Convert(Sample(type), folder));
            }
            string word = File.ReadAllText(Path.Combine(folder, "sample.doc"));
            Assert.StartsWith("{\\rtf1", word);
            Assert.Contains("Third page text", word);
            Assert.Contains("trial", word);
            Assert.Contains("Second page text", File.ReadAllText(Path.Combine(folder, "sample.txt")));
            string html = File.ReadAllText(Path.Combine(folder, "sample", "sample.html"));
            // The default background 0xFFFFFF appears in the HTML as #FFFFFF.
            Assert.Contains("background-color:#FFFFFF", html);
            Assert.Contains("First page text", html);
            // This PNG comes from the HTML run; the JPG checked at the end comes from the image
            // run.
            Assert.True(File.Exists(Path.Combine(folder, "sample", "sample_3.png")));
            string epub = Encoding.UTF8.GetString(File.ReadAllBytes(Path.Combine(folder, "sample.epub")));
            // An EPUB is a zip archive whose mimetype entry holds application/epub+zip.
            Assert.StartsWith("PK", epub);
            Assert.Contains("mimetypeapplication/epub+zip", epub);
            Assert.Contains("<p>Second page text</p>", epub);
            Assert.True(File.Exists(Path.Combine(folder, "sample", "sample_1.jpg")));
        }

        [Fact]
        public void ConvertsOnlyTheSelectedPages()
        {
            string folder = TestSupport.NewFolder();
            Assert.Equal(0, Convert(Sample(FileTypes.TEXT, "2"), folder));
            string text = File.ReadAllText(Path.Combine(folder, "sample.txt"));
            Assert.Contains("Second page text", text);
            Assert.DoesNotContain("First page text", text);
            PDFFile images = Sample(FileTypes.IMAGE, "1,3");
            images.OpType.extensionName = "png";
            Assert.Equal(0, Convert(images, folder));
            // Only pages 1 and 3 become images, named by page number with the row's "png"
            // extension.
            Assert.Equal(new[] { "sample_1.png", "sample_3.png" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(folder, "sample")), Path.GetFileName));
        }

        [Fact]
        public void RefusesAWrongPasswordADamagedFileAndPagesOutOfRange()
        {
            string folder = TestSupport.NewFolder();
            PDFFile locked = new PDFFile { FileName = "protected", FilePath = TestSupport.Data("protected.pdf"), OpType = FileTypes.TEXT, UserPassword = "wrong" };
            // A wrong password must fail; the right one then converts into protected.txt.
            Assert.NotEqual(0, Convert(locked, folder));
            locked.UserPassword = "secret";
            Assert.Equal(0, Convert(locked, folder));
            PDFFile damaged = new PDFFile { FileName = "damaged", FilePath = TestSupport.Data("damaged.pdf"), OpType = FileTypes.TEXT };
            Assert.NotEqual(0, Convert(damaged, folder));
            // Page 4 is beyond the 3 pages and 3-2 is a reversed range; both must fail.
            Assert.NotEqual(0, Convert(Sample(FileTypes.TEXT, "4"), folder));
            Assert.NotEqual(0, Convert(Sample(FileTypes.TEXT, "3-2"), folder));
            // None of the failing sample runs may leave sample.txt behind.
            Assert.False(File.Exists(Path.Combine(folder, "sample.txt")));
        }

        [Fact]
        public void OutputNamesOfASecondRunGetANumber()
        {
            MethodInfo getFileName = typeof(FrmMain).GetMethod("GetFileName", BindingFlags.NonPublic | BindingFlags.Static);
            // Backslashes are turned into slashes so that results can be compared with the folder
            // path as given.
            Func<string, OutPutFileType, string> name = (path, type) => ((string)getFileName.Invoke(null, new object[] { path, type })).Replace('\\', '/');
            string folder = TestSupport.NewFolder();
            string doc = folder + "\\sample.doc";
            Assert.Equal(folder + "/sample.doc", name(doc, FileTypes.WORD));
            File.WriteAllText(Path.Combine(folder, "sample.doc"), "");
            // An existing file makes the name take "(1)" before its extension.
            Assert.Equal(folder + "/sample(1).doc", name(doc, FileTypes.WORD));
            Directory.CreateDirectory(Path.Combine(folder, "sample"));
            // For image output an existing folder of that name gets "(1)", with no extension.
            Assert.Equal(folder + "/sample(1)", name(folder + "\\sample", FileTypes.IMAGE));
        }
    }
}
