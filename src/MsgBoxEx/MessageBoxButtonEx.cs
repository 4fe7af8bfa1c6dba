/*
 * Button sets numbered 0 to 5, so an unset value reads as OK.
 */
namespace AlarmConfiguration.MsgBoxEx
{
    public enum MessageBoxButtonEx
    {
        OK = 0,
        OKCancel = 1,
        AbortRetryIgnore = 2,
        YesNoCancel = 3,
        YesNo = 4,
        RetryCancel = 5
    }
}
