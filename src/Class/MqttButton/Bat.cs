using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Class.MqttButton
{
    /// <summary>
    /// Battery state from the status payload: charge in percent and voltage.
    /// </summary>
    public class Bat
    {
        [JsonPropertyName("value")]
        public int Value { get; set; }

        [JsonPropertyName("voltage")]
        public double Voltage { get; set; }
    }
}
