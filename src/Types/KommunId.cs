/*
 * Gives Swedish counties and regional or national gateways fixed numeric ids. The ids are explicit
 * and not sequential, so any stored number must match a member exactly or it will not map to a
 * name. Only the members with ids 260 to 447 carry a Description attribute. Members without one
 * return no Description text.
 */
using System.ComponentModel;

namespace Lantelin.Cloud.Core.Types
{
    public enum KommunId
    {
        NorrbottensLän = 115,
        VästerbottensLän = 133,
        JämtlandsLän = 144,
        VästernorrlandsLän = 155,
        GävleborgsLän = 169,
        DalarnasLän = 188,
        VästmanlandsLän = 203,
        ÖrebroLän = 219,
        VärmlandsLän = 240,
        [Description("Västra Götalands län (f.d. Skaraborgs län)")]
        VästraGötalandsLänFdSkaraborgs = 260,
        [Description("Västra Götalands län (f.d. Älvsborgs län)")]
        VästraGötalandsLänFdÄlvsborgs = 282,
        [Description("Västra Götalands län (f.d. Göteborgs och Bohus län)")]
        VästraGötalandsLänFdGöteborg = 301,
        [Description("Hallands län")]
        HallandsLän = 311,
        [Description("Skåne län (f.d. Malmöhus län)")]
        SkåneLänFsMalmöhus = 335,
        [Description("Skåne län (f.d. Kristianstads län)")]
        SkåneLänFsKristianstad = 352,
        [Description("Blekinge län")]
        BlekingeLän = 360,
        [Description("Kalmar län")]
        KalmarLän = 375,
        [Description("Uppsala län")]
        UppsalaLän = 447,
        /// <summary>
        /// The gateway ids run from 485 to 492 in a separate block after the counties, and 488 is
        /// skipped.
        /// </summary>
        GatewayNorrland = 485,
        GatewaySvealand = 486,
        GatewayGötaland = 487,
        GatewayStockholm = 489,
        GatewayVästraGötaland = 490,
        GatewaySkåne = 491,
        GatewaySweden = 492
    }
}
