/*
 * Holds tip and charge settings: a threshold, tip-before-tax switch, four preset tip percentages
 * and amounts, a card tip rate, service charge and gratuity conditions and percentages, and a list
 * of branch ids.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ValdeTia.Models
{
    public class TipsSetting
    {
        #region Constructors
        public TipsSetting()
        {
            // BranchIds starts empty, not null, so it can be enumerated on a fresh instance.
            BranchIds = new List<string>();
        }
        #endregion
        //-------------------------------
        public int Id { get; set; }
        public string BranchId { get; set; }
        public string CompanyId { get; set; }

     

        public decimal TipsThreshold { get; set; }
        public bool IsTipBeforeTax { get; set; }
        public decimal Tip1Perc { get; set; }
        public decimal Tip2Perc { get; set; }
        public decimal Tip3Perc { get; set; }
        public decimal Tip4Perc { get; set; }
        public decimal Tip1Amt { get; set; }
        public decimal Tip2Amt { get; set; }
        public decimal Tip3Amt { get; set; }
        public decimal Tip4Amt { get; set; }
        public decimal CreditCardTipRate { get; set; }
        /// <summary>
        /// Both conditions are ints with no stated meaning in this class, while their percentages
        /// are decimals.
        /// </summary>
        public int ServiceChargeCondition { get; set; }
        public decimal ServiceChargePercentage { get; set; }
        public int GratutityCondition { get; set; }
        public decimal GratutityPercentage { get; set; }

        #region Virtual
        public virtual ICollection<string> BranchIds { get; set; } 
        #endregion
    }
}
