/*
 * An uploaded image's URL, stored name, given name and company key. A Type field tells which kind
 * of image it is.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class Image
    {

        /// <summary>
        /// These are the values used in Type: 1 for a dish image and 2 for an ad image.
        /// </summary>
        public const int DISH_IMAGE = 1;
        public const int AD_IMAGE = 2;

        public int ID { get; set; }
        [MaxLength(200)]
        public string ImageUrl { get; set; }
        [MaxLength(45)]
        public string ImageName { get; set; }
        [MaxLength(200)]
        public string OriImageName { get; set; }
        [Required, MaxLength(36)]
        public string CompanyID { get; set; }
        public int Type { get; set; }
    }
}
