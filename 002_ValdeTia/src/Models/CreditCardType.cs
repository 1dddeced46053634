/*
 * A credit card type with an integer key and a required name.
 */
using ValdeTia.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ValdeTia.Models
{
    public class CreditCardType
    {
        public int Id { get; set; }
        [Required]
        public string Name { get; set; }
    }
}
