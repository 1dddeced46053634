/*
 * Holds one company's label layout options as on/off flags plus two size values, OrderNumberSize
 * and OrderTimeSize. The empty constructor leaves every flag false and both sizes 0.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class LabelFormat
    {
        public LabelFormat()
        { }

        public string Id { get; set; }
        /// <summary>
        /// Required here, whereas Id carries no length or required attribute.
        /// </summary>
        [Required]
        [MaxLength(36)]
        public string CompanyId { get; set; }

        public bool ShowHeader { get; set; }
        public int OrderNumberSize { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowOrderTime { get; set; }

        public int OrderTimeSize { get; set; }
        public bool ShowNumberOfOrder { get; set; }
        public bool DividedLine { get; set; }
        public bool ShowBody { get; set; }
        public bool ItemAbbreviate { get; set; }
        public bool LanguageLayout { get; set; }
        public bool ShowPrice { get; set; }
        public bool ModifierAbbreviate { get; set; }
        public bool SeprateModifier { get; set; }
        public bool ShowOrderType { get; set; }
        public bool CustomerInfo { get; set; }
        public bool ShowItemNotes { get; set; }
    }
}
