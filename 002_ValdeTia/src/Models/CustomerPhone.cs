/*
 * One phone number of a customer, with an optional extension of up to 10 characters.
 */
using ValdeTia.Models;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class CustomerPhone
    {
        public int ID { get; set; }

        /// <summary>
        /// Matches the 36-character Customer.ID.
        /// </summary>
        [MaxLength(36)]
        public string CustomerID { get; set; }

        [MaxLength(20)]
        public string Phone { get; set; }

        [MaxLength(10)]
        public string Extention { get; set; }
    }
}
