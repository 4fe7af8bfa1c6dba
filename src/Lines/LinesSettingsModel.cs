/*
 * Gives one lazily created shared instance whose Load takes the same line list object from
 * SystemLoaded.System.Instance, then raises Loaded so listening pages can rebind.
 */
using System;
using System.Collections.Generic;

namespace AlarmConfiguration.Lines
{
	public class LinesSettingsModel
	{
		private static LinesSettingsModel _instance;

		public IList<Line> LinesSettings { get; set; }


		private LinesSettingsModel() { }

		public static LinesSettingsModel Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new LinesSettingsModel();
				}
				return _instance;
			}
		}

		public void Load()
		{
			LinesSettings = SystemLoaded.System.Instance.LinesSettings;
			Loaded?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler Loaded;
	}
}
