/*
 * Reads the link time stamped in the assembly's PE header and converts it from UTC to the given
 * time zone, or to local time when none is given.
 */
using System;
using System.IO;
using System.Reflection;

namespace AlarmConfiguration.Extensions
{
	public static class CompilationTime
	{
		public static DateTime GetLinkerTime(this Assembly assembly, TimeZoneInfo target = null)
		{
			var filePath = assembly.Location;
			const int c_PeHeaderOffset = 60;
			const int c_LinkerTimestampOffset = 8;

			var buffer = new byte[2048];

			using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
				stream.Read(buffer, 0, 2048);

			// The value at offset 60 locates the PE signature; the COFF time stamp, in seconds
			// since 1970 UTC, lies 8 bytes past it, within the 2048 bytes read.
			var offset = BitConverter.ToInt32(buffer, c_PeHeaderOffset);
			var secondsSince1970 = BitConverter.ToInt32(buffer, offset + c_LinkerTimestampOffset);
			var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

			var linkTimeUtc = epoch.AddSeconds(secondsSince1970);

			var tz = target ?? TimeZoneInfo.Local;
			return TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, tz);
		}
	}
}
