/*
 * Plain data record for one language's full and short names of a variant.
 */
namespace PeripheralService.Models
{
    public class VariantName
    {
        public int ID { get; set; } 
        public int VariantID { get; set; }
        public Language LanguageID { get; set; }
        public string FullName { get; set; }
        public string ShortName { get; set; }
        public int OrderIndex { get; set; }
    }
}
