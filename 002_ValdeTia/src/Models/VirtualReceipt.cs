using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    /// <summary>
    /// A printer's receipt formats; the format columns are PeripheralService's VirtualReceipt.
    /// </summary>
    public class VirtualReceipt : PeripheralService.Models.VirtualReceipt
    {
        [Required, MaxLength(45)]
        public string CompanyID { get; set; }

        [Required, MaxLength(45)]
        public string Name { get; set; }

        public int? OrderIndex { get; set; }
    }
}
