/*
 * Plain data record for a variant within a variant group, with its per-language names. IsDeleted
 * can be set only inside this assembly.
 */
using System.Collections.Generic;

namespace PeripheralService.Models
{
    public class Variant
    {
        public int ID { get; set; }
        public string BranchID { get; set; }
        public string CompanyID { get; set; }
        public int VariantGroupID { get; set; }
        public bool IsEnabled { get; set; }
        public List<VariantName> NameList { get; set; }
        public bool IsDeleted { get; internal set; }
    }
}
