/*
 * Prints a sale receipt for card purchases (certificates, gift cards and membership reloads) on a
 * single page. Print takes the layout from the printer's format as a SalesReceipt, stores the
 * order, the reprint flag and the staff name looked up from the order's AddedBy, and then starts
 * the document. CreateReceipt draws from those fields. CreateCardOrderReceipt places the header,
 * item lines, payment block and footer in that order, and format flags decide which sections
 * appear.
 */
using PeripheralService.Models;
using PeripheralService.ReceiptPrinting.Formats;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;

using MapperCardInvoice_PaymentType = PeripheralService.Models.MapperCardInvoice_PaymentType;

namespace PeripheralService.ReceiptPrinting
{
    internal class CardOrderReceiptBuilder : ReceiptBuilder
    {
        private bool Reprint;
        private SalesReceipt ReceiptFormat;
        private CardInvoice Order;
        private string StaffName;

        internal CardOrderReceiptBuilder(Printer printer) : base(printer)
        {

        }

        internal void Print(CardInvoice order, bool reprint)
        {
            // Every section of the layout reads ReceiptFormat, so the printer's format has to be a
            // SalesReceipt for drawing to proceed.
            ReceiptFormat = PRINTER.Format as SalesReceipt;
            Order = order;
            Reprint = reprint;
            StaffName = StoreData.GetStaffName(order.AddedBy);

            MainForm.Log.Debug(string.Format(
                "Printing card order with {0} items",
                Order.DetailsList.Count)
            );

            DOCUMENT.Print();
        }

        #region Implementations
        protected override void CreateReceipt(object sender, PrintPageEventArgs e)
        {
            Graphics = e.Graphics;

            CreateCardOrderReceipt();
            e.HasMorePages = false;
        }
        #endregion

        #region Helpers
        private void CreateCardOrderReceipt()
        {
            ResetY();
            //Header
            if (ReceiptFormat.ShowHeader)
            {
                // The title comes from the first detail only, so a mixed order is titled by its
                // first card. "Sample Bistro" remains when that type matches none of the three
                // cases.
                string cardName = "Sample Bistro";
                switch (Order.DetailsList.First().CardType)
                {
                    case CardTypes.Certificate: cardName = "Certificate"; break;
                    case CardTypes.GiftCard: cardName = "Gift Card"; break;
                    case CardTypes.Membership: cardName = "Membership"; break;
                }

                // The card title goes in the orderNum slot, so it prints only when ShowOrderNumber
                // is set.
                CreateReceiptHeader(
                    cardName,
                    Order.InvoiceTime,
                    Order.Terminal,
                    StaffName,
                    Order.IsVoid,
                    Order.VoidReason
                );
            }

            //Order
            if (ReceiptFormat.ShowOrder)
            {
                foreach (var detail in Order.DetailsList)
                {
                    CreateInvoiceDetails(detail);

                    // The thin divider goes between items but not after the last one: three items
                    // give two dividers, then the solid line closes the section.
                    if (ReceiptFormat.DividedLine && Order.DetailsList.Last() != detail)
                    {
                        PrintSolidLine(1);
                    }
                }

                PrintSolidLine();
            }

            //Payment Information
            if (ReceiptFormat.ShowPaymentInfo)
            {
                // Each row splits the width 0.65/0.35, with the amount offset by 0.65, so labels
                // and amounts right-align in separate columns.
                PrintText("Subtotal", ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                PrintText(FormatPrice(Order.SubtotalAmt, showCurrencySymbol: true), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                PrintVerticalSpacing(0);

                PrintText("Total", ReceiptFormat.TotalAmtSize, Alignment.Right, FontStyle.Bold, 0.65);
                PrintText(FormatPrice(Order.TotalAmt, showCurrencySymbol: true), ReceiptFormat.TotalAmtSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);

                PrintSolidLine();

                // A void order replaces the whole payment breakdown with a single "Void" line,
                // shown only under ShowPaymentType. The change line, the signature block and the
                // balances are skipped as well.
                if (Order.IsVoid)
                {
                    if (ReceiptFormat.ShowPaymentType)
                    {
                        PrintTextLine("Void", ReceiptFormat.PaymentTypeSize, Alignment.Center, FontStyle.Bold);
                    }
                }
                else
                {
                    if (ReceiptFormat.ShowPaymentStatus)
                    {
                        foreach (MapperCardInvoice_PaymentType payment in Order.PaymentList)
                        {
                            PrintText(payment.GetPaymentTypeName(), ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.65);
                            PrintText(FormatPrice(payment.Amt, showCurrencySymbol: true), ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.35, 0.65);
                            PrintVerticalSpacing(0);
                        }

                        // Total Paid appears only for split payments. With a single payment, that
                        // payment's own row already shows the amount.
                        if (Order.PaymentList.Count > 1)
                        {
                            PrintText("Total Paid", ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.65);
                            PrintText(FormatPrice(Order.PaidAmt, showCurrencySymbol: true), ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);
                            PrintVerticalSpacing(0);
                        }

                        PrintText("Change", ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.65);
                        PrintText(FormatPrice(Order.ChangeAmt, showCurrencySymbol: true), ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);
                        PrintVerticalSpacing(0);
                    }

                    if (ReceiptFormat.ShowPaymentType)
                    {
                        PrintTextLine("Paid" + Order.GetPaymentName(), ReceiptFormat.PaymentTypeSize, Alignment.Center, FontStyle.Bold);
                    }

                    // The signature block needs both the store-wide printer setting and a first
                    // detail that is a gift card.
                    if (StoreData.PrinterSetting.ReqGiftCardSignature && Order.DetailsList.First().CardType == CardTypes.GiftCard)
                    {
                        PrintVerticalSpacing(50);
                        PrintTextLine("I AGREE TO PAY THE ABOVE TOTAL AMOUNT", 9, Alignment.Center);
                        PrintVerticalSpacing(60);

                        PrintSolidLine();

                        PrintTextLine("Signature", 9, Alignment.Center);
                        PrintVerticalSpacing(6);
                    }

                    // Card balances print on an original print but not on a reprint.
                    if (!Reprint)
                    {
                        foreach (CardInvoiceDetails detail in Order.DetailsList)
                        {
                            // Certificates are left out here because only membership and gift card
                            // details carry a balance line.
                            if (detail.CardType == CardTypes.Membership || detail.CardType == CardTypes.GiftCard)
                            {
                                PrintText(string.Format(
                                    "{0} Balance - {1}", (detail.CardType == CardTypes.Membership)? "Member" : "Gift card",
                                    detail.Last4()),
                                    ReceiptFormat.TotalAmtSize,
                                    Alignment.Right,
                                    0.65
                                );

                                // The printed balance is the stored CardBalance plus this detail's
                                // Amt: 20.00 stored plus a 50.00 load prints 70.00.
                                PrintText(FormatPrice(detail.CardBalance + detail.Amt, showCurrencySymbol: true), ReceiptFormat.TotalAmtSize, Alignment.Right, 0.35, 0.65);
                                PrintVerticalSpacing(0);
                            }
                        }
                    }
                    
                    PrintSolidLine();
                }
            }

            //Footer
            CreateReceiptFooter();
        }

        /// <summary>
        /// Every parameter is optional. The header prints, in order: top spacing, logo, title,
        /// store address, header text, a void banner, then a row with time, terminal and staff,
        /// closed by a solid line.
        /// </summary>
        private void CreateReceiptHeader(string orderNum = "", System.DateTime? orderTime = null, string terminal = "", string staffName = "", bool isVoid = false, string voidReason = null)
        {
            PrintVerticalSpacing(ReceiptFormat.HeaderSpace);

            if (ReceiptFormat.ShowLogo && StoreData.HasLogo)
            {
                PrintImageLine(StoreData.Logo, 0.5, Alignment.Center, 400);
            }

            if (ReceiptFormat.ShowOrderNumber)
            {
                PrintTextLine(orderNum, ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Bold);
            }

            // The store block needs both an Order and its Branch; without either, the address
            // lines are left out.
            if (ReceiptFormat.ShowStoreInfo && Order != null && Order.Branch != null)
            {
                PrintTextLine(Order.Branch.Name, ReceiptFormat.StoreInfoSize, Alignment.Center);
                PrintTextLine(Order.Branch.Street, ReceiptFormat.StoreInfoSize, Alignment.Center);
                PrintTextLine(Order.Branch.City + " " + Order.Branch.State + " " + Order.Branch.Zip, ReceiptFormat.StoreInfoSize, Alignment.Center);
                PrintTextLine(Order.Branch.GetFormattedPhone(), ReceiptFormat.StoreInfoSize, Alignment.Center);
            }

            PrintTextLine(ReceiptFormat.HeaderText, 10, Alignment.Center);

            if (isVoid)
            {
                PrintVerticalSpacing(10);
                PrintTextLine("———Void Order———", 10, Alignment.Center, FontStyle.Bold);
                // The reason is appended as given, so a null voidReason leaves only the "Void
                // Reason: " label.
                PrintTextLine("Void Reason: " + voidReason, 10, FontStyle.Bold);
            }
            
            PrintVerticalSpacing(30);

            // Time, terminal and staff share one row with no spacing call between them. Time fills
            // the left 0.4, the terminal is centred in 0.3 from 0.4, and the staff name is
            // right-aligned in 0.3 from 0.7.
            if (ReceiptFormat.ShowOrderTime && orderTime.HasValue)
            {
                PrintText(orderTime.Value.ToString("MM-dd-yy h:mm tt"), ReceiptFormat.OrderTimeSize, 0.4);
            }

            if (ReceiptFormat.ShowCashierInfo)
            {
                // An empty terminal or staff name leaves its slot blank instead of printing a bare
                // label.
                if (!string.IsNullOrEmpty(terminal))
                {
                    PrintText("T: " + terminal, ReceiptFormat.CashierInfoSize, Alignment.Center, 0.3, 0.4);
                }

                if (!string.IsNullOrEmpty(staffName))
                {
                    PrintText(staffName, ReceiptFormat.CashierInfoSize, Alignment.Right, 0.3, 0.7);
                }
            }

            PrintSolidLine();
        }

        private void CreateInvoiceDetails(CardInvoiceDetails tempDetails)
        {
            var cardName = new StringBuilder();

            // A quantity of 1 prints blank unless ShowOneQty is set; a quantity of 2 always prints
            // "2".
            PrintText(tempDetails.Qty == 1 && !ReceiptFormat.ShowOneQty ? "" : tempDetails.Qty.ToString(), ReceiptFormat.OrderItemSize, 0.1);

            // A certificate shows its full CardNum, and a membership shows fixed text. Any other
            // type gets "Gift Card - XX" plus at most the last four characters, so "6011223344"
            // prints "Gift Card - XX3344".
            if (tempDetails.CardType == CardTypes.Certificate)
            {
                cardName.Append(tempDetails.CardNum);
            }
            else if (tempDetails.CardType == CardTypes.Membership)
            {
                cardName.Append("Membership Reload");
            }
            else
            {
                cardName.Append("Gift Card - XX");
                cardName.Append(tempDetails.CardNum.Substring(System.Math.Max(0, tempDetails.CardNum.Length - 4)));
            }

            // The name column starts at 0.1, after the quantity column, and the amount starts at
            // 0.7. Their widths of 0.6 and 0.3 fill the remaining line.
            PrintText(cardName.ToString(), ReceiptFormat.OrderItemSize, FontStyle.Bold, 0.6, 0.1);

            PrintText(FormatPrice(tempDetails.Amt, showCurrencySymbol: true), ReceiptFormat.OrderItemSize, Alignment.Right, 0.3, 0.7);

            PrintVerticalSpacing(0);
        }

        /// <summary>
        /// The footer text is always printed, followed by the configured trailing space, whatever
        /// the other format flags are.
        /// </summary>
        private void CreateReceiptFooter()
        {
            PrintTextLine(ReceiptFormat.FooterText, ReceiptFormat.FooterTextSize, Alignment.Center);

            PrintVerticalSpacing(ReceiptFormat.FooterSpace);
        }
        #endregion
    }
}
