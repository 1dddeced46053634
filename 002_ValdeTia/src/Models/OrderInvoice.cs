/*
 * Pairs an order with its invoices; Invoices starts as an empty list when constructed.
 */
using System.Collections.Generic;

namespace ValdeTia.Models
{
    public class OrderInvoice
    {
        public virtual Order Order { get; set; }

        public virtual ICollection<Invoice> Invoices { get; set; }

        public OrderInvoice()
        {
            Invoices = new List<Invoice>();
        }
    }
}
