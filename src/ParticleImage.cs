using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ParticleCO
{
	/// <summary>
	/// Class ParticleImage encapsulates a single page or file and its properties and methods.
	/// It is used to load images from file and mask out their color channels.
	/// </summary>
	public class ParticleImage
	{
		// Original image
		Image imageOrig;
		// Altered out image
		Image image;
		// State identifiers
		bool red = true, green = true, blue = true;
		public bool DrawLabels = false;

		string fileName;
		public string FileName
		{
			get { return fileName; }
		}
		// Bool to signify if to mask out red or not
		public bool Red = true;
		// Bool to signify if to mask out green or not
		public bool Green = true;
		// Bool to signify if to mask out blue or not
		public bool Blue = true;

		// Constructors
		public ParticleImage()
		{
			
		}

		public ParticleImage(string filename)
		{
			this.fileName = filename;
			FromFile(filename);
		}

		public ParticleImage(string filename, Bitmap bmp)
		{
			this.fileName = filename;
			FromBitmap(bmp);
		}

		/// <summary>
		/// Get the actual image
		/// </summary>
		/// <returns>Image (Bitmap)</returns>
		public Image GetImage()
		{
			// red, green and blue record the mask that was applied to the cached image.
			// StripChannels reruns only when the public flags differ from that mask, and with all
			// flags true the original image is returned.
			if (this.Red == false || this.Green == false || this.Blue == false)
			{
				// If state has changed
				if (this.Red != red || this.Green != green || this.Blue != blue)
				{
					// Update state
					StripChannels();
				}
				// Return new image
				return this.image;
			}
			// Nothing has changed, return original image
			return this.imageOrig;
		}

		protected void FromFile(string filename)
		{
			TifReader tif = new TifReader();
            tif.Read(filename);
            // Only the first page of the file is kept.
            this.imageOrig = tif.Bitmaps[0];
		}

		protected void FromBitmap(Bitmap bmp)
		{
			this.imageOrig = bmp;
		}

		/// <summary>
		/// Strips that channel(s) from image that are unwanted by user
		/// </summary>
		protected void StripChannels()
		{
			// Get the bytes from the image
			Bitmap bmp = new Bitmap(imageOrig);
			// A 24bpp lock stores bytes in B, G, R order, so offset i + 2 is red and i is blue.
			// Rows can be padded, so each row starts at y * Stride rather than y * Width * 3.
			BitmapData data = bmp.LockBits(new Rectangle(0, 0, imageOrig.Width, imageOrig.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
			IntPtr ptr = data.Scan0;

			// Plan the byte array (stride x height, rows are padded)
			byte[] stripped = new byte[data.Stride * imageOrig.Height];
			Marshal.Copy(ptr, stripped, 0, stripped.Length);

			// Edit the bytes depending on users wishes
			for (int y = 0; y < imageOrig.Height; y++)
			{
				for (int x = 0, i = y * data.Stride; x < imageOrig.Width; x++, i += 3)
				{
					if (!this.Red)
						stripped[i + 2] = 0;
					if (!this.Green)
						stripped[i + 1] = 0;
					if (!this.Blue)
						stripped[i] = 0;
				}
			}

			// Repopulate the bytes into image as new image
			Marshal.Copy(stripped, 0, ptr, stripped.Length);
			bmp.UnlockBits(data);
			
			// Records the mask just applied so later calls reuse this image.
			red = Red;
			green = Green;
			blue = Blue;
			image = bmp;
		}
	}
}
