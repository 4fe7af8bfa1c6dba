/*
 * Enumerates default-button choices from OK = 0 to None = 13. None is last, so an unset value
 * reads as OK, not None.
 */
namespace AlarmConfiguration.MsgBoxEx
{
    public enum MessageBoxButtonDefault
    {
        OK = 0,
        Cancel = 1,
        Yes = 2,
        No = 3,
        Abort = 4,
        Retry = 5,
        Ignore = 6,
        Button1 = 7,
        Button2 = 8,
        Button3 = 9,
        MostPositive = 10,
        LeastPositive = 11,
        Forms = 12,
        None = 13
    }
}
