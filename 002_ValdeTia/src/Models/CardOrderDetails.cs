using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class CardOrderDetails
    {
        [MaxLength(32)]
        public string ID { get; set; }

        [Required]
        [MaxLength(32)]
        public string CardOrderID { get; set; }

        [MaxLength(100)]
        public string CardNum { get; set; }

        public int CardType { get; set; }
        public int? CertificateID { get; set; }
        public int Qty { get; set; }
        public decimal Amt { get; set; }
        /// <summary>
        /// TotalAmt is stored apart from Qty and Amt; nothing here keeps it equal to their product.
        /// </summary>
        public decimal TotalAmt { get; set; }
    }
}
