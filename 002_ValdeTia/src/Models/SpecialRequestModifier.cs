/*
 * The shared special request fields plus a string ModifierID.
 */
namespace ValdeTia.Models
{
    public class SpecialRequestModifier : _SpecialRequestBase
    {
        public string ModifierID { get; set; }
    }
}
