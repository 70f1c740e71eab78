namespace Lantelin.Cloud.Core.Extensions
{
    using System;

    /// <summary>
    /// Provides methods to round off a number .
    /// </summary>
    public static class RoundOffExtension
    {
        /// <summary>
        /// Rounds an input to specified number of decimals
        /// </summary>
        /// <typeparam name="T">Type of input</typeparam>
        /// <param name="rawNumber">Raw number input</param>
        /// <param name="decimals">Number of decimals</param>
        /// <returns>Rounded number</returns>
        public static T Round<T>(this T rawNumber, int decimals) where T : IComparable<T>
        {
            // Convert.ToDecimal throws OverflowException for doubles or floats beyond the decimal
            // range, and for NaN or infinity.
            decimal number = Convert.ToDecimal(rawNumber);
            var rounded = Math.Round(number, decimals);

            // Converting back to an integer type rounds again, so decimals above zero have no
            // effect there.
            return (T)Convert.ChangeType(rounded, typeof(T));
        }

        /// <summary>
        /// Rounds off any number to nearest given value
        /// </summary>
        /// <typeparam name="T">Type of number</typeparam>
        /// <param name="rawNumber">Raw number</param>
        /// <param name="roundToNearest">Nearest number to round off to</param>
        /// <returns>Rounded off number</returns>
        public static T RoundOff<T>(this T rawNumber, T roundToNearest) where T : IComparable<T>
        {
            // The null check guards the GetType call inside IsNumericType.
            if (rawNumber != null && IsNumericType(rawNumber))
            {
                decimal round = Convert.ToDecimal(roundToNearest);

                // Math.Round on decimal uses banker's rounding, so 25 to nearest 10 gives 2.5,
                // which rounds to 2, returning 20 rather than 30. A zero step throws
                // DivideByZeroException.
                var roundedOff = (Math.Round(Convert.ToDecimal(rawNumber) / Convert.ToDecimal(roundToNearest)) * round);
                return (T)Convert.ChangeType(roundedOff, typeof(T));
            }
            else
            {
                throw new Exception("Type " + typeof(T) + " is not numeric");
            }
        }

        public static bool IsNumericType(this object o)
        {
            // Char, Boolean and DateTime are left out, so they count as not numeric.
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    return true;
                default:
                    return false;
            }
        }
    }
}
