/*
 * Describes a company-level promotion: its type, optional date range, buy and get amounts, value
 * and flags, plus linked names, day schedules, menu categories and menu items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class Promotion
    {
        #region Constructors
        public Promotion()
        {
            // All four collections start empty, not null, so they can be enumerated or filled
            // right after construction.
            NameList = new List<PromotionName>();
            DayList = new List<PromotionDay>();
            MenuCategories = new List<MapperPromotion_MenuCategory>();
            MenuItems = new List<MapperPromotion_MenuItem>();
        } 
        #endregion

        #region Property
        public int ID { get; set; }

        [Required, MaxLength(36)]
        public string CompanyID { get; set; }

        public int Type { get; set; }

        /// <summary>
        /// Both dates are nullable; null means no value was set for that bound.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public bool IsSchedule { get; set; }

        public int BuyAmt { get; set; }

        public int GetAmt { get; set; }

        public bool IsDollar { get; set; }

        /// <summary>
        /// PValue is nullable, unlike BuyAmt and GetAmt, which default to zero.
        /// </summary>
        public decimal? PValue { get; set; }

        public bool IsDeleted { get; set; }

        public string Description { get; set; }
        #endregion

        #region For Join
        public virtual ICollection<PromotionName> NameList { get; set; }
        public virtual ICollection<PromotionDay> DayList { get; set; }

        public virtual ICollection<MapperPromotion_MenuCategory> MenuCategories { get; set; }
        public virtual ICollection<MapperPromotion_MenuItem> MenuItems { get; set; } 
        #endregion
    }
}
