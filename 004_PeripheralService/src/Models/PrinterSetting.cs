/*
 * Holds store-wide printer flags and an integer print action setting, carried in
 * InitData.PrinterSetting.
 */
namespace PeripheralService.Models
{
    public class PrinterSetting
    {
        public bool PrinterNumSlip { get; set; }
        public bool ReqGiftCardSignature { get; set; }
        public bool AutoSalesReceipt { get; set; }
        public bool CCInSalesReceipt { get; set; }
        public int CCReceiptPrintAction { get; set; }
        
    }
}
