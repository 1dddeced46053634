namespace ValdeTia.Models
{
    public class PrinterSetting
    {
        public string BranchID { get; set; }
        /// <summary>
        /// CCReceiptPrintAction below uses 0 to prompt, 1 for one copy and 2 for two copies.
        /// </summary>
        public bool PrinterNumSlip { get; set; }
        public bool ReqGiftCardSignature { get; set; }
        public bool AutoSalesReceipt { get; set; }
        public bool CCInSalesReceipt { get; set; }

        /// <summary>
        ///  0.Ask/Prompt User , 1.Print One Copy, 2.Print Two Copies  
        /// </summary>
        public int CCReceiptPrintAction { get; set; }
    }
}
