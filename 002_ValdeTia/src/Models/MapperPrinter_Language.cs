using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ValdeTia.Models
{
    /// <summary>
    /// Table to define printed languages bases on printer setup
    /// </summary>
    public class MapperPrinter_Language
    {//composite key
        /// <summary>
        /// Together with LanguageID this forms the key; OrderIndex sets the print order of
        /// languages.
        /// </summary>
        public string PrinterID { get; set; }
        public int LanguageID { get; set; }
        public int OrderIndex { get; set; }

    }
}
