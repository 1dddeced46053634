/*
 * Same shape as SpecialRequestModifier: the shared base fields plus a ModifierID.
 */
namespace ValdeTia.Models
{
    public class SpecialRequestInvoiceModifier : _SpecialRequestBase
    {
        public string ModifierID { get; set; }
    }
}
