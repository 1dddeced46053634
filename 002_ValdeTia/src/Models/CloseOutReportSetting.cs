/*
 * Holds one on/off switch per close-out report section or line for a company, with no logic of its
 * own. Every switch is a plain bool, so a newly created setting starts with all sections off until
 * each one is set.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    /// <summary>
    /// Which sections the close-out report prints, one switch per section or line. The printer
    /// service reads the same fields as its close-out receipt format.
    /// </summary>
    public class CloseOutReportSetting
    {
        /// <summary>
        /// ID carries no Required or length attribute, unlike CompanyID below, so nothing in this
        /// class limits its size or requires it.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Required and MaxLength(32) are checked by data-annotation validation, and EF Core also
        /// reads them for the column, making it non-null with at most 32 characters.
        /// </summary>
        [Required, MaxLength(32)]
        public string CompanyID { get; set; }

        public bool AverageSales { get; set; }
        public bool Bar { get; set; }
        /// <summary>
        /// Each Breakdown switch is a separate field from its section switch, and nothing here ties
        /// them together, so a breakdown can be on while its section is off.
        /// </summary>
        public bool BarBreakdown { get; set; }
        public bool BranchAddress { get; set; }
        public bool BranchPhone { get; set; }
        public bool CashPayment { get; set; }
        public bool CelebrationCakes { get; set; }
        public bool CertificateSales { get; set; }
        public bool CloseOutSummary { get; set; }
        public bool CreditCardBank { get; set; }
        public bool CreditCardPayment { get; set; }
        public bool CreditCardSale { get; set; }
        public bool CreditCardTips { get; set; }
        public bool DeletedDishBreakdown { get; set; }
        public bool Delivery { get; set; }
        public bool DeliveryBreakdown { get; set; }
        public bool DineIn { get; set; }
        public bool DineInBreakdown { get; set; }
        public bool Discount { get; set; }
        public bool FoodSales { get; set; }
        public bool GiftCardSales { get; set; }
        public bool Loyalty { get; set; }
        public bool LoyaltyReloads { get; set; }
        public bool OrderSummary { get; set; }
        public bool OtherDetails { get; set; }
        public bool OtherPayments { get; set; }
        public bool PaymentSummary { get; set; }
        public bool Payout { get; set; }
        public bool PickUp { get; set; }
        public bool PickUpBreakdown { get; set; }
        public bool Prepaid { get; set; }
        public bool Review { get; set; }
        public bool Sales { get; set; }
        public bool SalesBreakdown { get; set; }
        public bool SalesCategory { get; set; }
        public bool SalesSummary { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowTimeOfActions { get; set; }
        public bool Surcharge { get; set; }
        public bool TaxInfo { get; set; }
        public bool TaxSummary { get; set; }
        public bool TipSummary { get; set; }
        public bool Togo { get; set; }
        public bool TogoBreakdown { get; set; }
        public bool UnpaidOrder { get; set; }
        public bool VoidOrderBreakdown { get; set; }
    }
}
