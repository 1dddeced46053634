/*
 * Groups a menu item's components inside a composition group and holds its localized names. A
 * company key, an order position and a deletion flag sit on the same row.
 */
using ValdeTia.Models;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class Composition
    {
        /// <summary>
        /// Both collections start empty rather than null, so names and components can be added at
        /// once.
        /// </summary>
        public Composition()
        {
            NameList = new List<CompositionName>();
            ComponentList = new List<Component>();
        }
        public int ID { get; set; }
        [Required]
        [MaxLength(32)]
        public string CompanyId { get; set; }
        [Required]
        public int CompositionGroupID { get; set; }

        public int OrderIndex { get; set; }
        public string Description { get; set; }
        [Required]
        public int MenuItemID { get; set; }
        [Required]
        public int MenuCategoryID { get; set; }
        /// <summary>
        /// A plain flag on the row; setting it does not remove the composition from either
        /// collection.
        /// </summary>
        public bool IsDeleted { get; set; }

        public virtual ICollection<CompositionName> NameList { get; set; }
        public virtual ICollection<Component> ComponentList { get; set; }
    }
}
