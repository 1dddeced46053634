/*
 * Both enums declare no members, so any value is an unnamed number.
 */
namespace PeripheralService.Models
{
    public enum RoundingRule { }

    public enum RoundingType { }
}
