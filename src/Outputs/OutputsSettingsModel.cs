/*
 * Shares one list of outputs taken from SystemLoaded.System for binding. Load re-reads that list
 * and raises Loaded so a page can rebind.
 */
using System;
using System.Collections.Generic;

namespace AlarmConfiguration.Outputs
{
	public class OutputsSettingsModel
	{
		private static OutputsSettingsModel _instance;

		public IList<Output> OutputsSettings { get; set; }


		private OutputsSettingsModel() { }

		public static OutputsSettingsModel Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new OutputsSettingsModel();
				}
				return _instance;
			}
		}

		public void Load()
		{
			OutputsSettings = SystemLoaded.System.Instance.OutputsSettings;
			Loaded?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler Loaded;
	}
}
