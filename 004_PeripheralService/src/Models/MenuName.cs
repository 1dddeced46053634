/*
 * Plain data record for one language's names of a menu item. ModifierItem.GetName picks LocalName
 * or ShortName from it.
 */
namespace PeripheralService.Models
{
    public class MenuName
    {
        public int Id { get; set; }
        public int MenuID { get; set; }
        public int MenuItemID { get; set; }
        public Language LanguageID { get; set; }
        public string LocalName { get; set; }
        public string OnlineName { get; set; }
        public string ShortName { get; set; }
    }
}
