/*
 * Links a POS display setting and an order type to one order detail display format, with a
 * navigation property to that format.
 */
namespace ValdeTia.Models
{
    public class MapperBranch_OrderDetailDisplayFormat
    {
        public int OrderDetailDisplayFormatId { get; set; }
        public int PosDisplaySettingId { get; set; }
        public int OrderTypeId { get; set; }
        public virtual OrderDetailDisplayFormat OrderDetailDisplayFormat { get; set; }
    }
}
