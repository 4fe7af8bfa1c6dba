/*
 * Holds a username and password pair as two settable strings.
 */
namespace AlarmConfiguration.Models.HttpCommunication
{
	public class AuthRequestModel
	{
		#region Variables
		public string Username { get; set; }
		public string Password { get; set; }
		#endregion
		#region Methods
		#endregion
	}
}
