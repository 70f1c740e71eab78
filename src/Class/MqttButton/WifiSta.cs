/*
 * Station-mode Wi-Fi state from the button JSON: connection flag, network name, IP address as text
 * and signal strength. RSSI is a short.
 */
using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Class.MqttButton
{
    public class WifiSta
    {
        [JsonPropertyName("connected")]
        public bool Connected { get; set; }

        [JsonPropertyName("ssid")]
        public string Ssid { get; set; }

        [JsonPropertyName("ip")]
        public string Ip { get; set; }

        [JsonPropertyName("rssi")]
        public short Rssi { get; set; }
    }
}
