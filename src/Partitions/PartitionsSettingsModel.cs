using System;
using System.Collections.Generic;

namespace AlarmConfiguration.Partitions
{
	public class PartitionsSettingsModel
	{
		private static PartitionsSettingsModel _instance;

		public IList<Partition> PartitionsSettings { get; set; }


		private PartitionsSettingsModel() { }

		/// <summary>
		/// Single shared instance, created on first access.
		/// </summary>
		public static PartitionsSettingsModel Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new PartitionsSettingsModel();
				}
				return _instance;
			}
		}

		public void Load()
		{
			// Assigns the same list object System.Instance holds, so edits through the grid change
			// that list.
			PartitionsSettings = SystemLoaded.System.Instance.PartitionsSettings;
			// The records may have been replaced (a load from the panel), so the hub watches the
			// current ones for partitions switched on or off.
			SystemLoaded.System.Instance.WatchPartitions();
			Loaded?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler Loaded;
	}
}
