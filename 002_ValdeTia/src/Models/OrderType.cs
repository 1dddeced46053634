/*
 * Names one order type with a required name of up to 45 characters and an optional colour string.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class OrderType
    {
        public int ID { get; set; }

        [Required()]
        [MaxLength(45)]
        public string Name { get; set; }

        [MaxLength(32)]
        public string Color { get; set; }


    }
}
