/*
 * Pairs an order with its invoice count and payment mappings. PaymentList starts as an empty list
 * when constructed.
 */
using System.Collections.Generic;

namespace ValdeTia.Models
{
    public class OrderAndPayment
    {
        public Order Order { get; set; }
        public int InvoiceCount { get; set; }
        public List<MapperInvoice_PaymentType> PaymentList { get; set; }

        public OrderAndPayment()
        {
            PaymentList = new List<MapperInvoice_PaymentType>();
        }
    }
}
