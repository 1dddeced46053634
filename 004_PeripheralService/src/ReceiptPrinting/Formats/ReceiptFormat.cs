using Newtonsoft.Json;

namespace PeripheralService.ReceiptPrinting.Formats
{
    /// <summary>
    /// A printer's layout (Printer.Format); each kind of receipt reads its own format type. The
    /// layouts themselves are the entities 002_ValdeTia stores.
    /// </summary>
    public interface ReceiptFormat { }

    public class SalesReceipt : ValdeTia.Models.SalesReceipt, ReceiptFormat { }

    /// <summary>
    /// The kitchen and label entities name their key Id; the printer's virtual receipt looks the
    /// format up by ID.
    /// </summary>
    public class KitchenReceipt : ValdeTia.Models.KitchenReceipt, ReceiptFormat
    {
        [JsonIgnore]
        public string ID => Id;
    }

    public class LabelReceipt : ValdeTia.Models.LabelFormat, ReceiptFormat
    {
        [JsonIgnore]
        public string ID => Id;
    }

    public class CloseoutReceipt : ValdeTia.Models.CloseOutReportSetting, ReceiptFormat { }

    /// <summary>
    /// The packer layout adds the payment type line and the barcode, which the stored entity
    /// does not hold.
    /// </summary>
    public class PackerReceipt : ValdeTia.Models.PackerReceipt, ReceiptFormat
    {
        public bool ShowPaymentType { get; set; }
        public int PaymentTypeSize { get; set; }
        public bool ShowBarcode { get; set; }
    }
}
