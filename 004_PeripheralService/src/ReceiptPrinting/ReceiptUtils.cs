namespace PeripheralService.ReceiptPrinting
{
    public static class ReceiptUtils
    {
        /// <summary>
        /// Formats an amount as currency ("C" of the current culture); without the symbol only the
        /// '$' is left off, e.g. 1234.5 gives "1,234.50" or "$1,234.50".
        /// </summary>
        public static string ToMoney(this decimal amt, bool showCurrencySymbol = false)
        {
            string money = amt.ToString("C");
            return showCurrencySymbol ? money : money.Trim('$');
        }
    }
}
