/*
 * Values run from None = 0 to Custom = 4, so default(SplitType) is None.
 */
namespace ValdeTia.Models
{
    public enum SplitType
    {
        None,
        Evenly,
        Item,
        Seat,
        Custom
    }
}
