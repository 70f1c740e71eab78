/*
 * Maps the button's status JSON onto objects, with each snake_case key bound through
 * JsonPropertyName. Nested classes hold the Wi-Fi, cloud, MQTT, update and battery parts, and flat
 * fields hold counters and sizes. System.Text.Json fills each property by key. A key missing from
 * the JSON leaves its property at the default, which is null for the nested objects and lists, so
 * readers must null-check before reading WifiSta, Cloud, Update or Inputs.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Class.MqttButton
{
    public class Info
    {
        [JsonPropertyName("wifi_sta")]
        public WifiSta WifiSta { get; set; }

        [JsonPropertyName("cloud")]
        public Cloud Cloud { get; set; }

        [JsonPropertyName("mqtt")]
        public Mqtt Mqtt { get; set; }

        [JsonPropertyName("time")]
        public string Time { get; set; }

        /// <summary>
        /// Unixtime is an int, so seconds beyond 2,147,483,647 cannot be held.
        /// </summary>
        [JsonPropertyName("unixtime")]
        public int Unixtime { get; set; }

        [JsonPropertyName("serial")]
        public int Serial { get; set; }

        [JsonPropertyName("has_update")]
        public bool HasUpdate { get; set; }

        [JsonPropertyName("mac")]
        public string Mac { get; set; }

        [JsonPropertyName("cfg_changed_cnt")]
        public int CfgChangedCnt { get; set; }

        [JsonPropertyName("actions_stats")]
        public ActionsStats ActionsStats { get; set; }

        /// <summary>
        /// One entry per input, each with its own event text and event counter.
        /// </summary>
        [JsonPropertyName("inputs")]
        public List<InputClass> Inputs { get; set; }

        [JsonPropertyName("is_valid")]
        public bool IsValid { get; set; }

        [JsonPropertyName("bat")]
        public Bat Bat { get; set; }

        [JsonPropertyName("charger")]
        public bool Charger { get; set; }

        [JsonPropertyName("act_reasons")]
        public List<string> ActReasons { get; set; }

        [JsonPropertyName("connect_retries")]
        public int ConnectRetries { get; set; }

        [JsonPropertyName("sensor_error")]
        public int SensorError { get; set; }

        [JsonPropertyName("update")]
        public Update Update { get; set; }

        /// <summary>
        /// The RAM and filesystem sizes are int, so a JSON number above int.MaxValue makes
        /// deserialization throw.
        /// </summary>
        [JsonPropertyName("ram_total")]
        public int RamTotal { get; set; }

        [JsonPropertyName("ram_free")]
        public int RamFree { get; set; }

        [JsonPropertyName("fs_size")]
        public int FsSize { get; set; }

        [JsonPropertyName("fs_free")]
        public int FsFree { get; set; }

        [JsonPropertyName("uptime")]
        public int Uptime { get; set; }
    }
}
