/*
 * Holds one branch's POS display and feature settings: screen options, which order types and
 * actions are offered, which card brands and wallets are accepted, and order-detail display
 * formats. The constructor gives both collections empty lists, while the scalar fields keep their
 * defaults of false and zero until set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class PosDisplaySetting
    {
        #region Constructor
        public PosDisplaySetting()
        {
            // Both collections start empty, not null, so a new instance can be enumerated or added
            // to at once.
            OrderDetailDisplayFormats = new List<MapperBranch_OrderDetailDisplayFormat>();
            BranchIds = new List<string>();
        }
        #endregion

        #region Property
        /// <summary>
        /// Required rejects null, empty or whitespace strings, and MaxLength rejects values over 36
        /// characters; the same holds for CompanyId.
        /// </summary>
        [Required, MaxLength(36)]
        public string BranchId { get; set; }

        [Required, MaxLength(36)]
        public string CompanyId { get; set; }

        public int DisplayFontSize { get; set; }

        public bool GroupSameProduct { get; set; }

        public int Id { get; set; }

        public int OrderNumbers { get; set; }

        public bool PayByGiftCard { get; set; }

        public bool PayByOthers { get; set; }

        public bool PayByVoucher { get; set; }

        public int SlideshowSpeed { get; set; }

        public bool OrderBySeat { get; set; }

        public bool SkipTablePin { get; set; }

        public bool EditFloorPlan { get; set; }

        /// <summary>
        /// 0:No Display, 1:Slider image,2:Branded Image,3:Order display
        /// </summary>
        public int CustomerDisplayType { get; set; }

        /// <summary>
        /// 0:Disabled , 1:Single Signature , 2:Multi Signature(Tablet)
        /// </summary>
        public int SignatureType { get; set; }

        /// <summary>
        /// Each order-type and action flag is independent, so several can be true at once.
        /// </summary>
        public bool DineIn { get; set; }
        public bool Stay { get; set; }
        public bool ToGo { get; set; }
        public bool NoSale { get; set; }
        public bool ClockIn { get; set; }

        public bool PickUp { get; set; }
        public bool Delivery { get; set; }
        public bool DriveThru { get; set; }
        public bool Bar { get; set; }

        /// <summary>
        /// CreditCardTypes sits beside the four card-brand flags, but nothing in this class ties
        /// them together, so each is set on its own.
        /// </summary>
        public bool CreditCardTypes { get; set; }
        public bool Amex { get; set; }
        public bool Discover { get; set; }
        public bool Mastercard { get; set; }
        public bool Visa { get; set; }

        public bool Wechat { get; set; }
        public bool Venmo { get; set; }
        public bool Alipay { get; set; }
        public bool GooglePay { get; set; }
        public bool ApplePay { get; set; }

        public ICollection<MapperBranch_OrderDetailDisplayFormat> OrderDetailDisplayFormats { get; set; }

        public virtual ICollection<string> BranchIds { get; set; }
        /// <summary>
        /// 1:Yes 0:No
        /// </summary>
        public bool IsRewardCompany { get; set; }
        /// <summary>
        /// 1:Yes 0:No
        /// </summary>
        public bool IsOnlineOrderBranch { get; set; }
        #endregion
    }
}
