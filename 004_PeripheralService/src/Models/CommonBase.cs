namespace PeripheralService.Models
{
    /// <summary>
    /// Order type names as a receipt prints them, in Chinese for Language.Chinese and in English
    /// for every other language.
    /// </summary>
    public class CommonBase
    {
        public string GetBar(Language lang)
        {
            return lang == Language.Chinese ? "吧台" : "Bar";
        }

        public string GetDelivery(Language lang)
        {
            return lang == Language.Chinese ? "外送" : "Delivery";
        }

        public string GetDinein(Language lang)
        {
            return lang == Language.Chinese ? "堂食" : "Dine-in";
        }

        public string GetPickup(Language lang)
        {
            return lang == Language.Chinese ? "自取" : "Pickup";
        }

        public string GetStay(Language lang)
        {
            return lang == Language.Chinese ? "内用" : "Stay";
        }

        public string GetTogo(Language lang)
        {
            return lang == Language.Chinese ? "外带" : "To Go";
        }
    }
}
