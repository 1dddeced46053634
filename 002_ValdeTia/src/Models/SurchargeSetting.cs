/*
 * Defines a surcharge for a branch: its name, rate and rate type, an Auto flag, and the order
 * types and payment types it is linked to through the two mapper classes.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace ValdeTia.Models
{
    public class SurchargeSetting
    {
        [Required, MaxLength(36)]
        public string ID { get; set; }

        #region Setting Field

        [Required,MaxLength(36)]
        public string CompanyId { get; set; }

        [Required,MaxLength(36)]
        public string BranchId { get; set; }

        public string Name { get; set; }

        public double Rate { get; set; }

        public RateType RateType { get; set; }

        public bool Auto { get; set; }


        public bool Index { get; set; } 
        #endregion

        #region Virtual Field

        /// <summary>
        /// Neither collection is initialized, so both are null on a new instance.
        /// </summary>
        public ICollection<MapperSurchargeSetting_OrderType> OrderTypes { get; set; }
        public ICollection<MapperSurchargeSetting_PaymentType> PaymentTypes { get; set; } 
        #endregion
    }

    /// <summary>
    /// Each mapper row pairs a SurchargeSettingId, required and up to 36 characters, with one
    /// payment type or order type id.
    /// </summary>
    public class MapperSurchargeSetting_PaymentType
    {
        [Required,MaxLength(36)]
        public string SurchargeSettingId { get; set; }
        public int PaymentTypeId { get; set; }
    }

    public class MapperSurchargeSetting_OrderType
    {
        [Required, MaxLength(36)]
        public string SurchargeSettingId { get; set; }
        public int OrderTypeId { get; set; }
    }
}
