/*
 * Groups the receipt IDs a printer uses. Printer.GetReceiptType decides the receipt's kind from
 * which of these IDs are set.
 */
namespace PeripheralService.Models
{
    public class VirtualReceipt
    {
        public string ID { get; set; }
        public string SalesReceiptID { get; set; }
        public string KitchenReceiptID { get; set; }
        public string CloseOutReportID { get; set; }
        public string LabelFormatID { get; set; }
        public string PackerReceiptID { get; set; }
        public PrinterType ReceiptTypeID { get; set; }
    }
}
