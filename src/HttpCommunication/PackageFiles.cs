using System.Collections.Generic;

namespace AlarmConfiguration.Update
{
	/// <summary>
	/// package.json of a cloud package: the firmware file for each module type, named relative to
	/// the package's folder PackageStorage/&lt;name&gt;.
	/// </summary>
	public class PackageFiles
	{
		public Dictionary<UpdateType, string> Files { get; set; }
	}
}
