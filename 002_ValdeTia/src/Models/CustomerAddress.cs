/*
 * One customer address with street, city, state, postal code and map coordinates.
 */
using ValdeTia.Models;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class CustomerAddress
    {
        public int ID { get; set; }

        [MaxLength(36)]
        public string CustomerID { get; set; }

        [MaxLength(100)]
        public string Street { get; set; }

        [MaxLength(100)]
        public string City { get; set; }

        [MaxLength(45)]
        public string State { get; set; }

        [MaxLength(10)]
        public string PostalCode { get; set; }

        /// <summary>
        /// Coordinates are not nullable. An address saved without them holds 0, 0 rather than no
        /// position.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
