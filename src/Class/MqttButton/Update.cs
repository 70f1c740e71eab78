/*
 * Firmware-update block of the button status: a status string, a has-update flag, and the new, old
 * and beta version strings as sent.
 */
using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Class.MqttButton
{
    public class Update
    {
        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonPropertyName("has_update")]
        public bool HasUpdate { get; set; }

        [JsonPropertyName("new_version")]
        public string NewVersion { get; set; }

        [JsonPropertyName("old_version")]
        public string OldVersion { get; set; }

        [JsonPropertyName("beta_version")]
        public string BetaVersion { get; set; }
    }
}
