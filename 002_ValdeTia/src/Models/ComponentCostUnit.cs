/*
 * One unit cost for a component under one variant, tied to Component.Id through ComponentId.
 */
using ValdeTia.Models;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class ComponentCostUnit
    {
        public int ComponentId { get; set; }
        public int VariantId { get; set; }
        /// <summary>
        /// Held as a double, whereas CostPrice keeps its costs as decimal.
        /// </summary>
        public double CostUnit { get; set; }
    }
}
