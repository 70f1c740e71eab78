/*
 * Adds a percentage to a plain or nullable double; AddVat simply forwards to the plain version.
 */
namespace Lantelin.Cloud.Core.Extensions
{
    public static class DoubleExtension
    {
        public static double AddVat(this double value, double vat)
        {
            return AddProcentage(value, vat);
        }
        
        public static double AddProcentage(this double value, double vat)
        {
            // Divides by 100 first, so 200 with 25 gives 2 * 25 = 50, and the result is 250.
            double vatResult = (value / 100) * vat;
            double result = value + vatResult;

            return result;
        }
        
        public static double AddProcentage(this double? value, double vat)
        {
            if (!value.HasValue)
            {
                // A missing value yields 0 rather than null.
                return 0;
            }
            
            double vatResult = (value.Value / 100) * vat;
            double result = value.Value + vatResult;

            return result;
        }
    }
}
