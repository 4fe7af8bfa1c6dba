/*
 * Holds a remote server address and port, starting as an empty address and port zero.
 */
namespace AlarmConfiguration.Validations.ConnectRemotely
{
    public class DataSource
    {
        public DataSource()
        {
            ServerAddress = "";
            ServerPort = 0;
        }
        public string ServerAddress { get; set; }

        public ushort ServerPort { get; set; }
    }
}
