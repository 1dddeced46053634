/*
 * Stores one branch's miscellaneous POS options, such as payout, order-number reset, theme color,
 * time clock, table cleaning and auto logout, plus its languages.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class PosOtherSetting
    {
        #region Constructors
        public PosOtherSetting()
        {
            // Languages starts empty, not null, so it can be enumerated on a fresh instance.
            Languages = new List<MapperPos_Language>();
        }
        #endregion

        public int Id { get; set; }

        [Required, MaxLength(36)]
        public string BranchId { get; set; }

        [Required, MaxLength(36)]
        public string CompanyId { get; set; }

        public bool AllowPayout { get; set; }
        public bool ResetOrderNum { get; set; }

        /// <summary>
        /// ThemeColor is optional, but validation rejects text over 32 characters.
        /// </summary>
        [MaxLength(32)]
        public string ThemeColor { get; set; }

        /// <summary>
        /// 0:disabled 1:enabled
        /// </summary>
        public int TimeClock { get; set; }

        public bool AutoCleanTable { get; set; }

        /// <summary>
        /// Time in minutes
        /// </summary>
        public int? AutoLogout { get; set; }
        
       
        /// <summary>
        /// web display用gila
        /// </summary>
        public virtual ICollection<MapperPos_Language> Languages { get; set; }
    }
}
