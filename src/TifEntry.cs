using System;

namespace ParticleCO
{
	/// <summary>
	/// Holds one IFD entry value. Subclasses set nBytes in their constructor, and ReadValue expects
	/// the stream at the entry's 4-byte value field.
	/// </summary>
	internal class TifEntry
	{
		protected object val;
		protected int nBytes;
		public uint Cnt;
		//je nach Wert 1, 2, 4, 8 bzw. 1.5 !!

		protected System.IO.BinaryReader file;

		public object Val
		{
			get {return this.val;}
		}
		
		public TifEntry(ref System.IO.BinaryReader file, uint entryCnt)
		{
			this.file = file;
			this.Cnt = entryCnt;
		}

		public virtual void ReadValue()
		{
			uint offset = 0;
			
			// A value over 4 bytes is stored elsewhere and the field holds its offset: 3 shorts (6
			// bytes) go via the offset, 2 shorts (4 bytes) are read in place. int times uint is
			// computed as long, so it cannot overflow. Afterwards the stream sits after the value,
			// not after the entry.
			if (nBytes * Cnt > 4) //Wert steht nicht direkt im Entry der IFD?
			{				
				offset = file.ReadUInt32();
				file.BaseStream.Seek(offset, System.IO.SeekOrigin.Begin);
			}

			//d.h. ReadValue muss in jeder abgeleiteten KLasse überschrieben werden
		}
		/// <summary>
		/// Only int, uint[] and ushort[] convert, using the first array element. An empty array
		/// throws IndexOutOfRangeException; any other type throws Exception.
		/// </summary>
		public  int ToInt32()
		{
			//konvertiert val, wenn es z.B. ein Array ist.
			if (val is int)
				return (int) val;				
			if (val is uint[])
				return (int) ((uint[]) val)[0];				
			if (val is ushort[])
				return ((ushort[]) val)[0];			

			throw new Exception("Unhandled value type.");
		}
	}


	internal class TifByteEntry : TifEntry
	{
		public TifByteEntry(ref System.IO.BinaryReader file, uint entryCnt) : base(ref file, entryCnt)
		{
			nBytes = 1;
		}

		public override void ReadValue()
		{
			//korrekte Position im Stream wird in Basisklasse eingenommen.
			base.ReadValue ();
			val = file.ReadByte();
		}
	}


	internal class TifAsciiEntry : TifEntry
	{
		public TifAsciiEntry(ref System.IO.BinaryReader file, uint entryCnt) : base(ref file, entryCnt)
		{
			nBytes = 1;
		}

		public override void ReadValue()
		{
			//korrekte Position im Stream wird in Basisklasse eingenommen.
			base.ReadValue ();
			// TIFF ASCII values are NUL-terminated, so trailing NULs are trimmed.
			val  = System.Text.Encoding.ASCII.GetString(file.ReadBytes((int) Cnt)).TrimEnd('\0');
		}
	}
	internal class TifShortEntry : TifEntry
	{
		public TifShortEntry(ref System.IO.BinaryReader file, uint entryCnt) : base(ref file, entryCnt)
		{
			nBytes = 2;
		}

		public override void ReadValue()
		{
			//korrekte Position im Stream wird in Basisklasse eingenommen.
			base.ReadValue ();
			
			// Checked before allocating, so a corrupt count fails with EndOfStreamException
			// instead of allocating a huge array.
			if (Cnt * nBytes > file.BaseStream.Length - file.BaseStream.Position)
				throw new System.IO.EndOfStreamException();

			ushort[] arr = new ushort[Cnt];
			for (int i = 0; i < Cnt; i++)
			{
				arr[i] = file.ReadUInt16();
			}
			val = arr;			
		}
	}

	internal class TifLongEntry : TifEntry
	{
		public TifLongEntry(ref System.IO.BinaryReader file, uint entryCnt) : base(ref file, entryCnt)
		{
			nBytes = 4;
		}

		public override void ReadValue()
		{
			//korrekte Position im Stream wird in Basisklasse eingenommen.
			base.ReadValue ();
			
			if (Cnt * nBytes > file.BaseStream.Length - file.BaseStream.Position)
				throw new System.IO.EndOfStreamException();

			uint[] arr = new uint[Cnt];
			for (int i = 0; i < Cnt; i++)
			{
				arr[i] = file.ReadUInt32();
			}
			val = arr;
			
		}
	}



	internal class TifRationalEntry : TifEntry
	{
		public TifRationalEntry(ref System.IO.BinaryReader file, uint entryCnt) : base(ref file, entryCnt)
		{
			nBytes = 8;
		}

		public override void ReadValue()
		{
			base.ReadValue ();
							
			uint numerator = file.ReadUInt32();
			uint denominator = file.ReadUInt32();

			// The numerator is cast first so the division is floating point; a zero denominator
			// gives Infinity or NaN, not an exception.
			val = (double) numerator / denominator;
		}
	}
}
