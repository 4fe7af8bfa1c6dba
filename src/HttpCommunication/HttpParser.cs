/*
 * Turns any object into a JSON request body, serialized with Json.NET and sent as UTF-8 with the
 * application/json content type.
 */
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace AlarmConfiguration.HttpCommunication
{
	public static class HttpParser
	{
		#region Properties
		#endregion

		#region Methods
		public static StringContent GetContent<T>(T obj)
		{
			return new StringContent(JsonConvert.SerializeObject(obj), Encoding.UTF8, "application/json");
		}
		#endregion
	}
}
