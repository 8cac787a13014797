/*
 * Checks how the main window shows images: a TIF series sorted into slices, an LSM stack with its
 * dimensions in the status line, channel masking, a file that is not a TIF, and the end of the
 * trial period. Pixel reads back the bitmap the picture box shows, so each colour check sees what
 * the form drew.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ParticleCO.Tests
{
    public class MainFormTests
    {
        string folder = TestFiles.NewFolder();

        string[] WriteSeries()
        {
            // The files are listed as s10, s2, s1, each a single colour; a plain string sort would
            // put s10 before s2.
            return new[]
            {
                TestFiles.WriteTif(Path.Combine(folder, "s10.tif"), null, TestFiles.Rgb(40, 30, 0, 0, 200)),
                TestFiles.WriteTif(Path.Combine(folder, "s2.tif"), null, TestFiles.Rgb(40, 30, 0, 200, 0)),
                TestFiles.WriteTif(Path.Combine(folder, "s1.tif"), null, TestFiles.Rgb(40, 30, 200, 100, 0))
            };
        }

        static Color Pixel(MainForm form, int x, int y)
        {
            return ((Bitmap) form.pictureBox.Image).GetPixel(x, y);
        }

        [Fact]
        public void OpenImagesShowsSeriesAsSlicesInNumericOrder()
        {
            using (MainForm form = TestFiles.NewMainForm())
            {
                form.OpenImages(WriteSeries());

                // s1 comes first, then s2, then s10, because numbers in names are ordered by
                // value.
                Assert.Equal(Color.FromArgb(200, 100, 0), Pixel(form, 0, 0));
                form.sliceTrackBar.Value = 1;
                Assert.Equal(Color.FromArgb(0, 200, 0), Pixel(form, 0, 0));
                form.sliceTrackBar.Value = 2;
                Assert.Equal(Color.FromArgb(0, 0, 200), Pixel(form, 0, 0));
                // The label counts slices from 1.
                Assert.Equal("Slice: 3 / 3", form.sliceLabel.Text);
            }
        }

        [Fact]
        public void OpenImagesShowsLsmStackAndItsInfo()
        {
            // Two 16 bit channels with one plane each: channel 0 is [300, 0] and channel 1 is [0,
            // 300]. The largest value, 300, scales to 300 * 255 / 300 = 255, and with no third
            // channel blue stays 0.
            TestPage slice = new TestPage { Width = 2, Height = 1, Bits = 16, Samples = 2, Planar = 2, Values = new[] { 300, 0, 0, 300 } };
            string lsm = TestFiles.WriteTif(Path.Combine(folder, "stack.lsm"), TestFiles.LsmInfo(2, 1, 3, 2), slice, slice, slice);
            using (MainForm form = TestFiles.NewMainForm())
            {
                form.OpenImages(new[] { lsm });

                // Three slices give a trackbar range of 0 to 2.
                Assert.Equal(2, form.sliceTrackBar.Maximum);
                Assert.Equal(Color.FromArgb(255, 0, 0), Pixel(form, 0, 0));
                Assert.Equal(Color.FromArgb(0, 255, 0), Pixel(form, 1, 0));
                Assert.Contains("2 x 1 x 3, 2 channel(s)", form.statusLabel.Text);
                // The comma is replaced so that the check also holds in a culture that writes
                // decimal commas.
                Assert.Contains("0.1 x 0.1 x 0.5", form.statusLabel.Text.Replace(',', '.'));
            }
        }

        [Fact]
        public void ChannelBoxMasksOutItsChannel()
        {
            using (MainForm form = TestFiles.NewMainForm())
            {
                form.OpenImages(WriteSeries());
                form.redCheckBox.Checked = false;
                // The first slice is (200, 100, 0); with red masked out, only the green 100 is
                // left.
                Assert.Equal(Color.FromArgb(0, 100, 0), Pixel(form, 0, 0));
            }
        }

        [Fact]
        public void OpeningNoTifShowsMessageAndWindowGoesOn()
        {
            string text = Path.Combine(folder, "notes.tif");
            File.WriteAllText(text, "no image");
            using (MainForm form = TestFiles.NewMainForm())
            {
                var shown = TestFiles.AnswerMessageBox(DialogResult.OK);
                form.OpenImages(new[] { text });
                // The text file fails the reader's byte-order check, and its exception reaches the
                // user as a message.
                Assert.Contains("not a little-endian TIF", shown());
                Assert.Null(form.pictureBox.Image);

                // The window still opens a valid series after the failure.
                form.OpenImages(WriteSeries());
                Assert.Equal("Slice: 1 / 3", form.sliceLabel.Text);
            }
        }

        [Fact]
        public void TrialEndsAfterFiveDays()
        {
            Assert.True(ShellExtension.CheckTrial());
            // The key is opened after CheckTrial has run, and the test takes it to exist from then
            // on.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Briretia\ParticleCO", true))
            {
                object start = key.GetValue("Start");
                try
                {
                    // A start six days back lies past the five-day period.
                    key.SetValue("Start", System.DateTime.Now.AddDays(-6));
                    Assert.False(ShellExtension.CheckTrial());
                }
                finally
                {
                    // The old start is put back so that later tests, which assert CheckTrial in
                    // NewMainForm, still pass.
                    key.SetValue("Start", start);
                }
            }
        }
    }
}
