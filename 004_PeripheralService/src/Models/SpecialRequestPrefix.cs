/*
 * Holds a special request prefix and its per-language names as read from JSON, exposing only a
 * localized name lookup. The company, branch and name list are private and are set only through
 * deserialization.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace PeripheralService.Models
{
    public class SpecialRequestPrefix
    {
        /// <summary>
        /// Newtonsoft.Json writes through these private setters and private properties because of
        /// [JsonProperty]; without the attribute it would skip them.
        /// </summary>
        [JsonProperty]
        public int ID { get; private set; }
        [JsonProperty]
        private string CompanyID { get; set; }
        [JsonProperty]
        private string BranchID { get; set; }
        [JsonProperty]
        public string Type { get; private set; }
        [JsonProperty]
        public int OrderIndex { get; private set; }

        [JsonProperty]
        private List<SpecialRequestPrefixName> NameList { get; set; }

        internal string GetName(Language langID)
        {
            // FirstOrDefault takes the first name for the language, so duplicates are tolerated. A
            // missing name falls back to a fixed placeholder, but a null NameList would throw.
            var result = NameList.FirstOrDefault(x => x.LanguageID == langID);
            return result?.LocalName ?? "N○ N○me";
        }
    }

    public class SpecialRequestPrefixName
    {
        [JsonProperty]
        public int ID { get; private set; }
        [JsonProperty]
        public int SpecialRequestPrefixID { get; private set; }
        [JsonProperty]
        public Language LanguageID { get; private set; }
        [JsonProperty]
        public string LocalName { get; private set; }
        [JsonProperty]
        private string OnlineName { get; set; }
        [JsonProperty]
        private string ShortName { get; set; }
        [JsonProperty]
        public int OrderIndex { get; private set; }
    }
}
