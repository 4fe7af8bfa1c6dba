/*
 * Shared holder of the keypad list for the settings page. Load takes the current list from the
 * loaded system and raises Loaded so that bound views can rebind.
 */
using System;
using System.Collections.Generic;

namespace AlarmConfiguration.KeyPads
{
	public class KeyPadsSettingsModel
	{
		private static KeyPadsSettingsModel _instance;

		public IList<KeyPad> KeyPadsSettings { get; set; }


		private KeyPadsSettingsModel() { }

		public static KeyPadsSettingsModel Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new KeyPadsSettingsModel();
				}
				return _instance;
			}
		}

		public void Load()
		{
			KeyPadsSettings = SystemLoaded.System.Instance.KeyPadsSettings;
			Loaded?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler Loaded;
	}
}
