/*
 * Refers to a variant by ID and prints its FullName for a language. It returns Deleted when the
 * store has no such variant, and Error when the lookup or Single throws.
 */
using System.Linq;
using PeripheralService.ReceiptPrinting;
using System;

namespace PeripheralService.Models
{
    public class VariantDetails
    {
        public int VariantID { get; set; }
        
        public string GetName(Language langID, bool useShortName)
        {
            try
            {
                Variant item = ReceiptBuilder.StoreData.GetVariant(this.VariantID);
                if (item != null)
                    return item.NameList.Single(x => x.LanguageID == langID).FullName;
                else
                    return "Deleted";
            }
            catch { }

            return "Error";
        }
    }
}
