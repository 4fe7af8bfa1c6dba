/*
 * Single shared holder of the user list bound by the users page; Load takes the list from the
 * loaded system and raises Loaded so listening pages can rebind.
 */
using System;
using System.Collections.Generic;

namespace AlarmConfiguration.Users
{
	public class UsersSettingsModel
	{
		private static UsersSettingsModel _instance;

		public IList<User> UsersSettings { get; set; }


		private UsersSettingsModel() { }

		public static UsersSettingsModel Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new UsersSettingsModel();
				}
				return _instance;
			}
		}

		public void Load()
		{
			UsersSettings = SystemLoaded.System.Instance.UsersSettings;
			Loaded?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler Loaded;
	}
}
