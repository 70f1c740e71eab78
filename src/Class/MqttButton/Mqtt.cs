/*
 * JSON shape holding only whether the button's MQTT link is connected.
 */
using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Class.MqttButton
{
    public class Mqtt
    {
        [JsonPropertyName("connected")]
        public bool Connected { get; set; }
    }
}
