/*
 * Holds a company's self-order settings, such as payment and receipt switches, and a list of kiosk
 * ad entries; KioskADImage describes one entry as image, video or third-party content.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ValdeTia.Models
{
    public class SelfOrderSetting
    {
        #region Constructors
        public SelfOrderSetting()
        {
            // The list starts empty; it is internal yet marked JsonProperty, so Json.NET still
            // reads and writes it, and JSON that omits it keeps this empty list.
            KioskADImagesList = new List<KioskADImage>();
        }
        #endregion

        //------------------------------------------

        [Required, MaxLength(36)]
        public string CompanyID { get; set; }

        //---------------------------

        public int ImageID { get; set; }
        public bool ShowStayToGo { get; set; }
        public bool EnableRewards { get; set; }
        public bool AcceptCashPmt { get; set; }
        public bool AcceptCitconPmt { get; set; }
        public bool ReceiptAfterPay { get; set; }


        #region Virtual
        //JsonConvert.DeserializeObject la
        [JsonProperty]
        internal List<KioskADImage> KioskADImagesList { get; set; } 
        #endregion
    }

    public class KioskADImage
    {
        #region Constructors
        public KioskADImage() { }
        #endregion

        public int ID { get; set; }
        public string Uid { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Status and Message are free text; nothing here limits their values.
        /// </summary>
        public string Status { get; set; }
        public string Message { get; set; }
        public string OriImageName { get; set; }
        /// <summary>
        /// 0:Image, 1: Vid, 2:Third Party
        /// </summary>
        public int Type { get; set; }
    }
}
