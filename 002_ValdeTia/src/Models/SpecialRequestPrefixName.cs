/*
 * Holds one language's names for a special request prefix, linked by SpecialRequestPrefixID and
 * LanguageID, with its own sort index.
 */
namespace ValdeTia.Models
{
    public class SpecialRequestPrefixName
    {
        public int ID { get; set; }
        public int SpecialRequestPrefixID { get; set; }
        public int LanguageID { get; set; }
        public string LocalName { get; set; }
        public string OnlineName { get; set; }
        public string ShortName { get; set; }

        public int OrderIndex { get; set; }
    }
}
