/*
 * NoError is 0, so any nonzero value names one failure kind.
 */
namespace AlarmConfiguration.Update
{
    public enum UpdateErrors
    {
        NoError = 0,
        TypeError = 1,
        CrcError = 2,
        FileSizeError = 3
    }
}
