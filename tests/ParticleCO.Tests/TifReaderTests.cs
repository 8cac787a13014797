/*
 * Checks TifReader directly on files from TestFiles.WriteTif: chunky RGB and grey pages, 16 bit
 * planar LSM slices with thumbnails between them, an ASCII entry read from a raw stream, and the
 * name order of CannonicComparer.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace ParticleCO.Tests
{
    public class TifReaderTests
    {
        string folder = TestFiles.NewFolder();

        [Fact]
        public void ReadsChunkyRgbAndGreyPages()
        {
            TestPage rgb = new TestPage { Width = 2, Height = 1, Samples = 3, Values = new[] { 10, 20, 30, 40, 50, 60 } };
            TestPage grey = new TestPage { Width = 2, Height = 1, Values = new[] { 7, 200 } };
            TifReader tif = new TifReader();
            tif.Read(TestFiles.WriteTif(Path.Combine(folder, "pages.tif"), null, rgb, grey));

            Assert.Equal(2, tif.Bitmaps.Count);
            // Pixel 1 of the RGB page is samples 3 to 5; the grey page copies its one sample, 200,
            // into all three channels.
            Assert.Equal(Color.FromArgb(40, 50, 60), tif.Bitmaps[0].GetPixel(1, 0));
            Assert.Equal(Color.FromArgb(200, 200, 200), tif.Bitmaps[1].GetPixel(1, 0));
            Assert.Null(tif.Lsm);
        }

        [Fact]
        public void ReadsLsmPlanesScaledAndSkipsThumbnails()
        {
            // Two channels of 16 bit, one plane each; 1000 is the largest value of the page
            TestPage slice = new TestPage { Width = 2, Height = 1, Bits = 16, Samples = 2, Planar = 2, Values = new[] { 1000, 0, 500, 1000 } };
            TestPage thumbnail = TestFiles.Rgb(1, 1, 255, 255, 255);
            thumbnail.SubfileType = 1;
            TifReader tif = new TifReader();
            // The thumbnails have subfile type 1 and are skipped, so four pages give two bitmaps.
            tif.Read(TestFiles.WriteTif(Path.Combine(folder, "stack.lsm"), TestFiles.LsmInfo(2, 1, 2, 2), slice, thumbnail, slice, thumbnail));

            Assert.Equal(2, tif.Bitmaps.Count);
            // Channel 0 is [1000, 0] and channel 1 is [500, 1000]. With 1000 as the largest value,
            // 500 scales to 500 * 255 / 1000 = 127 after integer division.
            Assert.Equal(Color.FromArgb(255, 127, 0), tif.Bitmaps[1].GetPixel(0, 0));
            Assert.Equal(Color.FromArgb(0, 255, 0), tif.Bitmaps[1].GetPixel(1, 0));
            Assert.Equal(2, tif.Lsm.DimensionChannels);
            Assert.Equal(0.5e-6, tif.Lsm.VoxelSizeZ);
        }

        [Fact]
        public void ReadsWholeAsciiValue()
        {
            // Offset of the value, then the value with its closing NUL
            MemoryStream stream = new MemoryStream();
            stream.Write(BitConverter.GetBytes(4u), 0, 4);
            stream.Write(System.Text.Encoding.ASCII.GetBytes("ParticleCO\0"), 0, 11);
            stream.Position = 0;
            BinaryReader file = new BinaryReader(stream);
            // Eleven bytes exceed the 4-byte value field, so the entry reads an offset, here 4,
            // and then the string at that offset.
            TifEntry entry = new TifAsciiEntry(ref file, 11);
            entry.ReadValue();
            // Only the closing NUL is dropped; all 10 characters before it are kept.
            Assert.Equal("ParticleCO", entry.Val);
        }

        [Fact]
        public void CannonicComparerOrdersNumbersByValue()
        {
            string[] files = { "s10.tif", "S2.tif", "s1.tif", "s02a.tif", "r9.tif" };
            Array.Sort(files, new CannonicComparer());
            // The letters decide before the numbers, case is ignored, and numbers compare by
            // value, so S2 comes before s10; s02a, whose number is also 2, falls after S2.
            Assert.Equal(new[] { "r9.tif", "s1.tif", "S2.tif", "s02a.tif", "s10.tif" }, files);
        }
    }
}
