/*
 * Links one composition to one inventory item and holds that item's unit costs for each variant in
 * CostUnits.
 */
using ValdeTia.Models;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class Component
    {
        /// <summary>
        /// Starts CostUnits as an empty list so callers can add costs without checking for null.
        /// </summary>
        public Component()
        {
            CostUnits = new List<ComponentCostUnit>();
        }

        public int Id { get; set; }
        [Required]
        public int CompositionID { get; set; }
        [Required]
        public int InventoryItemID { get; set; }

        public virtual List<ComponentCostUnit> CostUnits { get; set; }
        public virtual InventoryItem InventoryItem { get; set; }
    }
}
