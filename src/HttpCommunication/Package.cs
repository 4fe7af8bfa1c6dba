namespace AlarmConfiguration.Update
{
	/// <summary>
	/// One entry of the cloud's package list (api/Package).
	/// </summary>
	public class Package
	{
		public string Name { get; set; }
	}
}
