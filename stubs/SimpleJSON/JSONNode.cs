// Stand-in for SimpleJSON (GhInApp): JSONNode.Parse, the string indexer, Value and AsInt, on
// System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode
    {
        readonly JsonElement element;
        JSONNode(JsonElement element) { this.element = element; }

        public static JSONNode Parse(string json) { return new JSONNode(JsonDocument.Parse(json).RootElement); }

        /// <summary>
        /// A missing key throws KeyNotFoundException here; SimpleJSON gives an empty node instead.
        /// </summary>
        public JSONNode this[string key] { get { return new JSONNode(element.GetProperty(key)); } }

        public string Value { get { return element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText(); } }

        public int AsInt { get { return element.ValueKind == JsonValueKind.Number ? element.GetInt32() : int.Parse(element.GetString()); } }
    }
}
