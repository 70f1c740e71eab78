/*
 * Re-indents a JSON string with System.Text.Json and leaves non-ASCII and HTML-sensitive
 * characters unescaped; any input that fails to parse, null included, is returned unchanged.
 */
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Tools
{
    public static class PrettyPrint
    {
        public static string PrettyJson(string unPrettyJson)
        {
            try
            {
                var options = new JsonSerializerOptions()
                {
                    WriteIndented = true,
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
                };
                var jsonElement = JsonSerializer.Deserialize<JsonElement>(unPrettyJson);

                return System.Text.Json.JsonSerializer.Serialize(jsonElement, options);
            }
            catch
            {
                return unPrettyJson;
            }

        }
    }
}
