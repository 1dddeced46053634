/*
 * Carries the filters and paging for a daily summary query; every filter except OrderStatus is
 * nullable, and GetInvoiceStatus turns OrderStatus into the invoice status code.
 */
using System;

namespace ValdeTia.Models
{
    public class PosDailySummaryPara
    {
        public int? StaffID { get; set; }
        public string Terminal { get; set; }

        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public int? OrderType { get; set; }
        public int OrderStatus { get; set; }
        public int? PaymentType { get; set; }
        public DateTime? Date { get; set; }

        public int Page { get; set; }
        public int Limit { get; set; }

        //InvoiceStatus 0 查看全部(已申请，未完成，已完成,未限定), 2 已完成(已申请，已完成) 1 已申请(已申请，未完成), 3 未完成(未完成，已完成)
        public int GetInvoiceStatus()
        {
            // OrderStatus 1, 2 and 3 map to 3, 1 and 2; any other value, including the default 0,
            // gives 0.
            switch (OrderStatus)
            {
                case 1:
                    return 3;
                case 2:
                    return 1;
                case 3:
                    return 2;
                default:
                    return 0;
            }
        }
    }
}
