/*
 * Holds a modifier item's group and its names per language, and returns the name asked for by
 * language.
 */
using System.Collections.Generic;
using System.Linq;

namespace PeripheralService.Models
{
    public class ModifierItem
    {
        ModifierItem()
        {
            this.NameList = new List<MenuName>();
        }

        public int ID { get; set; }

        public int ModifierGroupID { get; set; }
        public List<MenuName> NameList { get; set; }

        /// <summary>
        /// Single throws when the language has zero names or more than one. The exception is
        /// swallowed and Error is returned.
        /// </summary>
        public string GetName(Language langID, bool useShortName = false)
        {
            try
            {
                MenuName name = NameList.Single(x => x.LanguageID == langID);
                return useShortName ? name.ShortName : name.LocalName;
            }
            catch { }

            return "Error";
        }
    }
}
