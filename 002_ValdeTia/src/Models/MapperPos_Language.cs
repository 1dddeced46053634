using System.Web;

namespace ValdeTia.Models
{
    /// <summary>
    /// Table to define languages(in UI) applied to which BranchPosSettingId
    /// </summary>
    public class MapperPos_Language
    {//composite key
        /// <summary>
        /// Together with LanguageId this forms the key, so each language appears once per setting.
        /// </summary>
        public int PosOtherSettingId { get; set; }
        public int LanguageId { get; set; }
    }
}
