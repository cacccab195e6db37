/*
 * Exercises the image tools reached from the main window: converting a generated 16x8 picture to
 * one-bit data, adding, printing and deleting stored images, reporting unreadable files, and
 * downloading pictures and printing one. Picture writes the test picture to the temp folder. Run
 * opens FormFunctionTest with a TP806 selected through the Printer helper and clicks a button.
 * OnImages wraps a test action so it runs only for FormManageImages, while each window handed to
 * it is closed. The assertions then read what the Printer's StandIn recorded in NvImages,
 * FlashImages and its Received byte log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.Printer;
using BRITETO.Printer.Settings;
using JalnoTra;
using Xunit;

namespace Tests
{
    public class ImageTests
    {
        // 16x8: the diagonal x == y, the last column, a dark grey dot (3,0) and a light grey dot (4,0)
        private static readonly byte[] Raster = { 0x90, 0x01, 0x40, 0x01, 0x20, 0x01, 0x10, 0x01, 0x08, 0x01, 0x04, 0x01, 0x02, 0x01, 0x01, 0x01 };

        /// <summary>
        /// Writes the picture the Raster comment describes under a fixed name in the temp folder,
        /// so repeated runs overwrite the same file. A name ending in .bmp is saved as BMP and any
        /// other as PNG, so the tests can feed both formats to the loaders.
        /// </summary>
        private static string Picture(string name)
        {
            string file = Path.Combine(Path.GetTempPath(), "h7b-" + name);
            using (Bitmap bmp = new Bitmap(16, 8))
            {
                // Every pixel is set, because a new Bitmap's pixels start as zero (transparent)
                // rather than white.
                for (int x = 0; x < 16; x++)
                    for (int y = 0; y < 8; y++)
                        bmp.SetPixel(x, y, x == y || x == 15 ? Color.Black : Color.White);
                // Two greys of different brightness on row 0 make the expected bytes also pin down
                // how the conversion treats mid tones; they overwrite the white set by the loop,
                // so they must come after it.
                bmp.SetPixel(3, 0, Color.FromArgb(100, 100, 100));
                bmp.SetPixel(4, 0, Color.FromArgb(200, 200, 200));
                bmp.Save(file, name.EndsWith(".bmp") ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        /// <summary>Clicks the main window's button with a TP806 on the stand-in; onDialog gets each window (the dialog and its
        /// message boxes) and must close it. Returns the texts of the windows seen.</summary>
        private static List<string> Run(Printer printer, string button, Action<Form> onDialog)
        {
            List<string> texts = null;
            Ui.Sta(() =>
            {
                // ProgramType is a static member of Program, so it keeps whatever another test set
                // (such as -Factory); it is reset before the form is built.
                Program.ProgramType = "";
                using (FormFunctionTest main = new FormFunctionTest(new string[0]))
                {
                    main.Show();
                    // A printer must be selected first: with none selected the main window answers
                    // with the choicePrinter message, as MainButtonWithoutPrinterSaysChoicePrinter
                    // checks.
                    printer.Select(Ui.Find<ucPrinterListWithConfigure>(main, "ucPrinterListWithConfigure1"), "TP806");
                    // texts is captured by the lambda and read by Run only after Ui.Sta has
                    // returned.
                    texts = Ui.Answer(() => Ui.Find<Button>(main, button).PerformClick(), onDialog);
                }
            });
            return texts;
        }

        /// <summary>
        /// job receives only FormManageImages, and every window handed to the handler, message
        /// boxes included, is closed after job returns.
        /// </summary>
        private static Action<Form> OnImages(Action<Form> job)
        {
            return f =>
            {
                if (f is FormManageImages) job(f);
                f.Close();
            };
        }

        /// <summary>
        /// ToRaster is compared with Raster and ToColumns with a column-ordered layout of the same
        /// picture. A blank picture 1000 pixels wide then checks that LoadPicture brings the width
        /// down to the model's value: 576 for TP806 and 384 for SMP-M250.
        /// </summary>
        [Fact]
        public void MonochromeConversionBytes()
        {
            using (Bitmap bmp = FormManageImages.LoadPicture(Picture("c.bmp"), "TP806"))
            {
                Assert.Equal(Raster, FormManageImages.ToRaster(bmp));
                Assert.Equal(new byte[] { 2, 0, 1, 0, 0x80, 0x40, 0x20, 0x90, 0x08, 0x04, 0x02, 0x01, 0, 0, 0, 0, 0, 0, 0, 0xFF },
                    FormManageImages.ToColumns(bmp));
            }
            string wide = Path.Combine(Path.GetTempPath(), "h7b-wide.png");
            using (Bitmap bmp = new Bitmap(1000, 10)) bmp.Save(wide);
            Assert.Equal(576, FormManageImages.LoadPicture(wide, "TP806").Width);
            Assert.Equal(384, FormManageImages.LoadPicture(wide, "SMP-M250").Width);
        }

        /// <summary>
        /// After btnAdd the list must show only A1, and StandIn must hold a 16x8 image under A1
        /// whose data equals Raster, so adding sends the converted raster rather than the file's
        /// bytes.
        /// </summary>
        [Fact]
        public void AddPictureSendsRasterAndListsIt()
        {
            using (Printer printer = new Printer())
            {
                string file = Picture("a.png");
                object[] listed = null;
                Run(printer, "btnManageImage", OnImages(f =>
                {
                    Ui.Find<TextBox>(f, "txtFile").Text = file;
                    Ui.Find<TextBox>(f, "txtKeyCode").Text = "A1";
                    Ui.Find<Button>(f, "btnAdd").PerformClick();
                    // The items are copied while the dialog is still open, because OnImages closes
                    // the dialog as soon as this action returns.
                    listed = Ui.Find<ListBox>(f, "lstImages").Items.Cast<object>().ToArray();
                }));
                Assert.Equal(new object[] { "A1" }, listed);
                Assert.Equal(16, printer.StandIn.NvImages["A1"].Width);
                Assert.Equal(8, printer.StandIn.NvImages["A1"].Height);
                Assert.Equal(Raster, printer.StandIn.NvImages["A1"].Data);
            }
        }

        /// <summary>
        /// NvImages is filled before the dialog opens, so the list starts with B2 and C3. B2 is
        /// selected, printed and deleted, the remaining items are copied, and btnDeleteAll must
        /// then empty NvImages.
        /// </summary>
        [Fact]
        public void PrintSendsFunction69AndDeleteRemoves()
        {
            using (Printer printer = new Printer())
            {
                printer.StandIn.NvImages["B2"] = (8, 1, new byte[] { 0xFF });
                printer.StandIn.NvImages["C3"] = (8, 1, new byte[] { 0x0F });
                object[] afterDelete = null;
                Run(printer, "btnManageImage", OnImages(f =>
                {
                    ListBox list = Ui.Find<ListBox>(f, "lstImages");
                    // Selecting by the string works only if the list items equal the key strings,
                    // which the comparison of afterDelete with { "C3" } also expects.
                    list.SelectedItem = "B2";
                    Ui.Find<Button>(f, "btnPrint").PerformClick();
                    Ui.Find<Button>(f, "btnDelete").PerformClick();
                    afterDelete = list.Items.Cast<object>().ToArray();
                    Ui.Find<Button>(f, "btnDeleteAll").PerformClick();
                }));
                Assert.Equal(new object[] { "C3" }, afterDelete);
                // BitConverter.ToString renders the log as hyphen-separated hex pairs, so
                // Assert.Contains matches the expected command as one contiguous run anywhere in
                // what StandIn received.
                string received = BitConverter.ToString(printer.StandIn.Received);
                Assert.Contains("1D-28-4C-06-00-30-45-42-32-01-01", received);
                Assert.Empty(printer.StandIn.NvImages);
            }
        }

        /// <summary>
        /// Two failures in one dialog session: a text file with a .png name must raise the
        /// ReadFileOutMemory message, and a path that does not exist must raise loadFileError
        /// followed by that path. Nothing may reach NvImages.
        /// </summary>
        [Fact]
        public void UnreadableFileSaysSo()
        {
            using (Printer printer = new Printer())
            {
                string text = Path.Combine(Path.GetTempPath(), "h7b-text.png");
                File.WriteAllText(text, "not a picture");
                List<string> texts = Run(printer, "btnManageImage", OnImages(f =>
                {
                    Ui.Find<TextBox>(f, "txtFile").Text = text;
                    Ui.Find<Button>(f, "btnAdd").PerformClick();
                    Ui.Find<TextBox>(f, "txtFile").Text = text + ".missing";
                    Ui.Find<Button>(f, "btnAdd").PerformClick();
                }));
                Assert.Contains(texts, t => t.Contains(MyResources.ReadFileOutMemory));
                Assert.Contains(texts, t => t.Contains(MyResources.loadFileError + text + ".missing"));
                Assert.Empty(printer.StandIn.NvImages);
            }
        }

        /// <summary>
        /// The two paths go straight into lstFiles, both are downloaded and the second is printed.
        /// A window titled MyResources.note is answered Yes, and every other window is closed. The
        /// test expects the PSFMode text among the windows, two entries in FlashImages, and the
        /// 1C-70-02-00 run among the received bytes.
        /// </summary>
        [Fact]
        public void FModeDownloadsAndPrints()
        {
            using (Printer printer = new Printer())
            {
                string first = Picture("f1.png"), second = Picture("f2.bmp");
                List<string> texts = Run(printer, "btnDownloadImageFMode", f =>
                {
                    if (f is FormDownloadImages)
                    {
                        ListBox list = Ui.Find<ListBox>(f, "lstFiles");
                        list.Items.AddRange(new object[] { first, second });
                        Ui.Find<Button>(f, "btnDownload").PerformClick();
                        list.SelectedIndex = 1;
                        Ui.Find<Button>(f, "btnPrint").PerformClick();
                    }
                    if (f.Text == MyResources.note) Ui.Click(f, "Yes");
                    else f.Close();
                });
                Assert.Contains(texts, t => t.Contains(MyResources.PSFMode));
                Assert.Equal(2, printer.StandIn.FlashImages.Count);
                Assert.Equal(0xFF, printer.StandIn.FlashImages[1].Data[15]);
                Assert.Contains("1C-70-02-00", BitConverter.ToString(printer.StandIn.Received));
            }
        }
    }
}
