/*
 * Drives particle marking through the picture box. Left clicks add particles, right clicks move
 * the numbered one, the remove button deletes by number, and the overlap analyses merge nearby
 * particles of different colours into one of the mixed colour. Each test gets a fresh, shown form
 * with two black 60 x 40 slices. Click picks the colour and sends a mouse click, and the tests
 * read back the counts label and the drawn pixels.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ParticleCO.Tests
{
    public class ParticleTests : System.IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance, and so a new form, for each test, and calls Dispose after
        /// it.
        /// </summary>
        MainForm form = TestFiles.NewMainForm();

        public ParticleTests()
        {
            string folder = TestFiles.NewFolder();
            form.OpenImages(new[]
            {
                TestFiles.WriteTif(Path.Combine(folder, "s1.tif"), null, TestFiles.Rgb(60, 40, 0, 0, 0)),
                TestFiles.WriteTif(Path.Combine(folder, "s2.tif"), null, TestFiles.Rgb(60, 40, 0, 0, 0))
            });
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        void Click(MouseButtons button, ParticleColor color, int x, int y)
        {
            TestFiles.ClickPicture(form, button, color, x, y);
        }

        Color Pixel(int x, int y)
        {
            return ((Bitmap) form.pictureBox.Image).GetPixel(x, y);
        }

        [Fact]
        public void LeftClickMarksParticleInChosenColour()
        {
            Click(MouseButtons.Left, ParticleColor.Green, 20, 20);

            // The pixel 5 to the right of the click point is read because it lies on the drawn
            // mark.
            Assert.Equal(Color.Green.ToArgb(), Pixel(25, 20).ToArgb());
            Assert.Contains("Green: 1\nBlue: 0", form.countsLabel.Text);
            Assert.EndsWith("Total: 1", form.countsLabel.Text);
            // The asterisk marks particles not yet saved; no file name is shown before the first
            // save.
            Assert.Equal("ParticleCO*", form.Text);
        }

        [Fact]
        public void RightClickMovesNumberedParticleToSliceAndColour()
        {
            // With no particles, a right click has nothing to move and adds none.
            Click(MouseButtons.Right, ParticleColor.Red, 10, 10);
            Assert.EndsWith("Total: 0", form.countsLabel.Text);
            Click(MouseButtons.Left, ParticleColor.Red, 10, 10);
            Click(MouseButtons.Left, ParticleColor.Red, 20, 10);
            form.sliceTrackBar.Value = 1;
            // Particle numbers count from 1, so 2 is the red one at (20, 10).
            form.particleNumber.Value = 2;
            // The right click moves particle 2 to slice 1 at (40, 30) and makes it blue.
            Click(MouseButtons.Right, ParticleColor.Blue, 40, 30);

            Assert.Equal(Color.Blue.ToArgb(), Pixel(45, 30).ToArgb());
            Assert.StartsWith("Red: 1\nGreen: 0\nBlue: 1", form.countsLabel.Text);
            form.sliceTrackBar.Value = 0;
            Assert.Equal(Color.Red.ToArgb(), Pixel(15, 10).ToArgb());
            // Particle 1 stays on slice 0, while the moved particle's old place is no longer red.
            Assert.NotEqual(Color.Red.ToArgb(), Pixel(25, 10).ToArgb());
        }

        [Fact]
        public void RemoveButtonRemovesOnlyNumberInRange()
        {
            Click(MouseButtons.Left, ParticleColor.Red, 10, 10);
            Click(MouseButtons.Left, ParticleColor.Blue, 30, 10);
            // 9 is beyond the two particles, so the click removes nothing.
            form.particleNumber.Value = 9;
            form.removeButton.PerformClick();
            Assert.EndsWith("Total: 2", form.countsLabel.Text);

            // Number 1 is the red particle, the first one added.
            form.particleNumber.Value = 1;
            form.removeButton.PerformClick();
            Assert.StartsWith("Red: 0\nGreen: 0\nBlue: 1", form.countsLabel.Text);
            Assert.EndsWith("Total: 1", form.countsLabel.Text);
        }

        [Fact]
        public void ShowBoxesAndThicknessChooseDrawnParticles()
        {
            Click(MouseButtons.Left, ParticleColor.Red, 10, 10);
            form.sliceTrackBar.Value = 1;
            Click(MouseButtons.Left, ParticleColor.Yellow, 40, 10);
            // At the starting thickness, the red particle on slice 0 is not drawn on slice 1.
            Assert.Equal(Color.Black.ToArgb(), Pixel(15, 10).ToArgb());

            form.thicknessUpDown.Value = 1;
            // Thickness 1 also draws particles of the neighbouring slice, in the darker shade of
            // their colour.
            Assert.Equal(Color.DarkRed.ToArgb(), Pixel(15, 10).ToArgb());
            form.showRedCheckBox.Checked = false;
            // Unchecking the red box hides red particles from the other slice, while the yellow
            // one on this slice is still drawn.
            Assert.Equal(Color.Black.ToArgb(), Pixel(15, 10).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), Pixel(45, 10).ToArgb());
        }

        [Fact]
        public void OverlapAnalysesMergeColocalisedParticles()
        {
            Click(MouseButtons.Left, ParticleColor.Red, 10, 10);
            Click(MouseButtons.Left, ParticleColor.Green, 12, 10);
            Click(MouseButtons.Left, ParticleColor.Blue, 10, 13);
            // The gaps are 2 from red to green, 3 from red to blue and about 3.6 from green to
            // blue; with planeDistance at 10, all three merge.
            form.planeDistance.Value = 10;
            var report = TestFiles.AnswerMessageBox(DialogResult.OK);
            // Red, green and blue merged make white.
            form.overlapAnalysisToolStripMenuItem.PerformClick();

            Assert.Equal("The analysis eliminated 1 Red particle(s), eliminated 1 Green particle(s), eliminated 1 Blue particle(s), generated 1 White particle(s).", report());
            Assert.EndsWith("White: 1\nTotal: 1", form.countsLabel.Text);

            Click(MouseButtons.Left, ParticleColor.Red, 40, 30);
            Click(MouseButtons.Left, ParticleColor.Blue, 42, 30);
            report = TestFiles.AnswerMessageBox(DialogResult.OK);
            // The simple analysis merges the new red and blue pair into magenta and leaves the
            // white particle as it is.
            form.simpleOverlapAnalysisToolStripMenuItem.PerformClick();

            Assert.Equal("The analysis eliminated 1 Red particle(s), eliminated 1 Blue particle(s), generated 1 Magenta particle(s).", report());
            Assert.EndsWith("Magenta: 1\nWhite: 1\nTotal: 2", form.countsLabel.Text);
            Assert.Equal("ParticleCO*", form.Text);
        }

        [Fact]
        public void OverlapAnalysisMergesChainedParticleOnce()
        {
            // Red and blue are too far apart to link, green links with both
            Click(MouseButtons.Left, ParticleColor.Red, 50, 20);
            // Red to green and green to blue are 8 apart, while red to blue is 16.
            Click(MouseButtons.Left, ParticleColor.Green, 58, 20);
            Click(MouseButtons.Left, ParticleColor.Blue, 66, 20);
            form.planeDistance.Value = 10;
            var report = TestFiles.AnswerMessageBox(DialogResult.OK);
            form.overlapAnalysisToolStripMenuItem.PerformClick();

            // Green merges with red into yellow only once, and blue, linked only to the already
            // merged green, stays blue.
            Assert.Equal("The analysis eliminated 1 Red particle(s), eliminated 1 Green particle(s), generated 1 Yellow particle(s).", report());
            Assert.StartsWith("Red: 0\nGreen: 0\nBlue: 1\nYellow: 1\nCyan: 0", form.countsLabel.Text);
        }

        [Fact]
        public void CollectionWithoutListenerMarksParticles()
        {
            // A collection with no form attached must still record the change when a particle is
            // added.
            ParticleImageCollection collection = new ParticleImageCollection();
            collection.AddParticle(5, 5, ParticleColor.Red, 0);
            Assert.True(collection.Modified);
        }
    }
}
