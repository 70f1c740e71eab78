/*
 * Price categories with explicit ids grouped by tens: calls 1–2, data 10, fees 20–21, messaging
 * 30–31 and call rates 40–42. Each has a Swedish Description label.
 */
using System.ComponentModel;

namespace Lantelin.Cloud.Core.Types
{
    public enum RPSPriceType
    {
        [Description("Samtal till Sverige")]
        callinghome = 1,
        [Description("Ta emot samtal")]
        ReceiveCall = 2,
        [Description("Dataroaming / MB")]
        DataMegabytePrice = 10,
        [Description("Öppningsavgift international")]
        ConnectionFeeInternational = 20,
        [Description("Öppningsavgift national")]
        ConnectionFeeNational = 21,
        [Description("Skicka MMS")]
        MMSprice = 30,
        [Description("Skicka SMS")]
        SendingSMS = 31,
        [Description("Samtal till övriga regioner")]
        PeaktimeInternational = 40,
        [Description("Nationella samtal")]
        PeaktimNational = 41,
        /// <summary>
        /// CallLocalMobile has the same description text as PeaktimNational, so the Description
        /// alone cannot tell them apart.
        /// </summary>
        [Description("Nationella samtal")]
        CallLocalMobile = 42
    }
}
