/*
 * Holds connection details for a remote server as plain settable values, with no logic or
 * validation.
 */
namespace AlarmConfiguration.RemoteConnectionMemories
{
    public class RemoteConnectionMemory
    {
        public string ServerLogin { get; set; }
        public string SystemIdentifier { get; set; }
        public string InstallerCode { get; set; }
        public string ServerAddress { get; set; }
        public int ServerPort { get; set; }
    }
}
