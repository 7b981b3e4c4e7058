// Stand-in for the Jayrock JSON library: JsonObject, JsonArray, JsonNumber and
// JsonConvert.Import, with only the members the launcher calls. Parsing is Newtonsoft.Json's.
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Jayrock.Json
{
    public class JsonObject
    {
        internal readonly Dictionary<string, object> members = new Dictionary<string, object>();

        public bool Contains(string key)
        {
            return members.ContainsKey(key);
        }

        /// <summary>
        /// Keys can only be read through this indexer in this stub, unlike Jayrock's JsonObject,
        /// whose indexer also sets them.
        /// </summary>
        public object this[string key]
        {
            get { object v; return members.TryGetValue(key, out v) ? v : null; }
        }
    }

    public class JsonArray
    {
        internal readonly List<object> items = new List<object>();

        public int Count
        {
            get { return items.Count; }
        }

        public object this[int index]
        {
            get { return items[index]; }
        }
    }

    public class JsonNumber
    {
        readonly string text;

        public JsonNumber(string text)
        {
            this.text = text;
        }

        public int ToInt32()
        {
            return int.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public long ToInt64()
        {
            return long.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public float ToSingle()
        {
            return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Jayrock.Json.Conversion
{
    public static class JsonConvert
    {
        // JSON text -> JsonObject, JsonArray, JsonNumber, string, bool or null
        public static object Import(string text)
        {
            var reader = new JsonTextReader(new System.IO.StringReader(text))
            {
                DateParseHandling = DateParseHandling.None,
                FloatParseHandling = FloatParseHandling.Decimal
            };
            return Convert(JToken.ReadFrom(reader));
        }

        static object Convert(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    var obj = new JsonObject();
                    foreach (var p in (JObject)token)
                        obj.members[p.Key] = Convert(p.Value);
                    return obj;
                case JTokenType.Array:
                    var arr = new JsonArray();
                    foreach (var item in token)
                        arr.items.Add(Convert(item));
                    return arr;
                case JTokenType.Integer:
                case JTokenType.Float:
                    return new JsonNumber(((JValue)token).ToString(CultureInfo.InvariantCulture));
                case JTokenType.Boolean:
                    return (bool)token;
                case JTokenType.Null:
                    return null;
                default:
                    return (string)token;
            }
        }
    }
}
