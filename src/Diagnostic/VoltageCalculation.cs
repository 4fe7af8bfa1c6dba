/*
 * Divides the given value by 1000, so 3300 becomes 3.3; there is no rounding or range check.
 */
namespace AlarmConfiguration.Diagnostic
{
    // ReSharper disable once InconsistentNaming
    public class VoltageCalculation
    {
        public static double VrefFromInternal(double value)
        {
            return value / 1000.0;
        }
    }
}
