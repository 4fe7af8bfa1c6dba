/*
 * Gives the rest of the app one entry point to the configuration server. A lazily created instance
 * builds auth, log and package services over a single static HttpClient, and each public method
 * hands its call to the matching service. The client's base address is set on the first
 * construction from the protocol, the configured server and the port, so every service and every
 * instance share that one connection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using AlarmConfiguration.HttpCommunication.Services;
using AlarmConfiguration.Update;
using AlarmConfiguration.Log;

namespace AlarmConfiguration.HttpCommunication
{
	public class HttpConnection
	{
		#region Variables
		#region Static
		public const string ApiProtocol = "https://";
		public static string ApiURL => Properties.Settings.Default.ConfigServer;
		public const string ApiPort = "10001";
		public static string UserToken;

		/// <summary>
		/// Static and shared by every instance. Once its BaseAddress is set, later constructions
		/// keep it, so a ConfigServer setting changed afterwards is not picked up.
		/// </summary>
		private static HttpClient Client = new HttpClient();
		#endregion
		static private HttpConnection _instance;
		private AuthService _authService;
		private LogService _logService;
		private PackageService _packageService;
		#endregion

		#region Constructors
		public HttpConnection()
		{	
			if (Client.BaseAddress is null)
			{
				Client.BaseAddress = new Uri($"{ApiProtocol}{ApiURL}:{ApiPort}");
			}

			_authService = new AuthService(Client);
			_logService = new LogService(Client);
			_packageService = new PackageService(Client);
		}
		#endregion

		#region Properties
		static public HttpConnection Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new HttpConnection();
				}
				return _instance;
			}
		}
		#endregion
		#region Methods
		public async Task<bool> Login(string login, string password)
		{
			return await _authService.Login(login, password);
		}
		public async Task<List<LogEntry>> GetLogs(string deviceID, int logFrom, int count)
		{
			return await _logService.GetLogs(deviceID, logFrom, count);
		}
		public async Task<List<Package>> GetPackages()
		{
			return await _packageService.GetPackages();
		}
		public async Task<PackageFiles> GetPackage(string package)
		{
			return await _packageService.GetPackage(package);
		}
		#endregion
	}
}
