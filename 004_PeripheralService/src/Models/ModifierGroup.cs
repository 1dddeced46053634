/*
 * Holds a modifier group's id, its localized names and its modifier items.
 */
using System.Collections.Generic;

namespace PeripheralService.Models
{
    public class ModifierGroup
    {
        public int ID { get; set; }
        public List<MenuName> NameList { get; set; }
        public List<ModifierItem> ModifierItems { get; set; }

        public ModifierGroup()
        {
            NameList = new List<MenuName>();
        }

        /// <summary>
        /// Returns a blank MenuName rather than null when the language has no entry, so callers can
        /// read its fields directly. The constructor creates NameList, so a fresh group also
        /// returns the blank name.
        /// </summary>
        public MenuName GetName(Language lang)
        {
            var name = NameList.Find(x => x.LanguageID == lang);
            if (name == null)
                return new MenuName();

            return name;
        }
    }
}
