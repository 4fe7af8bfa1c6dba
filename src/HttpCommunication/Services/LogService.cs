/*
 * Fetches count log records starting at logFrom for one system and turns them into LogEntry
 * objects, decoding each report code.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using AlarmConfiguration.Log;
using Newtonsoft.Json;

namespace AlarmConfiguration.HttpCommunication.Services
{
	public class LogService
	{
		private HttpClient Client;
		public const string LogPath = "api/Log";

		public LogService(HttpClient client)
		{
			Client = client;
		}

		public async Task<List<LogEntry>> GetLogs(string deviceID, int logFrom, int count)
		{
			List<LogEntry> logsEntry = new List<LogEntry>();
			List<Models.LogResponseModel> logs = new List<Models.LogResponseModel>();
			try
			{
				// Any request or parse failure is swallowed and leaves an empty list; a "null"
				// body gives null, which the null check below handles.
				logs = JsonConvert.DeserializeObject<List<Models.LogResponseModel>>(await (await Client.GetAsync(LogPath + $"?SystemId={deviceID}&LogFrom={logFrom}&Count={count}")).Content.ReadAsStringAsync());
			}
			catch { }
			MonitoringReportCode code;
			logs?.ForEach(l => {
				// Keeps the two low-order bytes of the code on a little-endian machine; for
				// example, 0x00012345 becomes 0x2345.
				code = (MonitoringReportCode)BitConverter.ToInt16(BitConverter.GetBytes(l.ReportCode), 0);
				// Timestamps are parsed with the current culture outside the try, so an unparsable
				// one throws to the caller.
				logsEntry.Add(new LogEntry() { Num = l.Id, DateTime = DateTime.Parse(l.TimeStamp), PartitionNum = l.PartitionNum, Code = code, CodeName = code.ToString(), ZoneUser = l.ZoneUser, PartitionName = l.PartitionName, ZoneUserName = l.ZoneUserName});
			});
			return logsEntry;
		}
	}
}
