/*
 * A static class with no members, so it offers nothing to call.
 */
namespace PeripheralService.ReceiptPrinting.Templets
{
    public static class Template { }
}
