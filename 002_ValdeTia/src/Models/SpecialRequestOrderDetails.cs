/*
 * The shared special request fields plus the ID of its order line.
 */
namespace ValdeTia.Models
{
    public class SpecialRequestOrderDetails : _SpecialRequestBase
    {
        public string OrderDetailsID { get; set; }
    }
}
