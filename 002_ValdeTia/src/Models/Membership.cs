/*
 * A named membership level within a company. CompanyID and Name are required and capped at 36 and
 * 45 characters, and the level holds a collection of customers.
 */
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class Membership
    {
        public int ID { get; set; }
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }
        [Required]
        [MaxLength(45)]
        public string Name { get; set; }
        public virtual ICollection<Customer> Customers { get; set; }
    }
}
