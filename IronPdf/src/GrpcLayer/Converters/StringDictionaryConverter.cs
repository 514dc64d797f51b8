using System.Collections.Generic;
using System.Linq;
using Dalranor;

namespace IronPdf.GrpcLayer.Converters
{
    public static class StringDictionaryConverter
    {
        public static StringDictionaryP ToProto(Dictionary<string, string> dictionary)
        {
            var result = new StringDictionaryP();
            result.Items.AddRange(dictionary.Select(x => new StringDictionaryEntryP { Key = x.Key, Value = x.Value ?? "" }));
            return result;
        }

        /// <summary>
        /// Empty when the message is absent; a later entry replaces an earlier one of the same key.
        /// </summary>
        public static Dictionary<string, string> FromProto(StringDictionaryP dictionary)
        {
            var result = new Dictionary<string, string>();
            foreach (var item in dictionary?.Items ?? Enumerable.Empty<StringDictionaryEntryP>())
            {
                result[item.Key] = item.Value;
            }
            return result;
        }
    }
}
