using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Class.MqttButton
{
    /// <summary>
    /// Action counters from the status payload; Skipped counts actions that were not run.
    /// </summary>
    public class ActionsStats
    {
        [JsonPropertyName("skipped")]
        public int Skipped { get; set; }
    }
}
