/*
 * Maps a button device's uplink JSON message onto properties with System.Text.Json; each property
 * is bound to the exact JSON key in its attribute.
 */
using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Class.MqttButton.Lora;

public class Uplink
{
	/// <summary>
	/// Nullable, so a message without a button key stays null rather than reading as button 0.
	/// </summary>
	[JsonPropertyName("button")]
	public int? button { get; set; }

	[JsonPropertyName("data")]
	public string data { get; set; }

	[JsonPropertyName("devEUI")]
	public string devEUI { get; set; }

	/// <summary>
	/// Non-nullable, so a missing rssi key deserializes as 0, which looks the same as a real 0.
	/// </summary>
	[JsonPropertyName("rssi")]
	public short rssi { get; set; }

	[JsonPropertyName("snr")]
	public string snr { get; set; }
	
	[JsonPropertyName("sn")]
	public string sn { get; set; }
	
	[JsonPropertyName("firmware_version")]
	public string firmware_version { get; set; }
	
	[JsonPropertyName("hardware_version")]
	public string hardware_version { get; set; }
	
	[JsonPropertyName("battery")] 
	public byte? battery { get; set; }
	
	[JsonPropertyName("deviceName")] 
	public string deviceName { get; set; }
	
	[JsonPropertyName("deviceType")] 	
	public string deviceType { get; set; }
}
