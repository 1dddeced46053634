/*
 * Marks whether one order type is enabled for a company, keyed by CompanyID and OrderTypeID, with
 * a navigation property to the order type.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class MapperCompany_OrderType
    {
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }
        
        public int OrderTypeID { get; set; }

        public bool IsEnabled { get; set; }

        public OrderType OrderType { get; set; }
    }
}
