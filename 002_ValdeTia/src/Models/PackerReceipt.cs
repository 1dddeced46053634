/*
 * Holds one company's layout settings for a packer receipt. Boolean flags choose which sections
 * print, and int fields give their sizes or spacing; free header and footer text is also kept. ID
 * and CompanyID are required and limited to 45 characters. Nothing here renders a receipt; the
 * values are only carried.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
    {
    public class PackerReceipt
        {
        [Required()]
        [MaxLength(45)]
        public string ID { get; set; }
        [Required()]
        [MaxLength(45)]
        public string CompanyID { get; set; }

        /// <summary>
        /// Not every flag has a matching int. ShowLogo, ShowNumberOfPpl, ShowOrder, ShowAbbreviate,
        /// ShowItemPrice and ShowSidesPrice stand alone.
        /// </summary>
        public bool ShowHeader { get; set; }
        public int HeaderSpace { get; set; }
        public bool ShowLogo { get; set; }

        public bool ShowStoreInfo { get; set; }
        public int StoreInfoSize { get; set; }

        public bool ShowCustomerInfo { get; set; }
        public int CustomerInfoSize { get; set; }

        public string HeaderText { get; set; }

        public bool ShowOrderNumber { get; set; }
        public int OrderNumberSize { get; set; }

        public bool ShowTable { get; set; }
        public int TableSize { get; set; }

        public bool ShowNumberOfPpl { get; set; }

        public bool ShowOrderTime { get; set; }
        public int OrderTimeSize { get; set; }

        public bool ShowCashierInfo { get; set; }
        public int CashierInfoSize { get; set; }

        public bool ShowOrder { get; set; }

        /// <summary>
        /// This flag lacks the Show prefix its neighbours use, but it pairs with OrderRemarkSize in
        /// the same way.
        /// </summary>
        public bool OrderRemark { get; set; }
        public int OrderRemarkSize { get; set; }

        public bool ShowOneQty { get; set; }
        public int OrderItemSize { get; set; }

        public bool ShowAbbreviate { get; set; }
        public bool ShowItemPrice { get; set; }
        public bool ShowSidesPrice { get; set; }
        public bool ShowModGroupName { get; set; }
        public bool SeparateModification { get; set; }
        public int ModificationSize { get; set; }
        public bool DividedLine { get; set; }

        public bool SplitSameItems { get; set; }

        /// <summary>
        /// Payment info has two size fields, SubtotalSize and TotalAmtSize, rather than one.
        /// </summary>
        public bool ShowPaymentInfo { get; set; }
        public int SubtotalSize { get; set; }
        public int TotalAmtSize { get; set; }

        public bool ShowPaymentStatus { get; set; }
        public int PaymentStatusSize { get; set; }

        public bool ShowFooter { get; set; }
        public bool ShowPONumber { get; set; }
        public int FooterTextSize { get; set; }
        public string FooterText { get; set; }

        public bool ShowOffers { get; set; }
        public int FooterSpace { get; set; }

        public bool ShowTips { get; set; }
        public int TipsSize { get; set; }
    }
    }
