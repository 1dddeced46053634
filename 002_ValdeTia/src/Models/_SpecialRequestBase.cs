/*
 * Abstract base for the special request classes, holding ID, name, quantity, price, total amount,
 * and prefix and request IDs. Nothing here derives TotalAmt from Price and Qty.
 */
namespace ValdeTia.Models
{
    public abstract class _SpecialRequestBase
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public int Qty { get; set; }
        public decimal TotalAmt { get; set; }
        public decimal Price { get; set; }
        public int PrefixID { get; set; }
        public int RequestID { get; set; }
    }
}
