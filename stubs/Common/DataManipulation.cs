// Stand-in for the shared Common library (Common.DataManipulation): timing arithmetic.
namespace Common.DataManipulation
{
    /// <summary>
    /// Browser timestamps come in milliseconds; report fields are whole microseconds.
    /// </summary>
    public static class DataManipulation
    {
        public static double SubtractTimestamps(double timestamp, double origin) => timestamp - origin;

        /// <summary>
        /// Milliseconds to whole microseconds; nothing below 0 (NaN counts as 0).
        /// </summary>
        public static ulong MakeDoubleULong(double milliseconds)
        {
            double microseconds = Math.Round(milliseconds * 1000);
            return microseconds > 0 ? (ulong)microseconds : 0;
        }

        /// <summary>
        /// Divides, rounding to the nearest whole number; 0 for a zero divisor.
        /// </summary>
        public static ulong RoundUlongDivision(ulong dividend, ulong divisor) => divisor == 0 ? 0 : (dividend + divisor / 2) / divisor;
    }
}
