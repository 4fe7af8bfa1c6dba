/*
 * Result codes from 0 to 7, where None is 0, so an unassigned result reads as None.
 */
namespace AlarmConfiguration.MsgBoxEx
{
    public enum MessageBoxResultEx
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7
    }
}
