
/*
 * Shape of one log record returned by the log API; LogService deserializes a list of these with
 * Json.NET.
 */
namespace AlarmConfiguration.HttpCommunication.Models
{
	public class LogResponseModel
	{
		public int Id { get; set; }
		public string TimeStamp { get; set; }
		public byte PartitionNum { get; set; }
		public int ReportCode { get; set; }
		public int ZoneUser { get; set; }
		public string PartitionName { get; set; }
		public string ZoneUserName { get; set; }
	}
}
