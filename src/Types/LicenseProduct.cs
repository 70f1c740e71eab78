/*
 * Licensable products with ids 0 to 13. Each has a Swedish Description attribute that serves as
 * its display text, for example Extension as "Anknytning" and IVR as "Talsvarsmeny". Because every
 * member has a Description, a lookup by attribute always finds text.
 */
using System.ComponentModel;

namespace Lantelin.Cloud.Core.Types
{
    public enum LicenseProduct
    {
        [Description("Telefonväxel")]
        PBX = 0,
        [Description("Talsvarsmeny")]
        IVR = 1,
        [Description("Ringgrupp med Köhantering")]
        Queue = 2,
        /// <summary>
        /// QueueAdv differs from Queue only by the added "och plats" in its description.
        /// </summary>
        [Description("Ringgrupp med Köhantering och plats")]
        QueueAdv = 3,
        [Description("Anknytning")]
        Extension = 4,
        [Description("Kombi Anknytning")]
        CombiExtension = 5,
        [Description("Delad surf")]
        SharedData = 6,
        [Description("Datapaket")]
        Data = 7,
        [Description("SMS & MMS paket")]
        SMSMMS = 8,
        [Description("Samtalsminuter")]
        CallMinutes = 9,
        [Description("Utrop / Betjäningknapp")]
        Announcement = 10,
        [Description("Fax via Epost")]
        FaxEmail = 11,
        [Description("SMS via Epost")]
        SMSEMail = 12,
        [Description("Teams Direct Route")]
        TeamsDirectRoute = 13
    }
}
