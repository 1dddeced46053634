/*
 * Pairs an order with one online payment record. The constructor sets both and checks neither for
 * null.
 */
namespace ValdeTia.Models
{
    public class OrderAndOnlinePayment
    {
        public Order Order { get; set; }
        public ValdeTia.Online.Models.OnlineOrder.OnlineOrderPayment OnlinePayment { get; set; }

        public OrderAndOnlinePayment(Order o , Online.Models.OnlineOrder.OnlineOrderPayment op)
        {
            this.Order = o;
            OnlinePayment = op;
        }

    }
}
