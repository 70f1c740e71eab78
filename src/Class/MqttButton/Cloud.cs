/*
 * JSON shape of the button's cloud status: whether it is enabled and whether it is connected.
 */
using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Class.MqttButton
{
    public class Cloud
    {
        [JsonPropertyName("enabled")]
        public bool Enabled { get; set; }

        [JsonPropertyName("connected")]
        public bool Connected { get; set; }
    }
}
