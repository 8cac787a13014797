using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace ParticleCO
{
	/// <summary>
	/// Reads little-endian TIF files and Zeiss LSM files into one 24 bit RGB bitmap per full-size page.
	/// </summary>
	public class TifReader
	{
		// One bitmap per full-size page
		public List<Bitmap> Bitmaps = new List<Bitmap>();
		// LSM info block, null for a plain TIF file
		public LsmInfo Lsm = null;

		public void Read(string fileName)
		{
			using (FileStream stream = File.OpenRead(fileName))
			{
				BinaryReader file = new BinaryReader(stream);
				// Both bytes must be 0x49 for little-endian order and the next 16 bits must be 42;
				// the second value is read only when the first matches.
				if (file.ReadUInt16() != 0x4949 || file.ReadUInt16() != 42)
					throw new Exception("File " + fileName + " is not a little-endian TIF file.");

				// Offset of the first image file directory; a next offset of 0 ends the chain of
				// pages.
				uint offset = file.ReadUInt32();
				while (offset != 0)
				{
					// The next offset is set before the thumbnail check, so the continue below
					// still moves on to the following page.
					Tif page = ReadIfd(ref file, offset, out offset);
					// Reduced images, such as the thumbnails of an LSM file, are skipped
					if (1.Equals(page.NewSubfiletype))
						continue;
					// Reading the planes moves the stream elsewhere; this is harmless because
					// ReadIfd seeks to its own offset first.
					ReadPlanes(file, page);
					Bitmaps.Add(ToBitmap(page));
				}
			}
		}

		/// <summary>
		/// Reads the image file directory at offset into a new page
		/// </summary>
		private Tif ReadIfd(ref BinaryReader file, uint offset, out uint nextOffset)
		{
			Tif page = new Tif();
			file.BaseStream.Seek(offset, SeekOrigin.Begin);
			ushort count = file.ReadUInt16();

			for (int n = 0; n < count; n++)
			{
				// Each entry is 12 bytes after the 2-byte count, e.g. entry 3 starts at offset +
				// 38. The seek is needed because reading an entry's value can leave the stream
				// anywhere.
				file.BaseStream.Seek(offset + 2 + n * 12, SeekOrigin.Begin);
				page.Tag = file.ReadUInt16();
				ushort type = file.ReadUInt16();
				uint cnt = file.ReadUInt32();

				// CZ_LSMINFO: offset of the LSM info block
				if (page.Tag == 34412)
				{
					// The 4-byte value field holds the offset of the info block, whatever the
					// entry's count.
					file.BaseStream.Seek(file.ReadUInt32(), SeekOrigin.Begin);
					page.Lsm.Read(ref file);
					// Only a block with one of these two magic numbers is kept, so a plain TIF
					// file leaves Lsm null.
					if (page.Lsm.MagicNumber == 0x00300494C || page.Lsm.MagicNumber == 0x00400494C)
						Lsm = page.Lsm;
					continue;
				}

				TifEntry entry;
				switch (type)
				{
					case 1: entry = new TifByteEntry(ref file, cnt); break;
					case 2: entry = new TifAsciiEntry(ref file, cnt); break;
					case 3: entry = new TifShortEntry(ref file, cnt); break;
					case 4: entry = new TifLongEntry(ref file, cnt); break;
					case 5: entry = new TifRationalEntry(ref file, cnt); break;
					// Entries of any other field type are skipped, along with their tags.
					default: continue;
				}
				entry.ReadValue();

				switch (page.Tag)
				{
					case 254: page.NewSubfiletype = entry.ToInt32(); break;
					case 256: page.width = entry.ToInt32(); break;
					case 257: page.height = page.ImageLength = entry.ToInt32(); break;
					case 258: page.BitsPerSample = (ushort[]) entry.Val; break;
					case 259:
						// 1 means no compression; any other value stops the whole read.
						if (entry.ToInt32() != 1)
							throw new Exception("Compressed TIF files are not supported.");
						break;
					case 273: page.StripOffsets = ToInt32Array(entry); break;
					case 277: page.SamplesPerPixel = entry.ToInt32(); break;
					case 279: page.StripByteCounts = ToInt32Array(entry); break;
					case 284: page.PlanarConfiguration = entry.ToInt32(); break;
				}
			}

			// The next offset follows the last entry, e.g. 9 entries put it at offset + 110.
			file.BaseStream.Seek(offset + 2 + count * 12, SeekOrigin.Begin);
			nextOffset = file.ReadUInt32();
			return page;
		}

		/// <summary>
		/// Strip offsets and byte counts may be stored as SHORT or LONG; Convert.ToInt32 accepts
		/// both.
		/// </summary>
		private static int[] ToInt32Array(TifEntry entry)
		{
			Array values = (Array) entry.Val;
			int[] result = new int[values.Length];
			for (int i = 0; i < result.Length; i++)
				result[i] = Convert.ToInt32(values.GetValue(i));
			return result;
		}

		/// <summary>
		/// Reads the samples of an uncompressed page into its red, green and blue planes
		/// </summary>
		private void ReadPlanes(BinaryReader file, Tif page)
		{
			// Only the first sample's depth is checked, and it is used for every sample of the
			// page.
			if (page.BitsPerSample[0] != 8 && page.BitsPerSample[0] != 16)
				throw new Exception("Only 8 and 16 bit TIF files are supported.");

			// The strips, one after the other, hold all samples of the page
			MemoryStream data = new MemoryStream();
			// Strips may lie anywhere in the file. Each one is sought and appended in order.
			for (int i = 0; i < page.StripOffsets.Length; i++)
			{
				file.BaseStream.Seek(page.StripOffsets[i], SeekOrigin.Begin);
				byte[] strip = file.ReadBytes(page.StripByteCounts[i]);
				data.Write(strip, 0, strip.Length);
			}
			byte[] raw = data.ToArray();

			// For example, 2 x 1 pixels with 2 samples give 4 values.
			int pixels = page.width * page.height;
			int[] values = new int[pixels * page.SamplesPerPixel];
			for (int i = 0; i < values.Length; i++)
			{
				// 16-bit samples are little-endian byte pairs, so sample i starts at byte 2 * i.
				values[i] = page.BitsPerSample[0] == 16 ? BitConverter.ToUInt16(raw, 2 * i) : raw[i];
				// maxres is the largest sample of the whole page across all channels, so channels
				// keep their relative brightness.
				page.maxres = Math.Max(page.maxres, values[i]);
			}

			// Samples 0, 1, 2 give red, green and blue; 16 bit samples are scaled by the largest value
			byte[][] planes = new byte[3][];
			for (int s = 0; s < 3; s++)
			{
				planes[s] = new byte[pixels];
				// Planes beyond the sample count stay all zero, e.g. a page of 2 samples gets a
				// black blue plane.
				for (int p = 0; s < page.SamplesPerPixel && p < pixels; p++)
				{
					// With planar configuration 2 the samples lie plane after plane. For example,
					// with 2 pixels, sample 1 of pixel 0 is value 2; chunky order would put it at
					// value 1.
					int value = page.PlanarConfiguration == 2 ? values[s * pixels + p] : values[p * page.SamplesPerPixel + s];
					// Integer scaling: 500 with a maximum of 1000 gives 500 * 255 / 1000 = 127.
					// 8-bit samples are used as they are.
					planes[s][p] = (byte) (page.BitsPerSample[0] == 16 ? value * 255 / page.maxres : value);
				}
			}

			// One sample gives grey
			page.red = planes[0];
			// With one sample, all three channels share the first plane, which gives grey.
			page.green = page.SamplesPerPixel == 1 ? planes[0] : planes[1];
			page.blue = page.SamplesPerPixel == 1 ? planes[0] : planes[2];
		}

		private static Bitmap ToBitmap(Tif page)
		{
			// Format24bppRgb stores each pixel as blue, green, red. Rows can be padded to a 4-byte
			// stride, e.g. width 2 gives 6 bytes of data in an 8-byte row.
			Bitmap bmp = new Bitmap(page.width, page.height, PixelFormat.Format24bppRgb);
			BitmapData data = bmp.LockBits(new Rectangle(0, 0, page.width, page.height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			byte[] bytes = new byte[data.Stride * page.height];

			for (int y = 0; y < page.height; y++)
			{
				// i indexes bytes in the stride-padded bitmap row; p indexes pixels in the
				// unpadded planes.
				for (int x = 0, i = y * data.Stride, p = y * page.width; x < page.width; x++, i += 3, p++)
				{
					bytes[i] = page.blue[p];
					bytes[i + 1] = page.green[p];
					bytes[i + 2] = page.red[p];
				}
			}

			// The whole buffer is copied, row padding included.
			Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
			bmp.UnlockBits(data);
			return bmp;
		}
	}
}
