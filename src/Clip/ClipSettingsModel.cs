/*
 * Keeps one lazily created instance whose Load copies the CLIP list from
 * SystemLoaded.System.Instance and then raises Loaded, so listeners read ClipSettings only after
 * Load has run.
 */
using System;
using System.Collections.Generic;

namespace AlarmConfiguration.Clip
{
	public class ClipSettingsModel
	{
		private static ClipSettingsModel _instance;

		public IList<Clip> ClipSettings { get; set; }


		private ClipSettingsModel() { }

		public static ClipSettingsModel Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ClipSettingsModel();
				}
				return _instance;
			}
		}

		public void Load()
		{
			ClipSettings = SystemLoaded.System.Instance.ClipSettings;
			Loaded?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler Loaded;
	}
}
