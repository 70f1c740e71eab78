/*
 * State of one entry in the button's "inputs" array: input number, last event text and a count of
 * events.
 */
using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Class.MqttButton
{
    public class InputClass
    {
        [JsonPropertyName("input")]
        public int Input { get; set; }

        [JsonPropertyName("event")]
        public string Event { get; set; }

        [JsonPropertyName("event_cnt")]
        public int EventCnt { get; set; }
    }
}
