/*
 * Groups variants under an id; InitData.GetVariant searches VariantList across all groups.
 */
using System.Collections.Generic;

namespace PeripheralService.Models
{
    public class VariantGroup
    {
        public int ID { get; set; }
        public List<Variant> VariantList { get; set; }
    }
}
