/*
 * Models a modifier attached to an order line and resolves its display names through the shared
 * ReceiptBuilder.StoreData. Its special-request list starts empty.
 */
using System.Collections.Generic;
using PeripheralService.ReceiptPrinting;

namespace PeripheralService.Models
{
    public class ModifierDetails
    {
        public ModifierDetails()
        {
            this.SpecialRequestList = new List<SpecialRequestModifier>();
        }

        public string ID { get; set; }
        public int Qty { get; set; }
        public decimal TotalAmt { get; set; }
        public int ModifierItemID { get; set; }
        public decimal TotalItemAmount { get; set; }
        public int OrderIndex { get; set; }

        public List<SpecialRequestModifier> SpecialRequestList { get; set; }

        /// <summary>
        /// Internal, so only code in this assembly can set the previous quantity.
        /// </summary>
        internal int OldQty { get; set; }
        /// <summary>
        /// Returns the modifier item's LocalName for the language, or Deleted when the store has no
        /// such item. Returns Error when any step throws, for example when no name matches the
        /// language and Find returns null.
        /// </summary>
        public string GetName(Language langID, bool useShortName)
        {
            try
            {
                ModifierItem item = ReceiptBuilder.StoreData.GetModifierItem(ModifierItemID);

                if (item != null)
                    return item.NameList.Find(x => x.LanguageID == langID).LocalName;
                else
                    return "Deleted";
            }
            catch { }

            return "Error";
        }
        
        public string GetModifierGroupName(Language langID)
        {
            return ReceiptBuilder.StoreData.GetModifiersParentName(this.ModifierItemID, langID);
        }

        public string GetModifierGroupSort(Language langID)
        {
            return ReceiptBuilder.StoreData.GetModifiersParentName(this.ModifierItemID, langID);
        }
    }
}
