/*
 * Holds a click-to-call message, including credentials, progress and call id, and turns it into
 * JSON with System.Text.Json.
 */
using System;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Lantelin.Cloud.Core.Class.ClickToCall;

public class MessagePayLoad
{
	public string Sender { get; set; }
	public string NumberToDial { get; set; }
	public string Username { get; set; }
	public string Password { get; set; }
	public MessageType Type { get; set; }
	public ProgressType Progress { get; set; }
	public string Message { get; set; }
	public Guid CallId { get; set; }

	public string ToJson()
	{
		
		var options = new JsonSerializerOptions
		              {
			              Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
		              };

		return JsonSerializer.Serialize(this, options);
	}
}
