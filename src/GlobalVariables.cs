/*
 * Exposes the application name as a read-only static property, set once to a fixed string.
 */
namespace AlarmConfiguration
{
    public static class GlobalVariables
    {
        public static string ApplicationName { get; } = "AlarmConfiguration";
    }
}
