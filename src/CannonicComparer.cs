using System;
using System.Collections;

namespace ParticleCO
{
	/// <summary>
	/// Compares file names as a person reads them: runs of digits are compared by their value,
	/// so that "s2.tif" comes before "s10.tif".
	/// </summary>
	public class CannonicComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			string a = (string) x, b = (string) y;
			int i = 0, j = 0;

			while (i < a.Length && j < b.Length)
			{
				if (Char.IsDigit(a[i]) && Char.IsDigit(b[j]))
				{
					// Zahlen vergleichen: ohne führende Nullen zuerst die Länge, dann die Ziffern
					int startA = i, startB = j;
					while (i < a.Length && Char.IsDigit(a[i])) i++;
					while (j < b.Length && Char.IsDigit(b[j])) j++;
					string numberA = a.Substring(startA, i - startA).TrimStart('0');
					string numberB = b.Substring(startB, j - startB).TrimStart('0');
					int result = numberA.Length != numberB.Length ? numberA.Length.CompareTo(numberB.Length) : String.CompareOrdinal(numberA, numberB);
					if (result != 0)
						return result;
				}
				else
				{
					int result = Char.ToUpperInvariant(a[i]).CompareTo(Char.ToUpperInvariant(b[j]));
					if (result != 0)
						return result;
					i++;
					j++;
				}
			}
			return (a.Length - i).CompareTo(b.Length - j);
		}
	}
}
