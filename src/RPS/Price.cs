/*
 * Picks a recommended price for a nullable input value from a fixed tier table chosen by the price
 * type. Each table is a chain of exclusive upper bounds checked in ascending order, and the first
 * bound the value is below gives the price. Null input, or a value at or above a table's last
 * bound, returns the ERROR value 999. A type with no table returns 0.
 */
using Lantelin.Cloud.Core.Types;

namespace Lantelin.Cloud.Core.RPS
{
    public static class Price
    {
        /// <summary>
        /// Extension method on decimal?, so it is called as value.GetRecomended(type). Every path
        /// returns a number, so the result is never null.
        /// </summary>
        public static decimal? GetRecomended(this decimal? value, RPSPriceType type)
        {
            // ERROR is an int and converts implicitly to decimal? at each return that uses it.
            int ERROR = 999;
            if (type == RPSPriceType.SendingSMS)
            {

                if (!value.HasValue)
                    return ERROR;
                // Only upper bounds are tested, so negative values land in the first tier.
                // Example: 0.8 fails < 0.8 and passes < 2, giving 0.32.
                if (value < 0.8m)
                    return 0.15m;

                if (value < 2)
                    return 0.32m;

                if (value < 4)
                    return 0.62m;

                if (value < 8)
                    return 12;

                if (value < 15)
                    return 18;


                return ERROR;
            }

            if (type == RPSPriceType.DataMegabytePrice)
            {

                if (!value.HasValue)
                    return ERROR;

                // Example: 0.05 fails < 0.05 and passes < 0.07, giving 0.3. Values of 300 or more
                // fall through to ERROR.
                if (value < 0.01m)
                    return 0.04m;

                if (value < 0.02m)
                    return 0.08m;

                if (value < 0.03m)
                    return 0.1m;

                if (value < 0.05m)
                    return 0.2m;
                if (value < 0.07m)
                    return 0.3m;

                if (value < 0.1m)
                    return 0.52m;

                if (value < 0.2m)
                    return 0.75m;

                if (value < 0.4m)
                    return 1m;

                if (value < 0.6m)
                    return 2.50m;


                if (value < 0.9m)
                    return 3.72m;

                if (value < 3)
                    return 5.80m;

                if (value < 5)
                    return 9;

                if (value < 10)
                    return 20;

                if (value < 25)
                    return 40;

                if (value < 70)
                    return 90;

                if (value < 150)
                    return 220;

                if (value < 170)
                    return 300;

                if (value < 300)
                    return 490;

                return ERROR;
            }


            if (type == RPSPriceType.ReceiveCall)
            {
                if (!value.HasValue)
                    return ERROR;

                // Example: 11 fails < 11 and passes < 20, giving 25.
                if (value < 0.6m)
                    return 2.5m;

                if (value < 2)
                    return 4.5m;
                if (value < 4)
                    return 5.3m;

                if (value < 11)
                    return 14;

                if (value < 20)
                    return 25;


                if (value < 30)
                    return 30;

                // Call values of 30 or more have no tier.
                return ERROR;
            }


            // These three types share one table. For example, 6 fails < 3 and < 6 and passes < 10,
            // giving 16, while 180 or more gives ERROR.
            if (type == RPSPriceType.PeaktimNational
                || type == RPSPriceType.PeaktimeInternational
                || type == RPSPriceType.callinghome)
            {
                if (!value.HasValue)
                    return ERROR;

                if (value < 3)
                    return 6.36m;

                if (value < 6)
                    return 12.8m;
                if (value < 10)
                    return 16;

                if (value < 15)
                    return 25;

                if (value < 25)
                    return 36;

                if (value < 40)
                    return 54;

                if (value < 180)
                    return 184;

                return ERROR;
            }

            // Any other type gets 0, which is distinct from the ERROR value used for null or
            // out-of-range input.
            return 0;
        }
    }
}
