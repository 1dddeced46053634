/*
 * Defines a special request prefix for a company and branch, with a type string, an enabled flag,
 * a sort index and names. NameList has no initializer, so it is null until assigned.
 */
using System.Collections.Generic;

namespace ValdeTia.Models
{
    public class SpecialRequestPrefix
    {
        public int ID { get; set; }
        public string CompanyID { get; set; }
        public string BranchID { get; set; }
        public string Type { get; set; }

        public bool Enabled { get; set; }
        public int OrderIndex { get; set; }

        public  List<SpecialRequestPrefixName> NameList { get; set; }
    }
}
