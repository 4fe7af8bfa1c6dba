/*
 * Writes a string into a fixed-size field of a byte buffer. When the string is too long, the ASCII
 * variant clears the whole field and the UTF-8 variant keeps only its first maxSize bytes.
 */
using System;
using System.Linq;
using System.Text;

namespace AlarmConfiguration.Interfaces
{
	public static class ByteHelpers
	{
		public static void CopyStringOrClear(string value, byte[] bytes, int bytesOffset, int maxSize)
		{
			var valueBytes = Encoding.ASCII.GetBytes(value ?? "");
			if (valueBytes.Count() > maxSize)
			{
				Array.Clear(bytes, bytesOffset, maxSize);
				return;
			}
			// Bytes past the end of the string are left as they were.
			Array.Copy(valueBytes, 0, bytes, bytesOffset, valueBytes.Count());
		}
		public static void CopyStringOrTrancuate(string value, byte[] bytes, int bytesOffset, int maxSize)
		{
			var valueBytes = Encoding.UTF8.GetBytes(value is null ? "" : value);
			if (valueBytes.Count() > maxSize)
			{
				Array.Copy(valueBytes, 0, bytes, bytesOffset, maxSize);
				return;
			}
			Array.Copy(valueBytes, 0, bytes, bytesOffset, valueBytes.Count());
		}
	}
}
