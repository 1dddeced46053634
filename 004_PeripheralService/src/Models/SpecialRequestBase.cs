/*
 * Builds a special request's printed name by joining a prefix name and a request name, each looked
 * up by id in ReceiptBuilder.StoreData for the given language. The two subclasses reuse this and
 * add the id of the order detail, invoice detail or modifier the request belongs to.
 */
using PeripheralService.ReceiptPrinting;

namespace PeripheralService.Models
{
    public class _SpecialRequestBase
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public int Qty { get; set; }
        public int OldQty { get; set; }
        public decimal TotalAmt { get; set; }
        public decimal Price { get; set; }
        public int PrefixID { get; set; }
        public int RequestID { get; set; }

        public string GetName(Language langID)
        {
            // A space always separates the two parts, so a missing prefix prints as "Deleted"
            // before the request name, e.g. "Deleted Onion".
            return string.Format("{0} {1}", GetPrefixName(langID), GetRequestName(langID));
        }

        private string GetPrefixName(Language langID)
        {
            try
            {
                // Failures split two ways: a null result prints "Deleted", while any exception,
                // such as unset store data, is caught and prints "Error".
                var prefix = ReceiptBuilder.StoreData.GetPrefix(this.PrefixID);
                if (prefix != null)
                {
                    return prefix.GetName(langID);
                }
                return "Deleted";
            }
            catch { }
            return "Error";
        }

        private string GetRequestName(Language langID)
        {
            try
            {
                // RequestID is looked up among modifier items across all groups, with the same
                // Deleted and Error fallbacks as the prefix.
                var item = ReceiptBuilder.StoreData.GetModifierItem(RequestID);
                if (item != null)
                {

                    return item.GetName(langID, false);
                }
                return "Deleted";
            }
            catch { }
            return "Error";
        }
    }

    public class SpecialRequestDetails : _SpecialRequestBase
    {
        public string OrderDetailsID { get; set; }
        public string InvoiceDetailsID { get; set; }
    }

    public class SpecialRequestModifier : _SpecialRequestBase
    {
        public string ModifierID { get; set; }
    }
}
