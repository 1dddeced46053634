namespace ValdeTia.Models
{
    /// <summary>
    /// this is for api request only, the actual DB receipt entries are in VirtualReceiptLineSetting and VirtualReceiptLineReceipt
    /// </summary>
    public class Receipt
    {
        /// <summary>
        /// Image carries the receipt picture for PrinterName in the request.
        /// </summary>
        public string PrinterName { get; set; }
        public string Image { get; set; }        
    }
}
