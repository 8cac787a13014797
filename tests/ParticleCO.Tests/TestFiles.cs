/*
 * Builds the test fixtures: temporary folders, TIF and LSM files written byte by byte, and helpers
 * that act as the user on the main form. WriteTif lays out each page's samples, its value arrays
 * and its directory, then patches the link of the previous directory, so pages chain in the order
 * given. AnswerMessageBox and ClickPicture reach into Windows Forms by reflection to answer a
 * modal box and to send a mouse click. Tests run one at a time because they share the registry,
 * the open forms and the message-box timers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ParticleCO.Tests
{
    // One page of a test TIF file: its samples in file order (chunky, or plane after plane)
    class TestPage
    {
        /// <summary>
        /// Planar 2 stores one plane per sample, each in its own strip; SubfileType 1 marks a
        /// reduced image, which the reader skips.
        /// </summary>
        public int Width, Height, Bits = 8, Samples = 1, Planar = 1, SubfileType;
        public int[] Values;
    }

    static class TestFiles
    {
        // Mono keeps the file type association in its machine registry: the tests register the test host in one of their own
        static TestFiles()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "ParticleCO.Tests", "registry"));
        }

        public static string NewFolder()
        {
            // A random name under one shared root gives each caller its own empty folder.
            string folder = Path.Combine(Path.GetTempPath(), "ParticleCO.Tests", Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        // An RGB page of one colour
        public static TestPage Rgb(int width, int height, byte red, byte green, byte blue)
        {
            // Three samples per pixel in chunky order: red, green, blue, then the next pixel.
            int[] values = new int[width * height * 3];
            for (int i = 0; i < values.Length; i += 3)
            {
                values[i] = red;
                values[i + 1] = green;
                values[i + 2] = blue;
            }
            return new TestPage { Width = width, Height = height, Samples = 3, Values = values };
        }

        // The LSM info block of a stack with voxels of 0.1 x 0.1 x 0.5 µm
        public static byte[] LsmInfo(int x, int y, int z, int channels)
        {
            // The stream wraps a fixed 500-byte array, so the block is always 500 bytes long and
            // zero after the fields written here.
            MemoryStream info = new MemoryStream(new byte[500]);
            BinaryWriter w = new BinaryWriter(info);
            // This magic number is one of the two the reader accepts.
            w.Write(0x00400494Cu);
            // x, y, z and channels are the second to fifth of these values, as the status line
            // test shows.
            foreach (int value in new[] { 500, x, y, z, channels, 1, 2, 8, 8 })
                w.Write(value);
            // These are the voxel sizes in metres for x, y and then z; the reader's VoxelSizeZ
            // gives back 0.5e-6.
            w.Write(0.1e-6);
            w.Write(0.1e-6);
            w.Write(0.5e-6);
            return info.ToArray();
        }

        // Writes a little-endian TIF file, one strip per page or plane, the LSM info block (or null) on the first page
        public static string WriteTif(string fileName, byte[] lsmInfo, params TestPage[] pages)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
            {
                w.Write((ushort) 0x4949);
                w.Write((ushort) 42);
                // This is the position of the link that gets the first directory's offset; 0 ends
                // the chain if no page follows.
                long link = w.BaseStream.Position;
                w.Write(0u);
                // The LSM block, if any, starts right after the header, at offset 8.
                uint lsmOffset = Position(w);
                if (lsmInfo != null)
                    w.Write(lsmInfo);

                foreach (TestPage page in pages)
                {
                    // Planar data takes one strip per sample, while chunky data takes one strip
                    // for the whole page.
                    int strips = page.Planar == 2 ? page.Samples : 1;
                    // For example, 2 x 1 pixels with 2 samples of 16 bit, planar: 4 values * 2
                    // bytes / 2 strips = 4 bytes per strip.
                    uint stripBytes = (uint) (page.Values.Length * page.Bits / 8 / strips);
                    uint data = Position(w);
                    foreach (int value in page.Values)
                        if (page.Bits == 16) w.Write((ushort) value); else w.Write((byte) value);

                    // The strip offsets, strip counts and bits per sample follow the samples, at
                    // 4, 4 and 2 bytes per item.
                    uint offsets = Position(w), counts = offsets + 4u * (uint) strips, bits = counts + 4u * (uint) strips;
                    for (uint i = 0; i < strips; i++) w.Write(data + i * stripBytes);
                    for (int i = 0; i < strips; i++) w.Write(stripBytes);
                    for (int i = 0; i < page.Samples; i++) w.Write((ushort) page.Bits);

                    // Each entry is tag, type (3 short, 4 long), count, and value or offset. A
                    // value that fits in 4 bytes goes inline: two 16 bit shorts pack as bits *
                    // 0x10001, so 16 becomes 0x00100010, while three shorts need the offset of the
                    // bits array. With one strip, its offset and count also go inline.
                    List<uint[]> entries = new List<uint[]>
                    {
                        new uint[] { 254, 4, 1, (uint) page.SubfileType },
                        new uint[] { 256, 3, 1, (uint) page.Width },
                        new uint[] { 257, 4, 1, (uint) page.Height },
                        new uint[] { 258, 3, (uint) page.Samples, page.Samples == 1 ? (uint) page.Bits : page.Samples == 2 ? (uint) page.Bits * 0x10001 : bits },
                        new uint[] { 259, 3, 1, 1 },
                        new uint[] { 273, 4, (uint) strips, strips == 1 ? data : offsets },
                        new uint[] { 277, 3, 1, (uint) page.Samples },
                        new uint[] { 279, 4, (uint) strips, strips == 1 ? stripBytes : counts },
                        new uint[] { 284, 3, 1, (uint) page.Planar }
                    };
                    // Only the first page carries the LSM entry, whose value is the offset of the
                    // block.
                    if (lsmInfo != null && page == pages[0])
                        entries.Add(new uint[] { 34412, 1, (uint) lsmInfo.Length, lsmOffset });

                    uint ifd = Position(w);
                    // Patch the previous link, either the header's or the last directory's, to
                    // point at this directory, then return to the end.
                    w.Seek((int) link, SeekOrigin.Begin);
                    w.Write(ifd);
                    w.Seek(0, SeekOrigin.End);
                    w.Write((ushort) entries.Count);
                    foreach (uint[] entry in entries)
                    {
                        w.Write((ushort) entry[0]);
                        w.Write((ushort) entry[1]);
                        w.Write(entry[2]);
                        w.Write(entry[3]);
                    }
                    // Remember where the terminating 0 goes, so the next page can replace it with
                    // its directory's offset.
                    link = w.BaseStream.Position;
                    w.Write(0u);
                }
            }
            return fileName;
        }

        static uint Position(BinaryWriter w)
        {
            return (uint) w.BaseStream.Position;
        }

        // Answers the next message box that the program shows (Mono's message box is a modal form); returns its text
        public static Func<string> AnswerMessageBox(DialogResult answer)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread and keeps ticking inside the message
            // box's modal loop. That is why the answer must be set up before the call that shows
            // the box.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        timer.Stop();
                        // The box's text sits in a private field of Mono's message box form, which
                        // is read by reflection.
                        text = (string) form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        // Setting DialogResult closes the modal form with that answer.
                        form.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
            // Calling the result stops the timer and returns null if no box was seen.
            return () => { timer.Stop(); return text; };
        }

        // A click on the picture in the chosen colour, as the mouse gives it
        public static void ClickPicture(MainForm form, MouseButtons button, ParticleColor color, int x, int y)
        {
            form.colorComboBox.SelectedItem = color;
            // OnMouseClick is protected, so reflection calls it to raise the picture box's
            // MouseClick handlers with a single click at (x, y).
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form.pictureBox, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        // A main window as the program starts it: behind the trial check
        public static MainForm NewMainForm(params string[] args)
        {
            Assert.True(ShellExtension.CheckTrial());
            return new MainForm(args);
        }
    }
}
