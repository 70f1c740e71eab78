/*
 * Compares two objects or JSON strings and returns a JSON array of audit entries, one for each
 * top-level property whose value differs. Each entry holds the old and new text, the given action
 * and object type, and the current date. The object overload serialises both values with
 * Newtonsoft and passes the strings to the string overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Lantelin.Cloud.Core.Tools
{
    public class JsonTools
    {
        internal class AuditLog
        {
            public string Field { get; set; }
            public string OldValue { get; set; }
            public string NewValue { get; set; }

            public string Action { get; set; }

            public string ActionDate { get; set; }

            public string ObjectType { get; set; }
        }
        public static string GetJsonDiff(string action, Object existing, Object modified, string objectType)
        {
            return GetJsonDiff(action, JsonConvert.SerializeObject(existing), JsonConvert.SerializeObject(modified), objectType);
        }
        public static string GetJsonDiff(string action, string existing, string modified, string objectType)
        {


            // Both inputs must be JSON objects, because an array or invalid text makes
            // JObject.Parse throw.
            JObject modifiedJObject = JObject.Parse(modified);
            JObject existingJObject = JObject.Parse(existing);

            List<JProperty> modifiedProps = modifiedJObject.Properties().ToList();
            // Pairs every existing property with every modified one and keeps only pairs with the
            // same path, so a property that appears on only one side produces no entry. Values are
            // compared as text, so a nested object counts as one field and any change inside it
            // reports the whole object. For example, {"Name":"a","Port":5060} against
            // {"Name":"b","Port":5060} gives one entry with Field Name, OldValue a and NewValue b.
            var updatedFields = (from existingProp in existingJObject.Properties().ToList()
                                 from modifiedProp in modifiedProps
                                 select new
                                 {
                                     existingProp = existingProp,
                                     modifiedProp = modifiedProp
                                 }).Where(a => a.modifiedProp.Path.Equals(a.existingProp.Path))
                         .Where(a => !a.modifiedProp.Value.ToString().Equals(a.existingProp.Value.ToString()));

            // ActionDate is the UTC date in the current culture's long date form and has no time
            // part.
            var formattedMessages = (from fields in updatedFields
                                     select new AuditLog
                                     {
                                         Field = fields.existingProp.Path,
                                         OldValue = fields.existingProp.Value.ToString(),
                                         NewValue = fields.modifiedProp.Value.ToString(),
                                         Action = action,
                                         ActionDate = DateTime.UtcNow.ToLongDateString(),
                                         ObjectType = objectType
                                     }
               ).ToList();


            // When nothing differs, this serialises to an empty array.
            return JsonConvert.SerializeObject(formattedMessages);
        }
    }
}
