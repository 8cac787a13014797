using System;
using System.Windows.Forms;

namespace ParticleCO
{
    public partial class MainForm : Form
    {
        // The images and particles shown in this window
        ParticleImageCollection collection = new ParticleImageCollection();

        public MainForm(string[] args)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a single LSM file with all its pages, else every file as one page
        /// </summary>
        /// <param name="files">String array of file names</param>
        internal void OpenImages(string[] files)
        {
            try
            {
                if (files.Length == 1 && files[0].EndsWith(".lsm"))
                    collection.FromFile(files[0]);
                else
                    collection.FromFiles(files);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            ShowSlices();
        }

        /// <summary>
        /// Brings the slice control and the status line up to date after images were opened
        /// </summary>
        void ShowSlices()
        {
            sliceTrackBar.Maximum = Math.Max(collection.Count - 1, 0);
            sliceTrackBar.Value = 0;
            sliceTrackBar.Enabled = collection.Count > 1;

            LsmInfo lsm = collection.Lsm;
            if (lsm == null)
                statusLabel.Text = String.Empty;
            else
                statusLabel.Text = String.Format("LSM: {0} x {1} x {2}, {3} channel(s), voxel size {4:0.####} x {5:0.####} x {6:0.####} µm",
                    lsm.DimensionX, lsm.DimensionY, lsm.DimensionZ, lsm.DimensionChannels, lsm.VoxelSizeX * 1e6, lsm.VoxelSizeY * 1e6, lsm.VoxelSizeZ * 1e6);

            sliceTrackBar_ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the selected slice with its particles
        /// </summary>
        void ShowImage()
        {
            pictureBox.Image = collection.Count > 0 ? collection.Image : null;
        }

        void ShowError(Exception ex)
        {
            MessageBox.Show(this, ex.Message, "ParticleCO", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void sliceTrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (collection.Count > 0)
                collection.SelectedIndex = sliceTrackBar.Value;
            sliceLabel.Text = String.Format("Slice: {0} / {1}", Math.Min(sliceTrackBar.Value + 1, collection.Count), collection.Count);
            ShowImage();
        }

        private void display_Changed(object sender, EventArgs e)
        {
            collection.Red = redCheckBox.Checked;
            collection.Green = greenCheckBox.Checked;
            collection.Blue = blueCheckBox.Checked;
            ShowImage();
        }

        private void openImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openImagesDialog.ShowDialog(this) == DialogResult.OK)
                OpenImages(openImagesDialog.FileNames);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
