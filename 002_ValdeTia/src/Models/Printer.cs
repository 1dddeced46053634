using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ValdeTia.Models
{
    /// <summary>
    /// Printer row, tied to one branch and optionally to a virtual receipt layout.
    /// </summary>
    public class Printer
    {
        #region Constructors
        /// <summary>
        /// Both collections start empty so language and order-type mappings can be added straight
        /// away.
        /// </summary>
        public Printer()
        {
            Languages = new List<MapperPrinter_Language>();
            OrderTypes = new List<MapperPrinter_OrderType>();
        }
        #endregion

        //----------------------------------

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [MaxLength(45)]
        public string ID { get; set; }

        //----------------------------------

        [Required, MaxLength(45)]
        public string BranchID { get; set; }

        [Required, MaxLength(45)]
        public string Name { get; set; }

        //----------------------------------

        #region Virtual
        public string VirtualReceiptID { get; set; }

        /// <summary>
        /// #printer copies when multi-printing
        /// </summary>
        public int? Copies { get; set; }

        /// <summary>
        /// true:this printer is for self order tablet/kiosk, will only receive orders sent from the device
        /// false:this is a regular local printer
        /// </summary>
        public bool SelfOrderPrinter { get; set; }

        /// <summary>
        /// Navigation for VirtualReceiptID; it is null when the printer has no virtual receipt.
        /// </summary>
        public virtual VirtualReceipt VirtualReceipt { get; set; }
        public virtual ICollection<MapperPrinter_Language> Languages { get; set; }
        public virtual ICollection<MapperPrinter_OrderType> OrderTypes { get; set; }
        #endregion
    }
}
