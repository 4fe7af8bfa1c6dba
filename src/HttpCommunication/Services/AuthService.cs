/*
 * Posts the credentials to the authentication endpoint. On success it stores the returned token in
 * HttpConnection.UserToken and sets it as the bearer header on the shared client, so later
 * requests through that client carry it.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using AlarmConfiguration.Models.HttpCommunication;
using Newtonsoft.Json;

namespace AlarmConfiguration.HttpCommunication.Services
{
	public class AuthService
	{
		private HttpClient Client;
		public const string AuthPath = "/api/Authenticate/Auth";

		public AuthService(HttpClient client)
		{
			Client = client;
		}

		public async Task<bool> Login(string login, string password)
		{
			AuthRequestModel req = new AuthRequestModel() { Username = login, Password = password };
			// The leading slash resolves against the host root of the client's base address, not
			// its path.
			HttpResponseMessage res = await Client.PostAsync(AuthPath, HttpParser.GetContent(req));
			if (res.IsSuccessStatusCode)
			{
				HttpConnection.UserToken = JsonConvert.DeserializeObject<AuthResponseModel>(await res.Content.ReadAsStringAsync()).Token;
				Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", HttpConnection.UserToken);
			}
			// A failed status returns false and leaves any earlier token in place.
			return res.IsSuccessStatusCode;
		}
	}
}
