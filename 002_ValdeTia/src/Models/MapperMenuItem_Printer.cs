/*
 * Joins a menu item to a printer using the integer MenuItemID and the string PrinterID, with
 * nullable parent ids and a Printer navigation named PrinterMulti.
 */
using System.Web;

namespace ValdeTia.Models
{
    public class MapperMenuItem_Printer
    {//composite key
        public int MenuItemID { get; set; }
        public string PrinterID { get; set; }
        //non key
        public int? ParentMenuItemId { get; set; }
        public int? ParentPrinterId { get; set; }

        public Printer PrinterMulti { get; set; }

        public MapperMenuItem_Printer()
        {

        }
    }
}
