/*
 * Gives one lazily created shared instance whose Load takes the same keypad list object from
 * SystemLoaded.System.Instance and then raises Loaded, so listening pages can rebind.
 */
using System;
using System.Collections.Generic;

namespace AlarmConfiguration.KeyPads
{
	public class KeyPadOptionsModel
	{
		private static KeyPadOptionsModel _instance;

		public IList<KeyPadOptions> KeyPadOptions { get; set; }


		private KeyPadOptionsModel() { }

		public static KeyPadOptionsModel Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new KeyPadOptionsModel();
				}
				return _instance;
			}
		}

		public void Load()
		{
			KeyPadOptions = SystemLoaded.System.Instance.KeyPadOptions;
			Loaded?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler Loaded;
	}
}
