/*
 * Holds a single settable token string.
 */
namespace AlarmConfiguration.Models.HttpCommunication
{
	public class AuthResponseModel
	{
		#region Variables
		public string Token { get; set; }
		#endregion
		#region Methods
		#endregion
	}
}
