/*
 * Prints item labels, one page per label, for a whole order or for a single changed order line.
 * Each Print overload stores the order, the current line, the label format and a running label
 * count and total in fields, then calls DOCUMENT.Print once per label. CreateReceipt, which draws
 * a page, reads those fields, so they must hold the current line and counter before each
 * DOCUMENT.Print call. The drawing lays out an optional header, the item name with variants in
 * each printer language, a modifier and request line, an order-type note and the item comment.
 */
using PeripheralService.Messaging;
using PeripheralService.Models;
using PeripheralService.ReceiptPrinting.Formats;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;

namespace PeripheralService.ReceiptPrinting
{
    class LabelReceiptBuilder : ReceiptBuilder
    {
        LabelReceipt ReceiptFormat;
        Details OrderDetail;
        Order Order;
        /// <summary>
        /// LabelCount and LabelTotal feed the header's "count/total" text, so LabelCount is
        /// incremented before each page is printed.
        /// </summary>
        int LabelCount;
        int LabelTotal;

        internal LabelReceiptBuilder(Printer printer) : base(printer) { }

        /// <summary>
        /// LabelTotal sums Qty over every line, including lines whose menu item is not found and so
        /// print nothing; lines of Qty 2 and 1 give labels "1/3", "2/3" and "3/3".
        /// </summary>
        internal void Print(ICollection<Details> detailsList, Order order)
        {
            Order = order;
            ReceiptFormat = PRINTER.Format as LabelReceipt;
            LabelCount = 0;
            LabelTotal = detailsList.Sum(x => x.Qty);

            foreach (var item in detailsList)
            {
                OrderDetail = item;

                if (StoreData.DoesMenuItemExist(OrderDetail.MenuItemID))
                {
                    for (int i = 0; i < item.Qty; i++)
                    {
                        LabelCount++;
                        MainForm.Log.Debug(String.Format("Printing label for {0}", OrderDetail.MenuItemID));
                        DOCUMENT.Print();
                    }
                }
            }
        }

        /// <summary>
        /// Prints only the quantity increase: new Qty 3 against old Qty 1 gives two labels numbered
        /// "1/2" and "2/2"; a decrease is clamped to zero labels.
        /// </summary>
        internal void Print(Details newDetail, Details oldDetail, Order order)
        {
            Order = order;
            ReceiptFormat = PRINTER.Format as LabelReceipt;
            OrderDetail = newDetail;
            LabelCount = 0;
            LabelTotal = newDetail.Qty - oldDetail.Qty;
            LabelTotal = LabelTotal < 0 ? 0 : LabelTotal;

            // With no added units, one label is still printed when the variant or modifiers
            // changed, so the edited item gets a fresh label.
            if (LabelTotal == 0)
            {
                // Compares only the first variant of each line; a new line with no variants while
                // the old one had some counts as a change.
                if (oldDetail.VariantList.Count() > 0 && (newDetail.VariantList.Count() == 0 || oldDetail.VariantList.First().VariantID != newDetail.VariantList.First().VariantID))
                {
                    LabelTotal = 1;
                }

                // Old modifiers reduced to (ModifierItemID, Qty) pairs, so a modifier counts as
                // unchanged only if both its ID and quantity match.
                var mods = oldDetail.ModifierList.Select(x => new KeyValuePair<int, int>(x.ModifierItemID, x.Qty));

                // The first test catches a new modifier or a quantity change (old 5×1, new 5×2
                // matches nothing); the count test catches removals, where every new modifier
                // still matches an old one.
                if (newDetail.ModifierList.FirstOrDefault(x => !mods.Any(o => o.Key == x.ModifierItemID && o.Value == x.Qty)) != null ||
                    oldDetail.ModifierList.Count() != newDetail.ModifierList.Count())
                {
                    LabelTotal = 1;
                }
            }

            if (StoreData.DoesMenuItemExist(OrderDetail.MenuItemID))
            {
                for (int i = 0; i < LabelTotal; i++)
                {
                    LabelCount++;
                    MainForm.Log.Debug(String.Format("Printing modified label for {0}", OrderDetail.MenuItemID));
                    DOCUMENT.Print();
                }
            }
        }

        /// <summary>
        /// Same rules as the Details overload, but the old state comes from OldQty, OldVariantID
        /// and OldMod.
        /// </summary>
        internal void Print(Details newDetail, DetailChanges oldDetail, Order order)
        {
            Order = order;
            ReceiptFormat = PRINTER.Format as LabelReceipt;
            OrderDetail = newDetail;
            LabelCount = 0;
            LabelTotal = newDetail.Qty - oldDetail.OldQty;
            LabelTotal = LabelTotal < 0 ? 0 : LabelTotal;

            if (LabelTotal == 0)
            {
                // Only a non-null OldVariantID that differs from NewVariantID counts as a variant
                // change; newDetail's variants are not looked at here.
                if (oldDetail.OldVariantID != null && oldDetail.OldVariantID != oldDetail.NewVariantID)
                {
                    LabelTotal = 1;
                }

                var mods = oldDetail.OldMod.Select(x => new KeyValuePair<int, int>(x.ModifierItemID, x.Qty));

                if (newDetail.ModifierList.FirstOrDefault(x => !mods.Any(o => o.Key == x.ModifierItemID && o.Value == x.Qty)) != null ||
                    oldDetail.OldMod.Count() != newDetail.ModifierList.Count())
                {
                    LabelTotal = 1;
                }
            }

            if (StoreData.DoesMenuItemExist(OrderDetail.MenuItemID))
            {
                for (int i = 0; i < LabelTotal; i++)
                {
                    LabelCount++;
                    MainForm.Log.Debug(String.Format("Printing modified label for {0}", OrderDetail.MenuItemID));
                    DOCUMENT.Print();
                }
            }
        }

        protected override void CreateReceipt(object sender, PrintPageEventArgs e)
        {
            // Keeps the page's Graphics so the base drawing helpers render onto it.
            Graphics = e.Graphics;

            CreateOrderLabelReceipt();

            // Indicate that this is the last page to print
            e.HasMorePages = false;
        }

        private void CreateOrderLabelReceipt()
        {
            StringBuilder sbItem = new StringBuilder();

            ResetY();
            // Resets the drawing position to the top, then leaves a 10-point margin before the
            // content.
            PrintVerticalSpacing(10f);

            if (ReceiptFormat.ShowHeader)
            {
                CreateLabelHeaderGrid(LabelCount.ToString() + "/" + LabelTotal.ToString());
            }

            foreach (var lang in PRINTER.GetPrinterLanguages())
            {
                sbItem.Clear();
                sbItem.Append(StoreData.GetMenuItemName(OrderDetail.MenuItemID, lang, ReceiptFormat.ItemAbbreviate));

                foreach (VariantDetails v in OrderDetail.VariantList)
                {
                    sbItem.Append(" (" + v.GetName(lang, ReceiptFormat.ItemAbbreviate) + ")");
                }

                // The price appears only beside the first printer language; it is the unit price
                // SubtotalAmt / Qty, so a subtotal of 9.00 with Qty 3 shows 3.00.
                if (ReceiptFormat.ShowPrice && lang == PRINTER.GetPrinterLanguages().First())
                {
                    // Name takes the left 70% of the width and the price is right-aligned in the
                    // remaining 30% starting at 0.7.
                    PrintText(sbItem.ToString(), 9f, 0.7, 0, Language.None);
                    PrintText(FormatPrice(OrderDetail.SubtotalAmt / OrderDetail.Qty, true), 10f, Alignment.Right, FontStyle.Bold, 0.3, 0.7, Language.None);
                    PrintVerticalSpacing(0f);
                }
                else
                {
                    PrintTextLine(sbItem.ToString(), 10f, FontStyle.Bold, 1, 0, Language.None);
                }
            }

            sbItem.Clear();

            foreach (ModifierDetails m in OrderDetail.ModifierList)
            {
                // Puts a comma before every modifier except the first one in the list.
                if (m != OrderDetail.ModifierList.First())
                {
                    sbItem.Append(", ");
                }

                foreach (var lang in PRINTER.GetPrinterLanguages())
                {

                    // The quantity prefix is repeated for each language, so a Qty 2 modifier
                    // printed in two languages reads "2*A 2*B ".
                    if (m.Qty > 1)
                    {
                        sbItem.Append(m.Qty.ToString() + "*");
                    }

                    sbItem.Append(m.GetName(lang, ReceiptFormat.ModifierAbbreviate));
                    sbItem.Append(" ");
                }

                foreach (SpecialRequestModifier nsr in m.SpecialRequestList)
                {
                    sbItem.Append("- ");

                    foreach (Language lang in PRINTER.GetPrinterLanguages())
                    {
                        sbItem.Append(nsr.GetName(lang));
                        sbItem.Append(" ");
                    }
                }
            }

            // Line-level special requests join the same text after the modifiers, each named in
            // every printer language.
            foreach (SpecialRequestDetails nsr in OrderDetail.SpecialRequestList)
            {
                foreach (Language lang in PRINTER.GetPrinterLanguages())
                {
                    sbItem.Append(nsr.GetName(lang));
                    sbItem.Append(" ");
                }
            }

            // Modifiers and requests all print as one 8-point text.
            PrintTextLine(sbItem.ToString(), 8f, 1, 0, Language.None);

            // Marks lines whose order type differs from the order's, naming the type in the
            // printer languages.
            if (OrderDetail.IsNotOriginalOrderType)
            {
                PrintTextLine("※ " + OrderDetail.GetOrderTypeByName(PRINTER.GetPrinterLanguages()), 8f, 0.9, 0.1, Language.None);
            }

            if (ReceiptFormat.ShowItemNotes && !String.IsNullOrWhiteSpace(OrderDetail.Comment))
            {
                PrintTextLine(String.Format("ꜝꜝ {0}", OrderDetail.Comment), 8f, 1, 0, Language.None);
            }
        }

        private void CreateLabelHeaderGrid(string count)
        {
            // With a logo, 24 units on the right are reserved so the right-aligned count stops
            // before it; a PageWidth of 240 gives 0.9.
            double headerWidth = StoreData.HasLogo && ReceiptFormat.ShowLogo ? 1 - (24f / PageWidth) : 1;
            // Customer info needs both a name and a phone; either one alone is treated as none.
            bool hasCustomerInfo = !String.IsNullOrWhiteSpace(Order.CustomerName) && !String.IsNullOrWhiteSpace(Order.CustomerPhone);

            StringBuilder sbOrderNum = new StringBuilder();

            // Falls back to the sequence number when OrderNum is null or empty.
            sbOrderNum.Append("#" + (String.IsNullOrEmpty(Order.OrderNum) ? Order.SeqNum.ToString() : Order.OrderNum));

            if (ReceiptFormat.ShowOrderType)
            {
                sbOrderNum.Append(" (");

                foreach (Language lang in PRINTER.GetPrinterLanguages())
                {
                    sbOrderNum.Append(Order.GetOrderTypeByName(lang) + " ");
                }

                if (!String.IsNullOrEmpty(Order.TableName))
                {
                    sbOrderNum.Append(Order.TableName);
                }

                sbOrderNum.Append(")");
            }

            // The time goes on the header line only when the second line will be taken by customer
            // info.
            if (ReceiptFormat.ShowOrderTime && hasCustomerInfo && ReceiptFormat.CustomerInfo)
                sbOrderNum.Append("  " + Order.CheckInTime.ToString("hh:mm tt"));

            PrintText(sbOrderNum.ToString(), 8f, FontStyle.Bold, 1, 0, PRINTER.HasChinese() ? Language.TraditionalChinese : Language.English);

            if (ReceiptFormat.ShowNumberOfOrder)
            {
                PrintText(count, 8f, Alignment.Right, headerWidth, 0, Language.None);
            }

            PrintVerticalSpacing(0);

            // Second line: customer name and phone when shown; otherwise the time when
            // ShowOrderTime is set; with ShowOrderTime off and no customer info, nothing is
            // printed.
            if (!ReceiptFormat.ShowOrderTime || (hasCustomerInfo && ReceiptFormat.CustomerInfo))
            {
                if (hasCustomerInfo && ReceiptFormat.CustomerInfo)
                {
                    // Only the first space-separated word of the customer name is printed.
                    PrintTextLine(String.Format("{0} ({1})", Order.CustomerName.Split(' ').First(), Order.CustomerPhone), 8f, 1, 0, Language.None);
                }
            }
            else
            {
                PrintTextLine(Order.CheckInTime.ToString("hh:mm tt"), 8f, 1, 0, Language.None);
            }

            if (ReceiptFormat.ShowLogo)
            {
                PrintLogoForLabel(Alignment.Right);
            }

            if (ReceiptFormat.DividedLine)
            {
                PrintSolidLine(2f, 2f);
            }
        }
    }
}
