/*
 * Lists the packages the server offers and downloads one package, accepting it only when its
 * signature verifies. GetPackage fetches package.json and package.signature from the package's
 * folder under PackagePath. It checks an RSA SHA-256 signature over the raw JSON bytes with
 * public.pem from the program folder, and only then deserializes the JSON. Both methods swallow
 * failures and return an empty list or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using AlarmConfiguration.Update;
using Newtonsoft.Json;

namespace AlarmConfiguration.HttpCommunication.Services
{
	public class PackageService
	{
		private HttpClient _client;
		readonly string _packageApiPath = "api/Package";
		readonly string _packageFile = "package.json";
		readonly string _packageSignFile = "package.signature";
		/// <summary>
		/// The program's own folder, so the folder the program was started from does not move the
		/// key lookup.
		/// </summary>
		readonly string RSAKeysDirectory = AppContext.BaseDirectory;
		/// <summary>
		/// Public and static, so changing it moves the download folder for every instance.
		/// </summary>
		public static string PackagePath = "PackageStorage";

		public PackageService(HttpClient client)
		{
			_client = client;
		}

		public async Task<List<Package>> GetPackages()
		{
			List<Package> packages = new List<Package>();
			try
			{
				// A failed request or a body that is not a package list leaves the empty list.
				var packageJson = await (await _client.GetAsync(_packageApiPath))?.Content.ReadAsStringAsync();
				packages = JsonConvert.DeserializeObject<List<Package>>(packageJson);
			}
			catch { }
			return packages;
		}

		public async Task<PackageFiles> GetPackage(string packageName)
		{
			string fullPath = PackagePath + "/" + packageName;
			PackageFiles package = null;
			try
			{
				byte[] packageBytes, signatureBytes;
				// These downloads are synchronous and use a separate WebClient, so headers set on
				// the HttpClient, such as its bearer token, are not sent.
				using (var client = new System.Net.WebClient())
				{
					client.BaseAddress = _client.BaseAddress.ToString();
					packageBytes = client.DownloadData(fullPath + "/" + _packageFile);
					signatureBytes = client.DownloadData(fullPath + "/" + _packageSignFile);
				}
				// The PEM key is read from the program's folder.
				var rsaProvider = RSAHelper.DecodeX509PublicKey(RSAHelper.DecodeOpenSSLPublicKey(RSAHelper.ReadFromFile(RSAKeysDirectory, "public.pem")));
				// A mismatching signature returns false rather than throwing, so the method
				// returns null without parsing.
				if (rsaProvider.VerifyData(packageBytes, new SHA256CryptoServiceProvider(), signatureBytes))
				{
					string packageJson;
					// Encoding detection honours a byte order mark and otherwise reads UTF-8.
					using (var reader = new StreamReader(new MemoryStream(packageBytes), Encoding.UTF8, true))
					{
						packageJson = await reader.ReadToEndAsync();
					}
					package = JsonConvert.DeserializeObject<PackageFiles>(packageJson);
				}
			}
			catch { }
			return package;
		}
	}
}
