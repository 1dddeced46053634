using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// Links a discount setting to one payment type, with one row for each pair.
    /// </summary>
    public class MapperDiscountSetting_PaymentType
    {
        [Required, MaxLength(36)]
        public string DiscountSettingId { get; set; }
        public int PaymentTypeId { get; set; }
    }
}
