/*
 * Percentage is 1 and Amount 2, so default(RateType), which is 0, names neither.
 */
namespace ValdeTia.Models
{
    public enum RateType
    {
        Percentage = 1,
        Amount
    }
}
