/*
 * Round trips of particle files through a main window. The tests mark particles on a two-slice
 * stack, save them as XML, reopen them from the command line, export them as text, ask before
 * closing with unsaved changes, and check the file type association written at start. MarkedForm
 * builds the shared starting state. Each test answers the program's message boxes through
 * TestFiles.AnswerMessageBox, and sets that up before the call that shows the box, because the box
 * blocks until it is answered.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace ParticleCO.Tests
{
    public class FileTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test writes into a fresh folder.
        /// </summary>
        string folder = TestFiles.NewFolder();

        // Opens a TIF series or an LSM file of two slices and marks a red and a blue particle
        MainForm MarkedForm(bool lsm)
        {
            MainForm form = TestFiles.NewMainForm();
            // Both branches give two black 30 x 20 slices: the LSM stack as two pages of one file,
            // the series as two files. The series is passed with s2 before s1, and the form's
            // numeric sort puts s1 first.
            if (lsm)
                form.OpenImages(new[] { TestFiles.WriteTif(Path.Combine(folder, "stack.lsm"), TestFiles.LsmInfo(30, 20, 2, 3), TestFiles.Rgb(30, 20, 0, 0, 0), TestFiles.Rgb(30, 20, 0, 0, 0)) });
            else
                form.OpenImages(new[] { TestFiles.WriteTif(Path.Combine(folder, "s2.tif"), null, TestFiles.Rgb(30, 20, 0, 0, 0)), TestFiles.WriteTif(Path.Combine(folder, "s1.tif"), null, TestFiles.Rgb(30, 20, 0, 0, 0)) });
            TestFiles.ClickPicture(form, MouseButtons.Left, ParticleColor.Red, 10, 10);
            // Slice 0 gets the red particle at (10, 10) and slice 1 gets the blue one at (20, 15).
            form.sliceTrackBar.Value = 1;
            TestFiles.ClickPicture(form, MouseButtons.Left, ParticleColor.Blue, 20, 15);
            return form;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SavedParticlesOpenFromCommandLine(bool lsm)
        {
            string file = Path.Combine(folder, "particles.pco");
            using (MainForm form = MarkedForm(lsm))
            {
                Assert.True(form.Save(file));
                Assert.Equal("ParticleCO - particles.pco", form.Text);
            }
            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            // There is one Image node per opened file, not per slice, so the LSM stack gives one
            // and the series gives two.
            Assert.Equal(lsm ? 1 : 2, xml.SelectNodes("/Particles/Image").Count);
            // XPath counts from 1, so Particle[2] is the second one marked, the blue one.
            Assert.Equal("Blue", xml.SelectSingleNode("/Particles/Particle[2]/@Color").Value);

            // Passing the file as an argument is how the shell opens it (see the association
            // test); the images it names are loaded again along with the particles.
            using (MainForm form = TestFiles.NewMainForm(file))
            {
                Assert.Equal("Slice: 1 / 2", form.sliceLabel.Text);
                Assert.StartsWith("Red: 1\nGreen: 0\nBlue: 1", form.countsLabel.Text);
                Assert.Equal("ParticleCO - particles.pco", form.Text);
            }
        }

        [Fact]
        public void OpenParticlesNamingMissingImageShowsMessage()
        {
            string file = Path.Combine(folder, "missing.pco");
            File.WriteAllText(file, "<Particles><Image FileName=\"" + Path.Combine(folder, "gone.tif") + "\" /></Particles>");
            using (MainForm form = TestFiles.NewMainForm())
            {
                // The answer is set up before OpenParticles, whose message box blocks until the
                // timer closes it.
                var shown = TestFiles.AnswerMessageBox(DialogResult.OK);
                form.OpenParticles(file);
                Assert.Equal("File " + Path.Combine(folder, "gone.tif") + " not found!", shown());
                // No image was loaded, so the slice label reads zero of zero.
                Assert.Equal("Slice: 0 / 0", form.sliceLabel.Text);
            }
        }

        [Fact]
        public void ExportWritesOneLinePerParticle()
        {
            string file = Path.Combine(folder, "particles.txt");
            using (MainForm form = MarkedForm(false))
                form.ExportParticles(file);
            // Each line holds x, y, the slice counted from 1 and the colour name, separated by
            // tabs.
            Assert.Equal(new[] { "10\t10\t1\tRed", "20\t15\t2\tBlue" }, File.ReadAllLines(file));
        }

        [Fact]
        public void ClosingWithUnsavedParticlesAsksToSave()
        {
            string file = Path.Combine(folder, "particles.pco");
            MainForm form = MarkedForm(false);
            // The form is shown so that Close takes it through its closing path; IsDisposed then
            // tells whether the close went through.
            form.Show();
            form.Save(file);
            // The green mark after the save makes the particles unsaved again.
            TestFiles.ClickPicture(form, MouseButtons.Left, ParticleColor.Green, 5, 5);

            // Cancel keeps the window open and undisposed.
            TestFiles.AnswerMessageBox(DialogResult.Cancel);
            form.Close();
            Assert.False(form.IsDisposed);

            var asked = TestFiles.AnswerMessageBox(DialogResult.Yes);
            form.Close();
            Assert.Equal("Save the particles first?", asked());
            Assert.True(form.IsDisposed);
            // Yes saved to the file of the last save, which now holds the green particle.
            Assert.Contains("Green", File.ReadAllText(file));
        }

        [Fact]
        public void StartAssociatesParticleFiles()
        {
            // The false argument means no exception is thrown when the key is already missing.
            Registry.ClassesRoot.DeleteSubKeyTree(".pco", false);
            TestFiles.NewMainForm().Dispose();

            Assert.True(ShellExtension.IsAssociated(".pco"));
            Assert.Equal("ParticleCO.ParticleFile", Registry.ClassesRoot.OpenSubKey(".pco").GetValue(""));
            // The shell puts the opened file in place of %1, quoted so that a path with spaces
            // stays one argument.
            Assert.Equal(Application.ExecutablePath + " \"%1\"", Registry.ClassesRoot.OpenSubKey(@"ParticleCO.ParticleFile\Shell\Open\Command").GetValue(""));
        }
    }
}
