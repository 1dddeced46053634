/*
 * Marks whether one payment type, given by PaymentTypeID, is enabled for a company.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class MapperCompany_PaymentType
    {
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }
        
        public int PaymentTypeID { get; set; }

        public bool IsEnabled { get; set; }
    }
}
