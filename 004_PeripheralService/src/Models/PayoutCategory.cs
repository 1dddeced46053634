/*
 * Pairs a payout category id with the name that InitData.GetPayoutCategoryName looks up.
 */
namespace PeripheralService.Models
{
    public class PayoutCategory
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
