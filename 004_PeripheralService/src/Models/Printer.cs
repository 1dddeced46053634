/*
 * Describes a configured printer, the languages and order types mapped to it, and the receipt it
 * prints. DataController fills VirtualReceipt and Format after data is posted. The methods here
 * decide which orders or lines the printer accepts and which kind of receipt it produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PeripheralService.ReceiptPrinting.Formats;

namespace PeripheralService.Models
{
    public class Printer
    {

        public Printer()
        {
            this.Languages = new List<MapperPrinter_Language>();
            this.OrderTypes = new List<MapperPrinter_OrderType>();
        }

        public string ID { get; set; }
        public string BranchID { get; set; }
        public string Name { get; set; }
        public string VirtualReceiptID { get; set; }
        public int Copies { get; set; }
        public bool SelfOrderPrinter { get; set; }

        public virtual VirtualReceipt VirtualReceipt { get; set; }
        public ReceiptFormat Format { get; set; }
        public virtual ICollection<MapperPrinter_Language> Languages { get; set; }
        public virtual ICollection<MapperPrinter_OrderType> OrderTypes { get; set; }

        public ICollection<Language> GetPrinterLanguages()
        {
            // Returns the languages in OrderIndex order, so labels built per language print in the
            // configured sequence.
            return this.Languages.OrderBy(x => x.OrderIndex).Select(x => x.LanguageID).ToList();
        }

        public bool HasChinese()
        {
            return Languages.FirstOrDefault(x => x.LanguageID == Language.Chinese) != null;
        }
        public bool SupportsOrder(Order order)
        {
            // Collects the types of lines flagged as not using the order's original type, then
            // adds the order's own type. For example, a Stay order with one Togo line is accepted
            // by a printer mapped only to Togo.
            List<OrderType> orderTypes = order.DetailsList.Where(x => x.IsNotOriginalOrderType == true).Select(x => x.OrderTypeID).ToList();
            orderTypes.Add(order.OrderTypeID);

            return OrderTypes.FirstOrDefault(x => orderTypes.Contains(x.OrderTypeID)) != null;
        }

        public bool SupportsOrder(Invoice invoice)
        {
            List<OrderType> orderTypes = invoice.DetailsList.Where(x => x.IsNotOriginalOrderType == true).Select(x => x.OrderTypeID).ToList();
            orderTypes.Add(invoice.OrderTypeID);

            return OrderTypes.FirstOrDefault(x => orderTypes.Contains(x.OrderTypeID)) != null;
        }

        public bool SupportsOrder(ICollection<Details> detailsList)
        {
            // Unlike the order overloads, only line types count here, so an empty collection is
            // never supported.
            var detailsTypes = detailsList.Select((x) => x.OrderTypeID).Distinct();
            return OrderTypes.FirstOrDefault((x) => detailsTypes.Contains(x.OrderTypeID)) != null;
        }

        public bool SupportsOrder(Details detail)
        {
            return OrderTypes.Any((x) => x.OrderTypeID == detail.OrderTypeID);
        }

        /// <summary>
        /// Checks the virtual receipt's IDs in a fixed order, so a receipt holding both a label ID
        /// and a kitchen ID counts as Label. With no virtual receipt, or none of these IDs set, the
        /// result is Sale.
        /// </summary>
        public PrinterType GetReceiptType()
        {
            var virtualReceipt = this.VirtualReceipt;
            if (virtualReceipt != null)
            {
                if (!string.IsNullOrEmpty(virtualReceipt.LabelFormatID)) return PrinterType.Label;
                if (!string.IsNullOrEmpty(virtualReceipt.KitchenReceiptID)) return PrinterType.Kitchen;
                if (!string.IsNullOrEmpty(virtualReceipt.CloseOutReportID)) return PrinterType.Report;
                if (!string.IsNullOrEmpty(virtualReceipt.PackerReceiptID)) return PrinterType.Packer;
            }
            return PrinterType.Sale;
        }
    }
}
