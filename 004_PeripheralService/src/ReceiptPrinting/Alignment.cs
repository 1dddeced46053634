/*
 * Horizontal text alignment choices, numbered from 1, so a default value of 0 matches none of
 * them.
 */
namespace PeripheralService.ReceiptPrinting
{
    internal enum Alignment
    {
        Left = 1,
        Center,
        Right
    };
}
