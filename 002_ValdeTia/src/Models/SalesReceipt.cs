using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ValdeTia.Models
{  
    /// <summary>
    /// Receipt layout for a company. Fields are grouped by the numbered section they control, from
    /// #1 Header to #6 Footer.
    /// </summary>
    public class SalesReceipt
    {
        #region Constructors
        public SalesReceipt() { }
        #endregion

        //---------------------------------------------------------

        public string ID { get; set; }

        [Required, MaxLength(36)]
        public string CompanyID { get; set; }

        /// <summary>
        /// #1 Header - Show Header
        /// </summary>
        public bool ShowHeader { get; set; }
        /// <summary>
        /// #1 Header - Line Space
        /// </summary>
        public int HeaderSpace { get; set; }
        /// <summary>
        /// #2 Store/Customer Info - Show Logo
        /// </summary>
        public bool ShowLogo { get; set; }
        /// <summary>
        /// #2 Store/Customer Info - Show Store Info
        /// </summary>
        public bool ShowStoreInfo { get; set; }
        /// <summary>
        /// #2 Store/Customer Info - Store Info Size
        /// </summary>
        public int StoreInfoSize { get; set; }
        /// <summary>
        /// #2 Store/Customer Info - Show Customer Info
        /// </summary>
        public bool ShowCustomerInfo { get; set; }
        /// <summary>
        /// #2 Store/Customer Info - Customer Info Size
        /// </summary>
        public int CustomerInfoSize { get; set; }
        /// <summary>
        /// #2 Store/Customer Info - Header Text
        /// </summary>
        public string HeaderText { get; set; }
        /// <summary>
        /// #3 Basic Info - Show Order Number
        /// </summary>
        public bool ShowOrderNumber { get; set; }
        /// <summary>
        /// #3 Basic Info - Order Number Size
        /// </summary>
        public int OrderNumberSize { get; set; }
        /// <summary>
        /// #3 Basic Info - Show Table
        /// </summary>
        public bool ShowTable { get; set; }
        /// <summary>
        /// #3 Basic Info - Table Size
        /// </summary>
        public int TableSize { get; set; }
        /// <summary>
        /// #3 Basic Info - Show Number of People
        /// </summary>
        public bool ShowNumberOfPpl { get; set; }
        /// <summary>
        /// #3 Basic Info - Show Order Time
        /// </summary>
        public bool ShowOrderTime { get; set; }
        /// <summary>
        /// #3 Basic Info - Order Time Size
        /// </summary>
        public int OrderTimeSize { get; set; }
        /// <summary>
        /// #3 Basic Info - Show Cashier Info
        /// </summary>
        public bool ShowCashierInfo { get; set; }
        /// <summary>
        /// #3 Basic Info - Cashier Info Size
        /// </summary>
        public int CashierInfoSize { get; set; }
        /// <summary>
        /// #4 Order Info - Show Order
        /// </summary>
        public bool ShowOrder { get; set; }
        /// <summary>
        /// #4 Order Info - Show One Qty
        /// </summary>
        public bool ShowOneQty { get; set; }
        /// <summary>
        /// #4 Order Info - Order Item Size
        /// </summary>
        public int OrderItemSize { get; set; }
        /// <summary>
        /// #4 Order Info - Show Abbreviate
        /// </summary>
        public bool ShowAbbreviate { get; set; }
        /// <summary>
        /// #4 Order Info - Separate Modification
        /// </summary>
        public bool SeparateModification { get; set; }
        /// <summary>
        /// #4 Order Info - Modification Size
        /// </summary>
        public int ModificationSize { get; set; }
        /// <summary>
        /// #4 Order Info - Divided Line
        /// </summary>
        public bool DividedLine { get; set; }
        /// <summary>
        /// #4 Order Info - Split Same Items
        /// </summary>
        public bool SplitSameItems { get; set; }
        /// <summary>
        /// #5 Payment Info - Show Payment Info
        /// </summary>
        public bool ShowPaymentInfo { get; set; }
        /// <summary>
        /// #5 Payment Info - Subtotal Size
        /// </summary>
        public int SubtotalSize { get; set; }
        /// <summary>
        /// #5 Payment Info - Total Size
        /// </summary>
        public int TotalAmtSize { get; set; }
        /// <summary>
        /// #5 Payment Info - Show Payment Type
        /// </summary>
        public bool ShowPaymentType { get; set; }
        /// <summary>
        /// #5 Payment Info - Payment Type Size
        /// </summary>
        public int PaymentTypeSize { get; set; }
        /// <summary>
        /// #5 Payment Info - Show Payment Status
        /// </summary>
        public bool ShowPaymentStatus { get; set; }
        /// <summary>
        /// #5 Payment Info - Payment Status Size
        /// </summary>
        public int PaymentStatusSize { get; set; }
        /// <summary>
        /// #6 Footer - Show Footer
        /// </summary>
        public bool ShowFooter { get; set; }
        /// <summary>
        /// #6 Footer - Show PO Number
        /// </summary>
        public bool ShowPONumber { get; set; }
        /// <summary>
        /// #6 Footer - Show Barcode
        /// </summary>
        public bool ShowBarcode { get; set; }
        /// <summary>
        /// #6 Footer - Show Tips
        /// </summary>
        public bool ShowTips { get; set; }
        /// <summary>
        /// #6 Footer - Order Remark
        /// </summary>
        public bool OrderRemark { get; set; }
        /// <summary>
        /// #6 Footer - Order Remark Size
        /// </summary>
        public int OrderRemarkSize { get; set; }
        /// <summary>
        /// #6 Footer - Tips Size
        /// </summary>
        public int TipsSize { get; set; }

        /// <summary>
        /// #6 Footer - Footer Text Size
        /// </summary>
        public int FooterTextSize { get; set; }

        /// <summary>
        /// #6 Footer - Footer Text
        /// </summary>
        public string FooterText { get; set; }

        /// <summary>
        /// #6 Footer - Show Offers
        /// </summary>
        public bool ShowOffers { get; set; }

        /// <summary>
        /// #6 Footer - Line Space
        /// </summary>
        public int FooterSpace { get; set; }

        /// <summary>
        /// #5 Payment Info - Show Modifiers Group Name
        /// </summary>
        public bool ShowModGroupName { get; set; }
    }

}
