/*
 * Data holder for the fields of one TIFF image, plus LSM information and per-channel byte arrays.
 * Only StripsPerImage computes anything.
 */
using System;

namespace ParticleCO
{
    public class Tif
    {
        public ushort Tag;
        public Object NewSubfiletype;
        public int width, height;
        public int[] StripOffsets;
        public uint StripNumber;
        public int[] StripByteCounts;
        public ushort[] BitsPerSample;
        public int[] BytesPerSample;
        public int PhotometricInterpretation;
        public int PlanarConfiguration;
        public int ImageLength;
        public int RowsPerStrip;
        public int StripsPerImage
        {
            get
            {
                // Integer ceiling division. For example, 100 rows at 8 rows per strip gives
                // (100+7)/8 = 13 strips. A RowsPerStrip of zero throws DivideByZeroException.
                return (this.ImageLength + this.RowsPerStrip - 1) / this.RowsPerStrip;
            }
        }
        public int SampleFormat = 1;
        public int SamplesPerPixel = 1;
        public char BOS = 'l';
        public int maxres = 1;
        public int StripCnt = 1;

        public LsmInfo Lsm = new LsmInfo();
        public byte[] red, green, blue;
        
    }
}
