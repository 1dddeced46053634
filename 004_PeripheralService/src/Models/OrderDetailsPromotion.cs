/*
 * Models a promotion applied to a line, with its per-language names, and resolves the printed name
 * from the promotions in the shared store data.
 */
using System.Collections.Generic;
using System.Linq;

namespace PeripheralService.Models
{
    public class DetailsPromotion
    {
        public int ID { get; set; }
        public int PromotionID { get; set; }
        public List<PromotionName> NameList { get; set; }
        public string Description { get; set; }
        public decimal Amt { get; set; }

        /// <summary>
        /// Returns an empty string when no promotion has this PromotionID or the promotion has no
        /// name with LanguageID 1. SingleOrDefault still throws if more than one entry matches.
        /// </summary>
        internal string GetName()
        {
            var target = ReceiptPrinting.ReceiptBuilder.StoreData.Promotions.SingleOrDefault(x => x.ID == PromotionID);
            if (target == null) return "";

            PromotionName name = target.NameList.SingleOrDefault(x => x.LanguageID == 1);
            if (name != null)
                return name.Name;

            return "";
        }
    }

    public class PromotionName
    {
        public int ID { get; set; }
        public int PromotionID { get; set; }
        public int LanguageID { get; set; }
        public string Name { get; set; }
    }
}
