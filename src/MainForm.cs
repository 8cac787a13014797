/*
 * Main window for opening image slices or a particle file, stepping through the slices, marking
 * particles with the mouse, running overlap analyses, and saving or exporting the particles. Every
 * action works on the one ParticleImageCollection, and afterwards calls ShowImage so the picture
 * and the counts follow; loading goes through ShowSlices first. The title shows fileName and
 * collection.Modified. It is updated by the collection's ModifiedChanged event, which the
 * constructor subscribes to, and also directly after opening or saving. Closing asks about saving
 * only while Modified is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ParticleCO
{
    public partial class MainForm : Form
    {
        // The images and particles shown in this window
        ParticleImageCollection collection = new ParticleImageCollection();
        // The particle file, null until the particles are saved or opened
        string fileName = null;

        /// <summary>
        /// The order matters here. The controls must exist before anything is added to them. The
        /// combo box gets every ParticleColor value with the first one selected, so the click
        /// handler's cast of SelectedItem always has a color to unbox. ShowImage on the empty
        /// collection clears the picture and shows zero counts.
        /// </summary>
        public MainForm(string[] args)
        {
            InitializeComponent();
            collection.ModifiedChanged += new ParticleImageCollection.ModifiedEventHandler(collection_ModifiedChanged);
            foreach (ParticleColor color in Enum.GetValues(typeof(ParticleColor)))
                colorComboBox.Items.Add(color);
            colorComboBox.SelectedIndex = 0;
            ShowImage();

            // The .pco extension is registered to this executable only when it has no association
            // yet.
            if (!ShellExtension.IsAssociated(".pco"))
                ShellExtension.Associate(".pco", "ParticleCO.ParticleFile", "ParticleCO particle file", Application.ExecutablePath, Application.ExecutablePath);
            // A particle file handed over by the association
            if (args.Length > 0)
                OpenParticles(args[0]);
        }

        /// <summary>
        /// Opens a single LSM file with all its pages, else every file as one page
        /// </summary>
        /// <param name="files">String array of file names</param>
        internal void OpenImages(string[] files)
        {
            try
            {
                // Only one file ending in ".lsm" is read as a stack of pages. Several files, even
                // several LSM files, go to FromFiles, with each file as one slice.
                if (files.Length == 1 && files[0].EndsWith(".lsm"))
                    collection.FromFile(files[0]);
                else
                    collection.FromFiles(files);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            // This runs after a failure too, so the slider matches whatever the collection now
            // holds.
            ShowSlices();
        }

        /// <summary>
        /// Opens a particle file with the images it names
        /// </summary>
        internal void OpenParticles(string file)
        {
            // Clearing this first means a failed load leaves no name in the title. A later Save
            // then asks for a file instead of writing to the one that failed.
            fileName = null;
            try
            {
                collection.Load(file);
                fileName = file;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            ShowSlices();
            // This refreshes the title with the new name, or with none, whether or not the
            // collection raised its event.
            collection_ModifiedChanged();
        }

        /// <summary>
        /// Saves the particles to file; false when that failed
        /// </summary>
        internal bool Save(string file)
        {
            try
            {
                collection.Save(file);
                // fileName is only taken over once the write succeeded, then the title is updated.
                fileName = file;
                collection_ModifiedChanged();
                return true;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return false;
            }
        }

        bool SaveAs()
        {
            // The && stops at a cancelled dialog, so Save is not called and false comes back. The
            // closing handler uses that false to keep the window open.
            return saveParticlesDialog.ShowDialog(this) == DialogResult.OK && Save(saveParticlesDialog.FileName);
        }

        // Saves to the particle file, or asks for one first; false when cancelled or failed
        bool SaveParticles()
        {
            // fileName is only set by a successful open or save, so a fresh session always asks
            // for a file.
            return fileName == null ? SaveAs() : Save(fileName);
        }

        internal void ExportParticles(string file)
        {
            try
            {
                // Exporting changes neither fileName nor the Modified flag.
                collection.Export(file);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Brings the slice control and the status line up to date after images were opened
        /// </summary>
        void ShowSlices()
        {
            // Maximum never drops below zero. For example, 5 slices give positions 0 to 4, and an
            // empty collection gives 0 to 0 with the slider disabled.
            sliceTrackBar.Maximum = Math.Max(collection.Count - 1, 0);
            sliceTrackBar.Value = 0;
            sliceTrackBar.Enabled = collection.Count > 1;

            // The voxel sizes are multiplied by 1e6 for the µm shown in the label.
            LsmInfo lsm = collection.Lsm;
            if (lsm == null)
                statusLabel.Text = String.Empty;
            else
                statusLabel.Text = String.Format("LSM: {0} x {1} x {2}, {3} channel(s), voxel size {4:0.####} x {5:0.####} x {6:0.####} µm",
                    lsm.DimensionX, lsm.DimensionY, lsm.DimensionZ, lsm.DimensionChannels, lsm.VoxelSizeX * 1e6, lsm.VoxelSizeY * 1e6, lsm.VoxelSizeZ * 1e6);

            // Setting Value to 0 raises no ValueChanged when it already was 0. The handler is
            // therefore called directly, so the slice label and picture are refreshed either way.
            sliceTrackBar_ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the selected slice with its particles, and the particle counts
        /// </summary>
        void ShowImage()
        {
            // collection.Image is only read when there is at least one slice.
            pictureBox.Image = collection.Count > 0 ? collection.Image : null;
            countsLabel.Text = String.Format("Red: {0}\nGreen: {1}\nBlue: {2}\nYellow: {3}\nCyan: {4}\nMagenta: {5}\nWhite: {6}\nTotal: {7}",
                collection.RedCount, collection.GreenCount, collection.BlueCount, collection.YellowCount,
                collection.CyanCount, collection.MagentaCount, collection.WhiteCount, collection.ParticleCount);
        }

        /// <summary>
        /// Shows the report of an analysis and puts its result in place of the particles
        /// </summary>
        void ApplyAnalysis(List<Particle> result, Func<List<Particle>, List<Particle>, string> report)
        {
            // report runs before Particles is replaced, so it receives the old list and the result
            // side by side.
            string text = report(collection.Particles, result);
            collection.Particles = result;
            // The flag is set here so that closing the window asks to save the analysed particles.
            collection.Modified = true;
            ShowImage();
            MessageBox.Show(this, text, "ParticleCO");
        }

        void ShowError(Exception ex)
        {
            MessageBox.Show(this, ex.Message, "ParticleCO", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void sliceTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is only set when there is a slice to select.
            if (collection.Count > 0)
                collection.SelectedIndex = sliceTrackBar.Value;
            // Math.Min keeps an empty collection at "Slice: 0 / 0": Value 0 gives Min(1, 0) = 0,
            // not "1 / 0".
            sliceLabel.Text = String.Format("Slice: {0} / {1}", Math.Min(sliceTrackBar.Value + 1, collection.Count), collection.Count);
            ShowImage();
        }

        /// <summary>
        /// This is a shared handler for all display controls, and it copies every setting each
        /// time, whichever control changed.
        /// </summary>
        private void display_Changed(object sender, EventArgs e)
        {
            collection.Red = redCheckBox.Checked;
            collection.Green = greenCheckBox.Checked;
            collection.Blue = blueCheckBox.Checked;
            collection.ShowRed = showRedCheckBox.Checked;
            collection.ShowGreen = showGreenCheckBox.Checked;
            collection.ShowBlue = showBlueCheckBox.Checked;
            collection.ShowYellow = showYellowCheckBox.Checked;
            collection.ShowCyan = showCyanCheckBox.Checked;
            collection.ShowMagenta = showMagentaCheckBox.Checked;
            collection.ShowWhite = showWhiteCheckBox.Checked;
            collection.DrawLabels = labelsCheckBox.Checked;
            collection.Thickness = (int) thicknessUpDown.Value;
            ShowImage();
        }

        private void collection_ModifiedChanged()
        {
            // For example, a modified file cells.pco gives "ParticleCO - cells.pco*".
            Text = "ParticleCO" + (fileName == null ? String.Empty : " - " + Path.GetFileName(fileName)) + (collection.Modified ? "*" : String.Empty);
        }

        private void pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click adds a particle of the chosen color at the click position. A right
            // click moves the particle with the number given to that position. Any other button
            // changes nothing but still redraws.
            ParticleColor color = (ParticleColor) colorComboBox.SelectedItem;
            if (e.Button == MouseButtons.Left)
                collection.AddParticle(e.X, e.Y, color);
            else if (e.Button == MouseButtons.Right)
                collection.MoveParticle(particleNumber.Value, e.X, e.Y, color);
            ShowImage();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            collection.RemoveParticle((int) particleNumber.Value);
            ShowImage();
        }

        private void overlapAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Analyse is evaluated as an argument before ApplyAnalysis runs, so the report still
            // sees the collection's original particles. The slice and plane distances come from
            // the two number boxes.
            OverlapAnalyser analyser = new OverlapAnalyser(collection.Particles, (int) sliceDistance.Value, (int) planeDistance.Value);
            ApplyAnalysis(analyser.Analyse(), analyser.Report);
        }

        private void simpleOverlapAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleOverlapAnalyser analyser = new SimpleOverlapAnalyser(collection.Particles, (int) sliceDistance.Value, (int) planeDistance.Value);
            ApplyAnalysis(analyser.Analyse(), analyser.Report);
        }

        private void openImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openImagesDialog.ShowDialog(this) == DialogResult.OK)
                OpenImages(openImagesDialog.FileNames);
        }

        private void openParticlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openParticlesDialog.ShowDialog(this) == DialogResult.OK)
                OpenParticles(openParticlesDialog.FileName);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveParticles();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (exportDialog.ShowDialog(this) == DialogResult.OK)
                ExportParticles(exportDialog.FileName);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!collection.Modified)
                return;
            // Yes saves, and the window stays open if saving fails or the file dialog is
            // cancelled. No closes without saving. Cancel keeps the window open.
            switch (MessageBox.Show(this, "Save the particles first?", "ParticleCO", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    e.Cancel = !SaveParticles();
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so leaving through the menu gets the same save prompt.
            Close();
        }
    }
}
