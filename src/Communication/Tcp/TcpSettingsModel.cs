/*
 * Builds the rows of the TCP/IP settings page as SingleSetting objects and binds each row's change
 * callback to SystemLoaded.System.Instance.CommunicationTcpIp, so edits are written straight into
 * the loaded system configuration. One lazily created instance holds two lists: ConnectionType,
 * with the connection combo box plus SSID and WiFi password rows, and IpSettings, with a DHCP
 * check box plus five address fields. Load rebuilds both lists from the stored values. It then
 * calls the combo box and check box callbacks once so that visibility and enabled state match
 * those values, and finally raises Loaded.
 */
using AlarmConfiguration.Data;
using AlarmConfiguration.Resources;
using AlarmConfiguration.SystemSettings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlarmConfiguration.Communication.Tcp
{
	public class TcpSettingsModel
	{
		/// <summary>
		/// Created on the first read of Instance and reused after that.
		/// </summary>
		private static TcpSettingsModel _instance;

		public IList<SingleSetting> IpSettings { get; set; }
		public string IpSettingsTitle { get; set; } = Translations.CommunicationIp;

		public IList<SingleSetting> ConnectionType { get; set; }
		public string ConenctionTypeTitle { get; set; } = Translations.CommunicationConnectionType;

		public event EventHandler Loaded;

		/// <summary>
		/// Load runs inside the constructor, before any caller can subscribe, so that first Loaded
		/// event has no handlers; only later Load calls reach subscribers.
		/// </summary>
		private TcpSettingsModel()
		{
			Load();
		}

		public static TcpSettingsModel Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new TcpSettingsModel();
				}
				return _instance;
			}
		}


		/// <summary>
		/// Each call assigns new lists, so any reference to an earlier list keeps the old rows and
		/// old callbacks.
		/// </summary>
		public void Load()
		{
			#region connection Type
			// setting => Configuration => Communication => TCP/IP => Connection

			ConnectionType = new List<SingleSetting>();

			// none, WiFi, Ethernet
			ConnectionType.Add(
				new SingleSetting()
				{
					Title = Translations.CommunicationTCPIPConnectionType,
					ToolTip = Translations.ToolTipCommunicationTcpIpConnectionType,

					ComboBoxVisible = true,
					ComboBoxIndex = (byte)SystemLoaded.System.Instance.CommunicationTcpIp.Connection,
					ComboBoxItems = new List<string> {
						Translations.CommunicationTCPIPConnectionTypeNone,
						Translations.CommunicationTCPIPConnectionTypeWiFi,
						Translations.CommunicationTCPIPConnectionTypeEthernet},
					ComboBoxIndexChanged = (i)=> {
						// The selected index is cast directly to the enum, so the item order None,
						// WiFi, Ethernet must match the enum's values.
						SystemLoaded.System.Instance.CommunicationTcpIp.Connection = (CommunicationTcpIp.ConnectionType)i;
						Console.WriteLine("Item index " + i);
						// The rows are found by their translated Title, so these titles must
						// differ from every other row title in this list.
						var tmp_ssid = ConnectionType.FirstOrDefault(p => p.Title == Translations.CommunicationTCPIPSSID);
						var tmp_password = ConnectionType.FirstOrDefault(p => p.Title == Translations.CommunicationTCPIPWiFiPassword);
						if (tmp_ssid != null & tmp_password != null)
						{
							// Index 1 is WiFi. Any other choice, for example Ethernet at 2, hides
							// both the SSID and password boxes and their titles.
							if (i == 1)
							{
								tmp_ssid.TextBoxVisible = tmp_password.TextBoxVisible = true;
								tmp_ssid.ShowTitle = tmp_password.ShowTitle = true;
							}
							else
							{
								tmp_ssid.TextBoxVisible = tmp_password.TextBoxVisible = false;
								tmp_ssid.ShowTitle = tmp_password.ShowTitle = false;
							}
						}
					}
				}
			);

			// SSID
			ConnectionType.Add(
				new SingleSetting()
				{
					Title = Translations.CommunicationTCPIPSSID,
					ToolTip = Translations.ToolTipCommunicationTcpIpConnectionTypeSSID,
					TextBoxVisible = true,
					TextBoxText = SystemLoaded.System.Instance.CommunicationTcpIp.Ssid,
					TextBoxTextChanged = (t) => {
						// The value is stored trimmed, so "home " is saved as "home".
						SystemLoaded.System.Instance.CommunicationTcpIp.Ssid = t.Trim();
					}
				}
			);

			// password // wpa
			ConnectionType.Add(
				new SingleSetting()
				{
					Title = Translations.CommunicationTCPIPWiFiPassword,
					ToolTip = Translations.ToolTipCommunicationTcpIpConnectionTypeWiFiPassword,
					TextBoxVisible = true,
					TextBoxText = SystemLoaded.System.Instance.CommunicationTcpIp.WiFiPassword,
					TextBoxTextChanged = (t) => {
						SystemLoaded.System.Instance.CommunicationTcpIp.WiFiPassword = t.Trim();
					}
				}
			);
			// This runs only after the SSID and password rows have been added, so the lookups find
			// them and the WiFi rows start shown or hidden to match the stored connection type.
			ConnectionType[0].ComboBoxIndexChanged(
				ConnectionType[0].ComboBoxIndex
			);
			#endregion

			#region TCP/IP settings
			// setting => Configuration => Communication => TCP/IP => DHCP
			IpSettings = new List<SingleSetting>();

			IpSettings.Add(
				new SingleSetting()
				{
					Title = Translations.CommunicationIP_DHCPEnabled,
					ToolTip= Translations.ToolTipCommunicationTcpIpDHCPEnabled,
					CheckBoxVisible = true,
					CheckBoxSet = SystemLoaded.System.Instance.CommunicationTcpIp.DhcpOn,
					CheckBoxSetChanged = (c) => {
						// A checked box disables all five address fields and an unchecked box
						// enables them, since each field's enabled flag is set to the negation of
						// the check box value.
						SystemLoaded.System.Instance.CommunicationTcpIp.DhcpOn = c;
						var tmp_ip = IpSettings.FirstOrDefault(p => p.Title == Translations.CommunicationIP_IP);
						var tmp_mask = IpSettings.FirstOrDefault(p => p.Title == Translations.CommunicationIP_Mask);
						var tmp_gate = IpSettings.FirstOrDefault(p => p.Title == Translations.CommunicationIP_Gate);
						var tmp_dns1 = IpSettings.FirstOrDefault(p => p.Title == Translations.CommunicationIP_DNS1);
						var tmp_dns2 = IpSettings.FirstOrDefault(p => p.Title == Translations.CommunicationIP_DNS2);

						// If any of the five rows is missing, as when this is called before they
						// are added, the enabled flags are left unchanged.
						if (tmp_ip != null && tmp_mask != null && tmp_gate != null && tmp_dns1 != null && tmp_dns2 != null)
						{
							tmp_ip.IpFieldIsEnabled =
							tmp_mask.IpFieldIsEnabled =
							tmp_gate.IpFieldIsEnabled = !c;
							tmp_dns1.IpFieldIsEnabled =
							tmp_dns2.IpFieldIsEnabled = !c;
						}
					}
				});

			// The variable is declared before its initializer so the lambda can refer to ip. The
			// lambda reads the variable when it runs, so it sees the second object, which is the
			// one added to the list.
			SingleSetting ip = new SingleSetting();
			ip = new SingleSetting()
			{
				Title = Translations.CommunicationIP_IP,
				ToolTip = Translations.ToolTipCommunicationTcpIp_IP,
				IpFieldVisible = true,
				IpFieldText = SystemLoaded.System.Instance.CommunicationTcpIp.Ip,
				IpFieldTextChanged =
					(t) => {
						SystemLoaded.System.Instance.CommunicationTcpIp.Ip = t.Trim();
						if (ip.IpFieldText != SystemLoaded.System.Instance.CommunicationTcpIp.Ip) {
							ip.IpFieldText = SystemLoaded.System.Instance.CommunicationTcpIp.Ip;
						}
					}
			};
			IpSettings.Add(ip);

			SingleSetting mask = new SingleSetting();
			mask = new SingleSetting()
			{
				Title = Translations.CommunicationIP_Mask,
				ToolTip = Translations.ToolTipCommunicationTcpIp_Mask,
				IpFieldVisible = true,
				IpFieldText = SystemLoaded.System.Instance.CommunicationTcpIp.Mask,
				IpFieldTextChanged =
					(t) => {
						// Same trim-and-write-back pattern as the IP field.
						SystemLoaded.System.Instance.CommunicationTcpIp.Mask = t.Trim();
						if (mask.IpFieldText != SystemLoaded.System.Instance.CommunicationTcpIp.Mask) {
							mask.IpFieldText = SystemLoaded.System.Instance.CommunicationTcpIp.Mask;
						}
					}
			};
			IpSettings.Add(mask);


			SingleSetting gateway = new SingleSetting();
			gateway = new SingleSetting()
			{
				Title = Translations.CommunicationIP_Gate,
				ToolTip = Translations.ToolTipCommunicationTcpIp_Gateway,
				IpFieldVisible = true,
				IpFieldText = SystemLoaded.System.Instance.CommunicationTcpIp.Gateway,
				IpFieldTextChanged =
					(t) => {
						// Same trim-and-write-back pattern as the IP field.
						SystemLoaded.System.Instance.CommunicationTcpIp.Gateway = t.Trim();
						if (gateway.IpFieldText != SystemLoaded.System.Instance.CommunicationTcpIp.Gateway) {
							gateway.IpFieldText = SystemLoaded.System.Instance.CommunicationTcpIp.Gateway;
						}
					}
			};
			IpSettings.Add(gateway);


			SingleSetting dns1 = new SingleSetting();
			dns1 = new SingleSetting()
			{
				Title = Translations.CommunicationIP_DNS1,
				ToolTip = Translations.ToolTipCommunicationTcpIp_DNS1,
				IpFieldVisible = true,
				IpFieldText = SystemLoaded.System.Instance.CommunicationTcpIp.Dns1,
				IpFieldTextChanged =
					(t)=> {
						// Same trim-and-write-back pattern as the IP field.
						SystemLoaded.System.Instance.CommunicationTcpIp.Dns1 = t.Trim();
						if (dns1.IpFieldText != SystemLoaded.System.Instance.CommunicationTcpIp.Dns1) {
							dns1.IpFieldText = SystemLoaded.System.Instance.CommunicationTcpIp.Dns1;
						}
					}
			};
			IpSettings.Add(dns1);

			SingleSetting dns2 = new SingleSetting();
			dns2 = new SingleSetting()
			{
				Title = Translations.CommunicationIP_DNS2,
				ToolTip = Translations.ToolTipCommunicationTcpIp_DNS2,
				IpFieldVisible = true,
				IpFieldText = SystemLoaded.System.Instance.CommunicationTcpIp.Dns2,
				IpFieldTextChanged =
					(t) => {
						// Same trim-and-write-back pattern as the IP field.
						SystemLoaded.System.Instance.CommunicationTcpIp.Dns2 = t.Trim();
						if(dns2.IpFieldText != SystemLoaded.System.Instance.CommunicationTcpIp.Dns2) {
							dns2.IpFieldText = SystemLoaded.System.Instance.CommunicationTcpIp.Dns2;
						}
					}
			};
			IpSettings.Add(dns2);

			// This is called after all five address rows exist, so the stored DHCP state sets
			// their enabled flags at load time.
			IpSettings[0].CheckBoxSetChanged(IpSettings[0].CheckBoxSet);
			#endregion

			// This runs after both lists are fully built and synchronised, so handlers can read
			// IpSettings and ConnectionType safely.
			Loaded?.Invoke(this, EventArgs.Empty);
		}
	}
}
