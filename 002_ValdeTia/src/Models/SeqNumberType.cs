/*
 * NORMAL is 0 and BY_ORDER_TYPE is 1, so NORMAL is the default value.
 */
namespace ValdeTia.Models
{
    public enum SeqNumberType
    {
        NORMAL,
        BY_ORDER_TYPE
    }
}
