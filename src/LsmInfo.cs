/*
 * Reads one fixed-layout binary header block into public fields and does nothing else with the
 * values. Read takes values in declaration order from wherever the reader currently stands, so the
 * caller must first position the stream at the block's start. It consumes exactly 128 bytes:
 * seventy-two for the dimension, voxel and scan fields, then fifty-six for the offset block.
 * BinaryReader decodes each value little-endian.
 */
using System.IO;
using System.Windows;

namespace ParticleCO
{
	public class LsmInfo
	{
		/// <summary>
		/// Read stores this value as it is and never checks it.
		/// </summary>
		public uint MagicNumber;
		public int StructureSize; //Speicherlocaktion 15G
			public int DimensionX;
			public int DimensionY;
			public int DimensionZ;
			public int DimensionChannels;
			public int DimensionTime;
			public int DataType;
			public int ThumbnailX;
			public int ThumbnailY;
			public double VoxelSizeX;
			public double VoxelSizeY;
			public double VoxelSizeZ;
		public uint ScanType;
		public uint ScanDataType;

		/// <summary>
		/// Each Offset field below is kept as an unsigned 32-bit number; none of them is followed
		/// or sought in the code here.
		/// </summary>
		public uint OffsetVectorOverlay;
		public uint OffsetInputLut;
		public uint OffsetOutputLut;
		public uint OffsetChannelColors;
		public double TimeIntervall;
		public uint OffsetChannelDataTypes;
		public uint OffsetScanInformation;
		public uint OffsetKsData;
		public uint OffsetTimeStamps;
		public uint OffsetEventList;
		public uint OffsetRoi;
		public uint OffsetBleachRoi;
		public uint OffsetNextRecording;


		/// <summary>
		/// The two blocks are read back to back, ten ints and uints plus three doubles and then
		/// twelve uints plus one double, so adding, removing or reordering a line shifts every
		/// later field. A stream that ends early makes BinaryReader throw before all fields are
		/// set.
		/// </summary>
		public void Read(ref System.IO.BinaryReader file)
		{
			// 15D vers. 3.5
			this.MagicNumber = file.ReadUInt32();
			this.StructureSize = file.ReadInt32();//								0015G
			this.DimensionX = file.ReadInt32();	//								0016G
			this.DimensionY = file.ReadInt32();	//								0017G
			this.DimensionZ	= file.ReadInt32(); //								0018G
			this.DimensionChannels = file.ReadInt32();	//						0019G
			this.DimensionTime = file.ReadInt32();	//							0020G
			this.DataType = file.ReadInt32();	//								0021G
			this.ThumbnailX = file.ReadInt32();	//								0022G
			this.ThumbnailY = file.ReadInt32();	//								0023G
			this.VoxelSizeX = file.ReadDouble();	//							0024G 25G-
			this.VoxelSizeY = file.ReadDouble();	//							0026G -27G
			this.VoxelSizeZ = file.ReadDouble();	//							0028G - 29G
			this.ScanType = file.ReadUInt32();	//								0030G
			this.ScanDataType = file.ReadUInt32();	//							0031G
			
			
			// 15E vers. 3.5
			
			this.OffsetVectorOverlay = file.ReadUInt32();	//					0032H
			this.OffsetInputLut = file.ReadUInt32();	//						0033H
			this.OffsetOutputLut = file.ReadUInt32();	//						0034H
			this.OffsetChannelColors = file.ReadUInt32();	//					0035H
			this.TimeIntervall = file.ReadDouble();	//							0036H-37H
			this.OffsetChannelDataTypes = file.ReadUInt32();	//				0038H
			this.OffsetScanInformation = file.ReadUInt32();	//					0039H
			this.OffsetKsData = file.ReadUInt32();	//							0040H	
			this.OffsetTimeStamps = file.ReadUInt32();	//						0041H
			this.OffsetEventList = file.ReadUInt32();	//						0042H
			this.OffsetRoi = file.ReadUInt32();	//								0043H
			this.OffsetBleachRoi = file.ReadUInt32();	//						0044H
			this.OffsetNextRecording = file.ReadUInt32();	//					0045H
		}
	}
}
