/*
 * Holds a menu item's id, unit type, localized names and printer mappings, and resolves them into
 * a display name and Printer objects.
 */
using System.Collections.Generic;
using System.Linq;

namespace PeripheralService.Models
{
    public class MenuItem
    {

        public int ID { get; set; }
        public string UnitType { get; set; }
        public List<MenuName> NameList { get; set; }

        public List<MapperPrimter> Printers { get; set; }

        internal string GetName(Language langID, bool useShortName)
        {
            try
            {
                // Single needs exactly one name for the language. None, several, or a null
                // NameList throw and are caught, returning "Error".
                var result = NameList.Single(x => x.LanguageID == langID);
                if (result == null)
                {
                    return "";
                }
                return result.LocalName;
            }
            catch { }
            return "Error";
        }

        internal List<Printer> GetPrinters()
        {
            // Each mapping's PrinterID is resolved through ReceiptBuilder.StoreData, so that
            // shared data must be set before this is called.
            return Printers.Select(x =>
                ReceiptPrinting.ReceiptBuilder.StoreData.GetPrinter(x.PrinterID)).ToList();
        }
    }
}
