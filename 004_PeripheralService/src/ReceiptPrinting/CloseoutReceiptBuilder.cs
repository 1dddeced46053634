/*
 * Draws a close-out report onto a printer page or onto an off-screen bitmap that is returned as
 * base64 PNG text. The report covers one period's sales, payments, prepaid sales, category sales,
 * order types and exceptions. Both entry points, Print and GenerateCloseoutImageBase64, store the
 * report settings and the CloseOut data in instance fields, point Graphics at a drawing surface,
 * and then run the shared CreateCloseoutReceipt. CreateCloseoutReceipt walks the setting flags
 * section by section and draws through the base class's text, line and spacing helpers. Because
 * settings, data and surface are shared fields, they must be set in that order, and each render
 * must finish before another starts on the same builder.
 */
using PeripheralService.Models;
using PeripheralService.ReceiptPrinting.Formats;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace PeripheralService.ReceiptPrinting
{
    /// <summary>
    /// Inherits page setup and the drawing helpers from ReceiptBuilder. This class adds only the
    /// close-out layout and the choice between a printer page and a bitmap.
    /// </summary>
    class CloseoutReceiptBuilder : ReceiptBuilder
    {
        /// <summary>
        /// Off-screen canvas used only by GenerateCloseoutImageBase64; the printer path never
        /// touches it. That one call creates, draws on, crops and disposes it.
        /// </summary>
        private Bitmap CloseoutImage;
        /// <summary>
        /// Report settings that decide which sections appear. Print takes them from the printer's
        /// Format, and the image path takes them from the first stored close-out setting.
        /// CreateCloseoutReceipt reads them on almost every branch, so they must be set before
        /// drawing begins.
        /// </summary>
        private CloseoutReceipt ReceiptFormat { get; set; }
        /// <summary>
        /// The close-out data being rendered. Like ReceiptFormat it is an instance field, so two
        /// renders overlapping on one builder would overwrite each other's data partway through
        /// drawing.
        /// </summary>
        private CloseOut Closeout { get; set; }
        /// <summary>
        /// Only hands the printer to the base constructor. PRINTER and DOCUMENT, which Print reads,
        /// come from the base class.
        /// </summary>
        internal CloseoutReceiptBuilder(Printer printer) : base(printer) { }
        /// <summary>
        /// Printer entry point. The settings and data are stored before DOCUMENT.Print() because
        /// the page callback renders from these fields. Swapping the lines would render the
        /// previous call's values, or fail on null for a first call.
        /// </summary>
        internal void Print(CloseOut closeout)
        {
            // The as-cast yields null when the printer's Format is another receipt type. In that
            // case the first ReceiptFormat read inside CreateCloseoutReceipt fails with a
            // NullReferenceException.
            ReceiptFormat = PRINTER.Format as CloseoutReceipt;
            this.Closeout = closeout;
            // Starting the print job is what leads to the page callback overridden below,
            // CreateReceipt, which draws the report on that page's Graphics.
            DOCUMENT.Print();
        }
        /// <summary>
        /// Page callback. It points the shared Graphics at the printer page so every helper call
        /// draws there, renders the whole report, and then reports that no further page follows.
        /// </summary>
        protected override void CreateReceipt(object sender, PrintPageEventArgs e)
        {
            this.Graphics = e.Graphics;
            CreateCloseoutReceipt();
            // The report is always sent as a single page. Nothing in this method or in
            // CreateCloseoutReceipt asks for a second one, however long the content runs.
            e.HasMorePages = false;
        }
        #region Create Individual Receipt
        /// <summary>
        /// Draws the whole report top to bottom on whatever Graphics is current. Most sections are
        /// gated twice: by a setting flag, and by whether the data has anything above zero to show.
        /// When a section fails either test, its heading is dropped along with its rows. The order
        /// is fixed: header, sales summary, payments, prepaid, category sales, order types, other
        /// details, then review lines.
        /// </summary>
        private void CreateCloseoutReceipt()
        {
            // Restarts the vertical position so a second render on the same builder does not begin
            // below the previous one's last line. The image path later uses the final position as
            // the drawn height.
            ResetY();
            if (ReceiptFormat.ShowHeader == true)
            {
                // Both time lines use a 12-hour clock with an AM/PM marker. The print time comes
                // from the local clock at the moment of drawing, not from the CloseOut data.
                if (ReceiptFormat.ShowTimeOfActions == true)
                {
                    PrintTextLine($"From: {Closeout.From.ToString("MM-dd-yyyy hh:mm tt")} to {Closeout.To.ToString("MM-dd-yyyy hh:mm tt")}");
                    PrintTextLine($"Print Time: {DateTime.Now.ToString("MM-dd-yyyy hh:mm tt")}");
                }

                // The branch name always prints inside the header. The address and phone lines
                // each depend on their own flag.
                PrintTextLine($"Branch: {Closeout.BranchName}");
                if (ReceiptFormat.BranchAddress)
                {
                    PrintTextLine($"Address: {Closeout.BranchAddress}");
                }

                if (ReceiptFormat.BranchPhone)
                {
                    PrintTextLine($"Phone: {Closeout.BranchPhone}");
                }

                // A null or empty Terminal is printed as All instead of being left blank.
                PrintTextLine($"Terminal: {(string.IsNullOrEmpty(Closeout.Terminal) ? "All" : Closeout.Terminal)}");
                // The staff line is dropped when Staff is null or empty, but Printed By always
                // prints, even with an empty value.
                if (!string.IsNullOrEmpty(Closeout.Staff))
                {
                    PrintTextLine($"Staff: {Closeout.Staff}");
                }

                PrintTextLine($"Printed By: {Closeout.CloseOutBy}");
            }
            // Sales summary block. Its inner test needs Total or GrossSales above zero. A period
            // with neither skips the heading, and also skips the order-type breakdown nested
            // inside this block.
            if (ReceiptFormat.CloseOutSummary == true)
            {
                if (Closeout.CloseOutSummary.Total > 0 || Closeout.CloseOutSummary.GrossSales > 0)
                {
                    // The 32 gap comes before every section heading in this file. Ordinary rows
                    // elsewhere end with the argument-less PrintVerticalSpacing call instead.
                    PrintVerticalSpacing(32);
                    PrintTextLine($"Close Out Report", 14, Alignment.Center, FontStyle.Bold);

                    // The gross, discount and returns rows appear only when gross and net differ;
                    // when they are equal the block starts at Net Sales. Example: GrossSales
                    // 500.00 with NetSales 480.00 prints Gross Sales 500.00. Discount or Returns
                    // then print only if their own value is above zero.
                    if (Closeout.CloseOutSummary.GrossSales != Closeout.CloseOutSummary.NetSales)
                    {
                        // Each row is a label call and a value call, closed by one
                        // PrintVerticalSpacing. The value call repeats the label's size and style
                        // and passes the .35 and .65 arguments that every row in this block
                        // shares.
                        PrintText($"Gross Sales", 10, FontStyle.Bold, .65);
                        PrintText(FormatPrice(Closeout.CloseOutSummary.GrossSales), 10, Alignment.Right, FontStyle.Bold, .35, .65);
                        PrintVerticalSpacing();
                        if (Closeout.CloseOutSummary.Discount > 0)
                        {
                            // Discount, Returns, Refund and Payout values are wrapped in
                            // parentheses, the marking this report uses for amounts taken off.
                            PrintText($"Discount", 8, .65);
                            PrintText($"({FormatPrice(Closeout.CloseOutSummary.Discount)})", 8, Alignment.Right, .35, .65);
                            PrintVerticalSpacing();
                        }

                        if (Closeout.CloseOutSummary.Return > 0)
                        {
                            PrintText($"Returns", 8, .65);
                            PrintText($"({FormatPrice(Closeout.CloseOutSummary.Return)})", 8, Alignment.Right, .35, .65);
                        }

                        // This dashed line divides the gross-side rows from Net Sales. It is drawn
                        // only inside the branch where gross differs from net.
                        PrintDashedLine(2, 2);
                    }

                    // Net Sales, Tax and Tips share the NetSales > 0 test. Tax and Tips therefore
                    // print even when they are zero, as long as net sales exist, and all three
                    // rows vanish together when NetSales is zero or below.
                    if (Closeout.CloseOutSummary.NetSales > 0)
                    {
                        PrintText($"Net Sales", 10, FontStyle.Bold, .65);
                        PrintText($"{FormatPrice(Closeout.CloseOutSummary.NetSales)}", 10, Alignment.Right, FontStyle.Bold, .35, .65);
                        PrintVerticalSpacing();
                    }

                    if (Closeout.CloseOutSummary.NetSales > 0)
                    {
                        PrintText($"Tax", 8, .65);
                        PrintText($"{FormatPrice(Closeout.CloseOutSummary.Tax)}", 8, Alignment.Right, .35, .65);
                        PrintVerticalSpacing();
                    }

                    if (Closeout.CloseOutSummary.NetSales > 0)
                    {
                        PrintText($"Tips", 8, .65);
                        PrintText($"{FormatPrice(Closeout.CloseOutSummary.Tips)}", 8, Alignment.Right, .35, .65);
                        PrintVerticalSpacing();
                    }

                    // Delivery Fee has its own test, so it can appear even when NetSales is zero.
                    if (Closeout.CloseOutSummary.DeliveryFee > 0)
                    {
                        PrintText($"Delivery Fee", 8, .65);
                        PrintText($"{FormatPrice(Closeout.CloseOutSummary.DeliveryFee)}", 8, Alignment.Right, .35, .65);
                        PrintVerticalSpacing();
                    }

                    // The Total row and the dashed line above it need TotalSales above zero.
                    if (Closeout.CloseOutSummary.TotalSales > 0)
                    {
                        PrintDashedLine(2, 2);
                        PrintText($"Total", 10, FontStyle.Bold, .65);
                        PrintText(FormatPrice(Closeout.CloseOutSummary.TotalSales), 10, Alignment.Right, FontStyle.Bold, .35, .65);
                        PrintVerticalSpacing();
                    }

                    // After Total come gift card, certificate and membership reload sales, then
                    // Refund and Payout in parentheses. Each of these rows prints only when its
                    // own amount is above zero.
                    if (Closeout.CloseOutSummary.GiftCardSales > 0)
                    {
                        PrintText($"Gift card sale", 8, .65);
                        PrintText($"{FormatPrice(Closeout.CloseOutSummary.GiftCardSales)}", 8, Alignment.Right, .35, .65);
                        PrintVerticalSpacing();
                    }

                    if (Closeout.CloseOutSummary.CertificateSales > 0)
                    {
                        PrintText($"Certificate sale", 8, .65);
                        PrintText($"{FormatPrice(Closeout.CloseOutSummary.CertificateSales)}", 8, Alignment.Right, .35, .65);
                        PrintVerticalSpacing();
                    }

                    if (Closeout.CloseOutSummary.MembershipSales > 0)
                    {
                        PrintText($"Membership reload", 8, .65);
                        PrintText($"{FormatPrice(Closeout.CloseOutSummary.MembershipSales)}", 8, Alignment.Right, .35, .65);
                        PrintVerticalSpacing();
                    }
                    if (Closeout.CloseOutSummary.Refund > 0)
                    {
                        PrintText($"Refund", 8, .65);
                        PrintText($"({FormatPrice(Closeout.CloseOutSummary.Refund)})", 8, Alignment.Right, .35, .65);
                        PrintVerticalSpacing();
                    }

                    if (Closeout.CloseOutSummary.Payout > 0)
                    {
                        PrintText($"Payout", 8, .65);
                        PrintText($"({FormatPrice(Closeout.CloseOutSummary.Payout)})", 8, Alignment.Right, .35, .65);
                    }

                    // Grand Total prints only when Total differs from TotalSales. Example:
                    // TotalSales 1,000.00 with Total 1,000.00 prints nothing here. With Total
                    // 1,050.00, a dashed line and Grand Total 1,050.00 are added.
                    if(Closeout.CloseOutSummary.Total != Closeout.CloseOutSummary.TotalSales)
                    {
                        PrintDashedLine(2, 2);
                        PrintText($"Grand Total", 10, FontStyle.Bold, .65);
                        PrintText(FormatPrice(Closeout.CloseOutSummary.Total), 10, Alignment.Right, FontStyle.Bold, .35, .65);
                    }

                    // Order-type breakdown, still inside the sales summary gate, so it never
                    // prints when that gate fails. Its heading shows CloseOutSummary.TotalSales
                    // rather than OrderTypeSales.Total, so the figure at the top and the Total
                    // line at the bottom come from different sources.
                    if (ReceiptFormat.SalesBreakdown == true && Closeout.CloseOutSummary.OrderTypeSales.Count > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine($"Total {FormatPrice(Closeout.CloseOutSummary.TotalSales)}", 14, Alignment.Center, FontStyle.Bold);

                        // Column headings for Sub, Tax, Tip and Total. Each detail row and the
                        // footer row below repeat exactly these arguments, which lines the values
                        // up under their headings.
                        PrintText($"Sub", 8, Alignment.Right, .2);
                        PrintText($"Tax", 8, Alignment.Right, .2, .2);
                        PrintText($"Tip", 8, Alignment.Right, .2, .4);
                        PrintText($"Total", 8, Alignment.Right, 1);
                        PrintSolidLine(1, 2);

                        // Rows are sorted by Name with LINQ's stable ascending sort, so ties keep
                        // their source order. Sub, Tax and Tip go through FormatPrice with false,
                        // while the row Total goes through ToMoney. Changing money formatting
                        // therefore means touching both helpers.
                        foreach (var detail in Closeout.CloseOutSummary.OrderTypeSales.Details.OrderBy(x => x.Name))
                        {
                            PrintTextLine($"{detail.Name} ({detail.Count})", 8, FontStyle.Bold, 1);
                            PrintText($"{FormatPrice(detail.Subtotal, false)}", 8, Alignment.Right, .2);
                            PrintText($"{FormatPrice(detail.Tax, false)}", 8, Alignment.Right, .2, .2);
                            PrintText($"{FormatPrice(detail.Tips, false)}", 8, Alignment.Right, .2, .4);
                            PrintText($"{detail.Total.ToMoney()}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }

                        PrintSolidLine(1, 2);
                        // The footer repeats the column arguments with the OrderTypeSales totals.
                        // It has no Total cell; the Total line with its count follows separately.
                        PrintText($"{FormatPrice(Closeout.CloseOutSummary.OrderTypeSales.Subtotal, false)}", 8, Alignment.Right, .2);
                        PrintText($"{FormatPrice(Closeout.CloseOutSummary.OrderTypeSales.Tax, false)}", 8, Alignment.Right, .2, .2);
                        PrintText($"{FormatPrice(Closeout.CloseOutSummary.OrderTypeSales.Tips, false)}", 8, Alignment.Right, .2, .4);
                        PrintVerticalSpacing();
                        // This row is gated on the summary-level CloseOutSummary.DeliveryFee, but
                        // the value printed is OrderTypeSales.DeliveryFee.
                        if (Closeout.CloseOutSummary.DeliveryFee > 0)
                        {
                            PrintText($"Delivery Fee", 8, 1);
                            PrintText($"{FormatPrice(Closeout.CloseOutSummary.OrderTypeSales.DeliveryFee)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }

                        if(Closeout.CloseOutSummary.OrderTypeSales.Count > 0)
                        {
                            PrintText($"Total ({Closeout.CloseOutSummary.OrderTypeSales.Count})", 10, FontStyle.Bold, 1);
                            PrintText($"{FormatPrice(Closeout.CloseOutSummary.OrderTypeSales.Total)}", 10, Alignment.Right, FontStyle.Bold, 1);

                            // The Sale line needs the separate Sales flag on top of
                            // SalesBreakdown.
                            if(ReceiptFormat.Sales == true)
                            {
                                PrintDashedLine(2, 2);
                                // SalesAtBottom is printed as it stands, without FormatPrice
                                // formatting, and the label gives its derivation as Total minus
                                // Tip minus Delivery Fee.
                                PrintTextLine($"Sale: {Closeout.CloseOutSummary.SalesAtBottom} (Total - Tip - Delivery Fee)", 10, FontStyle.Bold, 1);
                            }
                        }
                    }
                }
            }
            // Payment summary. Its inner gate passes when any of these is above zero: the other,
            // custom or card payment counts, the online card details, or the remaining cash. Each
            // subsection then applies its own flag and data test. CashIn is not part of this gate,
            // so cash taken in with zero CashRemain and no other payments prints no payment
            // section.
            if (ReceiptFormat.PaymentSummary == true)
            {
                if (Closeout.OtherPaymentSummary.Count > 0 || Closeout.CustomPaymentSummary.Count > 0 || Closeout.CreditCardPaymentSummary.Count > 0 || Closeout.CreditCardPaymentSummary.OnlineDetails.Count() > 0 || Closeout.CashPaymentSummary.CashRemain > 0)
                {
                    PrintVerticalSpacing(32);
                    PrintTextLine($"Payment Summary", 14, Alignment.Center, FontStyle.Bold);
                    // The cash subsection needs the CashPayment flag and either CashRemain or
                    // CashIn above zero. Its heading shows the cash payment count.
                    if (ReceiptFormat.CashPayment == true)
                    {
                        if (Closeout.CashPaymentSummary.CashRemain > 0 || Closeout.CashPaymentSummary.CashIn > 0)
                        {
                            PrintVerticalSpacing(32);
                            PrintTextLine($"Cash ({Closeout.CashPaymentSummary.Count})", 14, Alignment.Center, FontStyle.Bold);

                            PrintText($"Total Cash In", 8, .65);
                            PrintText(FormatPrice(Closeout.CashPaymentSummary.CashIn), 8, Alignment.Right, .35, .65);
                            PrintVerticalSpacing();
                            // Cash Tip, the optional Delivery Fee and later Cash Pay Out are
                            // printed in parentheses, the same marking as the other subtracted
                            // amounts.
                            PrintText($"Cash Tip", 8, 1);
                            PrintText($"({FormatPrice(Closeout.CashPaymentSummary.Tips)})", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();

                            if(Closeout.CashPaymentSummary.DeliveryFee > 0)
                            {
                                PrintText($"Delivery Fee", 8, 1);
                                PrintText($"({FormatPrice(Closeout.CashPaymentSummary.DeliveryFee)})", 8, Alignment.Right, 1);
                            }

                            PrintSolidLine(1, 2);

                            // Cash Sale sits just below the first solid line and is printed in
                            // bold at size 10, like the other key figures in this report.
                            PrintText($"Cash Sale", 10, FontStyle.Bold, 1);
                            PrintText(FormatPrice(Closeout.CashPaymentSummary.Sale), 10, Alignment.Right, FontStyle.Bold, 1);
                            PrintVerticalSpacing();
                            PrintText($"Cash Pay Out", 8, 1);
                            PrintText($"({FormatPrice(Closeout.CashPaymentSummary.Payout)})", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();

                            // The gift card, certificate and membership cash rows each print only
                            // when above zero. They sit between the two solid lines that bracket
                            // the Cash Sale group.
                            if (Closeout.CashPaymentSummary.GiftCardCash > 0)
                            {
                                PrintText($"Gift Card Cash", 8, 1);
                                PrintText(FormatPrice(Closeout.CashPaymentSummary.GiftCardCash), 8, Alignment.Right, 1);
                                PrintVerticalSpacing();
                            }

                            if (Closeout.CashPaymentSummary.CertificateCash > 0)
                            {
                                PrintText($"Certificate Cash", 8, 1);
                                PrintText(FormatPrice(Closeout.CashPaymentSummary.CertificateCash), 8, Alignment.Right, 1);
                                PrintVerticalSpacing();
                            }

                            if (Closeout.CashPaymentSummary.MemberCash > 0)
                            {
                                PrintText($"Membership Cash", 8, 1);
                                PrintText(FormatPrice(Closeout.CashPaymentSummary.MemberCash), 8, Alignment.Right, 1);
                               
                            }
                            PrintSolidLine(1, 2);

                            // Once the cash subsection is entered, Cash Remain, Cash Tax and Cash
                            // Service Charge always print, even when zero.
                            PrintText($"Cash Remain", 10, FontStyle.Bold, 1);
                            PrintText(FormatPrice(Closeout.CashPaymentSummary.CashRemain), 10, Alignment.Right, FontStyle.Bold, 1);
                            PrintVerticalSpacing();
                            PrintText($"Cash Tax", 8, 1);
                            PrintText(FormatPrice(Closeout.CashPaymentSummary.Tax), 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                            PrintText($"Cash Service Charge", 8, 1);
                            PrintText(FormatPrice(Closeout.CashPaymentSummary.ServiceCharge), 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }
                    // The card subsection opens when there are online card details or a card count
                    // above zero. It can therefore show only the online rows beneath an otherwise
                    // empty table.
                    if (ReceiptFormat.CreditCardPayment == true)
                    {
                        if (Closeout.CreditCardPaymentSummary.OnlineDetails.Count() > 0 || Closeout.CreditCardPaymentSummary.Count > 0)
                        {

                            PrintVerticalSpacing(32);
                            PrintTextLine($"Credit Card", 14, Alignment.Center, FontStyle.Bold);

                            // Five column headings use the arguments .2 plus 0, .2, .4, .6 and .8.
                            // The detail and totals rows repeat exactly these, so each value sits
                            // under its heading.
                            PrintText($"Sub", 8, Alignment.Right, .2);
                            PrintText($"Tax", 8, Alignment.Right, .2, .2);
                            PrintText($"Tips", 8, Alignment.Right, .2, .4);
                            PrintText($"Delivery Fee", 8, Alignment.Right, .2, .6);
                            PrintText($"Total", 8, Alignment.Right, .2, .8);
                            PrintSolidLine(1, 2);

                            // Detail rows pass false to FormatPrice, while the totals row below
                            // omits that argument. Rows and totals can therefore come out in
                            // different formats.
                            foreach (var detail in Closeout.CreditCardPaymentSummary.Details.OrderBy(x => x.Name))
                            {
                                PrintTextLine($"{detail.Name} ({detail.Count})", 8, FontStyle.Bold, 1);
                                PrintText($"{FormatPrice(detail.Amount, false)}", 8, Alignment.Right, .2);
                                PrintText($"{FormatPrice(detail.Tax, false)}", 8, Alignment.Right, .2, .2);
                                PrintText($"{FormatPrice(detail.Tips, false)}", 8, Alignment.Right, .2, .4);
                                PrintText($"{FormatPrice(detail.DeliveryFee, false)}", 8, Alignment.Right, .2, .6);
                                PrintText($"{detail.Total.ToMoney()}", 8, Alignment.Right, .2, .8);
                                PrintVerticalSpacing();
                            }
                            // The separator after the rows is drawn only when rows exist. With
                            // none, the totals line follows the heading's own solid line.
                            if (Closeout.CreditCardPaymentSummary.Details.Count() > 0)
                                PrintSolidLine(1, 2);

                            // The totals row puts the count in its label, then Amount, Tax, Tips,
                            // DeliveryFee and TotalAmt in the five columns.
                            PrintTextLine($"Total ({Closeout.CreditCardPaymentSummary.Count})", 8, FontStyle.Bold, 1);
                            PrintText($"{FormatPrice(Closeout.CreditCardPaymentSummary.Amount)}", 8, Alignment.Right, .2);
                            PrintText($"{FormatPrice(Closeout.CreditCardPaymentSummary.Tax)}", 8, Alignment.Right, .2, .2);
                            PrintText($"{FormatPrice(Closeout.CreditCardPaymentSummary.Tips)}", 8, Alignment.Right, .2, .4);
                            PrintText($"{FormatPrice(Closeout.CreditCardPaymentSummary.DeliveryFee)}", 8, Alignment.Right, .2,.6);
                            PrintText($"{FormatPrice(Closeout.CreditCardPaymentSummary.TotalAmt)}", 8, Alignment.Right, .2, .8);
                            PrintSolidLine(1, 2);

                            // CreditCardSale goes through FormatPrice here, unlike SalesAtBottom
                            // above. The label names it Total minus Tip minus Delivery Fee; this
                            // class prints the value as supplied and does not compute it.
                            if (ReceiptFormat.CreditCardSale == true)
                            {
                                PrintText($"Sale: {FormatPrice(Closeout.CreditCardPaymentSummary.CreditCardSale)} (Total - Tip - Delivery Fee)", 8, FontStyle.Bold, 1);
                                PrintDashedLine(2, 2);
                            }

                            // Total repeats TotalAmt from the totals row. Gift CC and CC Return
                            // always follow, with the return amount in parentheses.
                            PrintText($"Total", 8, 1);
                            PrintText($"{FormatPrice(Closeout.CreditCardPaymentSummary.TotalAmt)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                            PrintText($"Gift CC", 8, 1);
                            PrintText($"{FormatPrice(Closeout.CreditCardPaymentSummary.GiftCardCC)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                            PrintText($"CC Return", 8, 1);
                            PrintText($"({FormatPrice(Closeout.CreditCardPaymentSummary.TotalRefund)})", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                                

                            // The TotalCC line needs its own CreditCardBank flag, in addition to
                            // CreditCardPayment.
                            if (ReceiptFormat.CreditCardBank == true)
                            {
                                PrintText($"CC in the Bank", 8, FontStyle.Bold, 1);
                                PrintText($"{FormatPrice(Closeout.CreditCardPaymentSummary.TotalCC)}", 8, Alignment.Right, FontStyle.Bold, 1);
                                PrintVerticalSpacing();
                            }

                            // Online card rows print after the card totals and are not part of
                            // them; here amounts go through ToMoney and tax and fees through
                            // FormatPrice with its default argument.
                            if (Closeout.CreditCardPaymentSummary.OnlineDetails.Count() > 0)
                            {
                                PrintDashedLine(2, 2);
                                foreach (var detail in Closeout.CreditCardPaymentSummary.OnlineDetails.OrderBy(x => x.Name))
                                {
                                    PrintTextLine($"{detail.Name} ({detail.Count})", 8, FontStyle.Bold, 1);
                                    PrintText($"{detail.Amount.ToMoney()}", 8, Alignment.Right, .2);
                                    PrintText($"{FormatPrice(detail.Tax)}", 8, Alignment.Right, .2, .2);
                                    PrintText($"{detail.Tips.ToMoney()}", 8, Alignment.Right, .2, .4);
                                    PrintText($"{FormatPrice(detail.DeliveryFee)}", 8, Alignment.Right, .2, .6);
                                    PrintText($"{detail.Total.ToMoney()}", 8, Alignment.Right, .2, .8);
                                    PrintVerticalSpacing();
                                }
                            }
                        }
                    }

                    // The Loyalty flag controls the block headed Account, which lists
                    // CustomPaymentSummary. It uses the same five-column layout as the card table
                    // and is sorted by Name.
                    if (ReceiptFormat.Loyalty == true)
                    {
                        if (Closeout.CustomPaymentSummary.Count > 0)
                        {
                            PrintVerticalSpacing(32);
                            PrintTextLine($"Account", 14, Alignment.Center, FontStyle.Bold);

                            PrintText($"Sub", 8, Alignment.Right, .2);
                            PrintText($"Tax", 8, Alignment.Right, .2, .2);
                            PrintText($"Tips", 8, Alignment.Right, .2, .4);
                            PrintText($"Delivery Fee", 8, Alignment.Right, .2, .6);
                            PrintText($"Total", 8,Alignment.Right, .2, .8);
                            PrintSolidLine(1, 2);

                            foreach (var detail in Closeout.CustomPaymentSummary.Details.OrderBy(x => x.Name))
                            {
                                PrintTextLine($"{detail.Name} ({detail.Count})", 8, FontStyle.Bold, 1);
                                PrintText($"{FormatPrice(detail.Subtotal, false)}", 8, Alignment.Right, .2);
                                PrintText($"{FormatPrice(detail.Tax, false)}", 8, Alignment.Right, .2, .2);
                                PrintText($"{FormatPrice(detail.Tips, false)}", 8, Alignment.Right, .2, .4);
                                PrintText($"{FormatPrice(detail.DeliveryFee, false)}", 8, Alignment.Right, .2, .6);
                                PrintText($"{detail.Total.ToMoney()}", 8, Alignment.Right, .2, .8);
                                PrintVerticalSpacing();
                            }
                            if (Closeout.CustomPaymentSummary.Details.Count() > 0)
                                PrintSolidLine(1, 2);

                            // The totals row passes false to FormatPrice in every column except
                            // Total.
                            PrintTextLine($"Total ({Closeout.CustomPaymentSummary.Count})", 8, FontStyle.Bold, 1);
                            PrintText($"{FormatPrice(Closeout.CustomPaymentSummary.Subtotal, false)}", 8, Alignment.Right, .2);
                            PrintText($"{FormatPrice(Closeout.CustomPaymentSummary.Tax, false)}", 8, Alignment.Right, .2, .2);
                            PrintText($"{FormatPrice(Closeout.CustomPaymentSummary.Tips, false)}", 8, Alignment.Right, .2, .4);
                            PrintText($"{FormatPrice(Closeout.CustomPaymentSummary.DeliveryFee, false)}", 8, Alignment.Right, .2, .6);
                            PrintText($"{FormatPrice(Closeout.CustomPaymentSummary.Total)}", 8, Alignment.Right, .2, .8);
                        }
                    }

                    // Other Payments repeats the Account layout over OtherPaymentSummary. It is
                    // gated by the OtherPayments flag and a count above zero.
                    if (ReceiptFormat.OtherPayments == true)
                    {
                        if (Closeout.OtherPaymentSummary.Count > 0)
                        {
                            PrintVerticalSpacing(32);
                            PrintTextLine($"Other Payments", 14, Alignment.Center, FontStyle.Bold);

                            PrintText($"Sub", 8, Alignment.Right, .2);
                            PrintText($"Tax", 8, Alignment.Right, .2, .2);
                            PrintText($"Tips", 8, Alignment.Right, .2, .4);
                            PrintText($"Delivery Fee", 8, Alignment.Right, .2, .6);
                            PrintText($"Total", 8, Alignment.Right, .2, .8);
                            PrintSolidLine(1, 2);

                            foreach (var detail in Closeout.OtherPaymentSummary.Details.OrderBy(x => x.Name))
                            {
                                PrintTextLine($"{detail.Name} ({detail.Count})", 8, FontStyle.Bold, 1);
                                PrintText($"{FormatPrice(detail.Subtotal, false)}", 8, Alignment.Right, .2);
                                PrintText($"{FormatPrice(detail.Tax, false)}", 8, Alignment.Right, .2, .2);
                                PrintText($"{FormatPrice(detail.Tips, false)}", 8, Alignment.Right, .2, .4);
                                PrintText($"{FormatPrice(detail.DeliveryFee, false)}", 8, Alignment.Right, .2, .6);
                                PrintText($"{detail.Total.ToMoney()}", 8, Alignment.Right, .2, .8);
                                PrintVerticalSpacing();
                            }
                            if (Closeout.OtherPaymentSummary.Details.Count() > 0)
                                PrintSolidLine(1, 2);

                            PrintTextLine($"Total ({Closeout.OtherPaymentSummary.Count})", 8, FontStyle.Bold, 1);
                            PrintText($"{FormatPrice(Closeout.OtherPaymentSummary.Subtotal, false)}", 8, Alignment.Right, .2);
                            PrintText($"{FormatPrice(Closeout.OtherPaymentSummary.Tax, false)}", 8, Alignment.Right, .2, .2);
                            PrintText($"{FormatPrice(Closeout.OtherPaymentSummary.Tips, false)}", 8, Alignment.Right, .2, .4);
                            PrintText($"{FormatPrice(Closeout.OtherPaymentSummary.DeliveryFee, false)}", 8, Alignment.Right, .2, .6);
                            PrintText($"{FormatPrice(Closeout.OtherPaymentSummary.Total)}", 8, Alignment.Right, .2, .8);
                        }
                    }
                }
            }

            // Prepaid block. An outer test checks that any of the gift card, certificate or
            // membership purchase counts is above zero. Then each subsection has its own flag and
            // checks only its own count.
            if (ReceiptFormat.Prepaid == true)
            {
                if (Closeout.GiftCardPurchaseSummary.Count > 0 || Closeout.CertificatePurchaseSummary.Count > 0 || Closeout.MembershipPurchaseSummary.Count > 0)
                {
                    if (ReceiptFormat.GiftCardSales == true)
                    {
                        if (Closeout.GiftCardPurchaseSummary.Count > 0)
                        {
                            PrintVerticalSpacing(32);
                            PrintTextLine($"Gift Card Sales", 14, Alignment.Center, FontStyle.Bold);

                            // Each item shows its name and count with an amount through ToMoney.
                            // The total beneath uses FormatPrice and repeats the overall count.
                            foreach (var item in Closeout.GiftCardPurchaseSummary.Details.OrderBy(x => x.Name))
                            {
                                PrintText($"{item.Name} ({item.Count})", 8, 1);
                                PrintText($"{item.Amount.ToMoney()}", 8, Alignment.Right, 1);
                                PrintVerticalSpacing();
                            }
                           
                            // The closing solid line and total print whenever the count is above
                            // zero, even if Details is empty.
                            PrintSolidLine(1, 2);
                            PrintText($"Total ({Closeout.GiftCardPurchaseSummary.Count})", 8, 1);
                            PrintText($"{FormatPrice(Closeout.GiftCardPurchaseSummary.Total)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }

                    // Certificate Sales uses the Gift Card Sales layout over
                    // CertificatePurchaseSummary.
                    if (ReceiptFormat.CertificateSales == true)
                    {
                        if (Closeout.CertificatePurchaseSummary.Count > 0)
                        {
                            PrintVerticalSpacing(32);
                            PrintTextLine($"Certificate Sales", 14, Alignment.Center, FontStyle.Bold);

                            foreach (var item in Closeout.CertificatePurchaseSummary.Details.OrderBy(x => x.Name))
                            {
                                PrintText($"{item.Name} ({item.Count})", 8, 1);
                                PrintText($"{item.Amount.ToMoney()}", 8, Alignment.Right, 1);
                                PrintVerticalSpacing();
                            }
                            PrintSolidLine(1, 2);
                            PrintText($"Total ({Closeout.CertificatePurchaseSummary.Count})", 8, 1);
                            PrintText($"{FormatPrice(Closeout.CertificatePurchaseSummary.Total)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }

                    // The LoyaltyReloads flag controls the Membership Reloads list from
                    // MembershipPurchaseSummary, in the same layout again.
                    if (ReceiptFormat.LoyaltyReloads == true)
                    {
                        if (Closeout.MembershipPurchaseSummary.Count > 0)
                        {
                            PrintVerticalSpacing(32);
                            PrintTextLine($"Membership Reloads", 14, Alignment.Center, FontStyle.Bold);

                            foreach (var item in Closeout.MembershipPurchaseSummary.Details.OrderBy(x => x.Name))
                            {
                                PrintText($"{item.Name} ({item.Count})", 8, 1);
                                PrintText($"{item.Amount.ToMoney()}", 8, Alignment.Right, 1);
                                PrintVerticalSpacing();
                            }
                            PrintSolidLine(1, 2);
                            PrintText($"Total ({Closeout.MembershipPurchaseSummary.Count})", 8, 1);
                            PrintText($"{FormatPrice(Closeout.MembershipPurchaseSummary.Total)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }
                }
            }


            // Category sales block: food sales, sales category and surcharge. It opens when any of
            // the three counts is above zero and is then gated per subsection.
            if (ReceiptFormat.SalesSummary == true)
            {
                if (Closeout.FoodSales.Count > 0 || Closeout.SalesCategory.Count > 0 || Closeout.SurchargeSummary.Count > 0)
                {
                    if (ReceiptFormat.FoodSales == true)
                    {
                        if (Closeout.FoodSales.Count > 0)
                        {
                            PrintVerticalSpacing(32);
                            PrintTextLine($"Food Sales", 14, Alignment.Center, FontStyle.Bold);

                            // Headings are Categories, then Subtotal and Tax with the .25
                            // arguments, then Total. The rows and footer below reuse these
                            // arguments.
                            PrintText($"Categories", 8, 1);
                            PrintText($"Subtotal", 8, Alignment.Right, .25, .25);
                            PrintText($"Tax", 8, Alignment.Right, .25, .50);
                            PrintText($"Total", 8, Alignment.Right, 1);
                            PrintSolidLine(1, 2);

                            foreach (var detail in Closeout.FoodSales.Details.OrderBy(x => x.Name))
                            {
                                PrintText($"{detail.Name} ({detail.Count})", 8, .25);
                                PrintText($"{FormatPrice(detail.Subtotal, false)}", 8, Alignment.Right, .25, .25);
                                PrintText($"{FormatPrice(detail.Tax, false)}", 8, Alignment.Right, .25, .50);
                                PrintText($"{detail.Total.ToMoney()}", 8, Alignment.Right, 1);
                                PrintVerticalSpacing();
                            }
                            PrintSolidLine(1, 2);
                            // The footer's first cell is the bare count with no label, unlike the
                            // other tables that print Total with the count.
                            PrintText($"{Closeout.FoodSales.Count}", 8, 1);
                            PrintText($"{FormatPrice(Closeout.FoodSales.Subtotal, false)}", 8, Alignment.Right, .25, .25);
                            PrintText($"{FormatPrice(Closeout.FoodSales.Tax, false)}", 8, Alignment.Right, .25, .50);
                            PrintText($"{FormatPrice(Closeout.FoodSales.Total)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }

                    // Sales Category repeats the Food Sales layout over SalesCategory.
                    if (ReceiptFormat.SalesCategory == true)
                    {
                        if (Closeout.SalesCategory.Count > 0)
                        {
                            PrintVerticalSpacing(32);
                            PrintTextLine($"Sales Category", 14, Alignment.Center, FontStyle.Bold);

                            PrintText($"Categories", 8, 1);
                            PrintText($"Subtotal", 8, Alignment.Right, .25, .25);
                            PrintText($"Tax", 8, Alignment.Right, .25, .50);
                            PrintText($"Total", 8, Alignment.Right, 1);
                            PrintSolidLine(1, 2);

                            foreach (var detail in Closeout.SalesCategory.Details.OrderBy(x => x.Name))
                            {
                                PrintText($"{detail.Name} ({detail.Count})", 8, .25);
                                PrintText($"{FormatPrice(detail.Subtotal, false)}", 8, Alignment.Right, .25, .25);
                                PrintText($"{FormatPrice(detail.Tax, false)}", 8, Alignment.Right, .25, .50);
                                PrintText($"{detail.Total.ToMoney()}", 8, Alignment.Right, 1);
                                PrintVerticalSpacing();
                            }
                            PrintSolidLine(1, 2);
                            PrintText($"{Closeout.SalesCategory.Count}", 8, 1);
                            PrintText($"{FormatPrice(Closeout.SalesCategory.Subtotal, false)}", 8, Alignment.Right, .25, .25);
                            PrintText($"{FormatPrice(Closeout.SalesCategory.Tax, false)}", 8, Alignment.Right, .25, .50);
                            PrintText($"{FormatPrice(Closeout.SalesCategory.Total)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }

                    // Surcharge list: each type with its count and amount. The footer reads Total
                    // followed by the count, without parentheses.
                    if (ReceiptFormat.Surcharge == true)
                    {
                        if (Closeout.SurchargeSummary.Count > 0)
                        {
                            PrintVerticalSpacing(32);
                            PrintTextLine($"Surcharge", 14, Alignment.Center, FontStyle.Bold);

                            PrintText($"Type", 8, 1);
                            PrintText($"Total", 8, Alignment.Right, 1);
                            PrintSolidLine(1, 2);

                            foreach (var detail in Closeout.SurchargeSummary.Details.OrderBy(x => x.Name))
                            {
                                PrintText($"{detail.Name} ({detail.Count})", 8, 1);
                                PrintText($"{detail.Amount.ToMoney()}", 8, Alignment.Right, 1);
                                PrintVerticalSpacing();
                            }
                            PrintSolidLine(1, 2);

                            PrintText($"Total {Closeout.SurchargeSummary.Count}", 8, 1);
                            PrintText($"{FormatPrice(Closeout.SurchargeSummary.Total)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }
                }
            }

            // One table per order-type summary, sorted by name. A summary is shown when its
            // lowercased name contains a keyword whose flag is set: dine, togo, delivery, pickup
            // or bar. A name containing online is always shown. Example: Dine In lowercases to
            // dine in, contains dine, and prints only if DineIn is true. A name matching no
            // keyword never prints.
            if (ReceiptFormat.OrderSummary == true)
            {
                if (Closeout.OrderSummaries.Count() > 0)
                {
                    PrintVerticalSpacing(32);
                    PrintTextLine($"Order Summary", 14, Alignment.Center, FontStyle.Bold);
                    // Matching is by substring, so one name can satisfy several keywords. It still
                    // prints once, as soon as any enabled keyword matches.
                    foreach (var summary in Closeout.OrderSummaries.OrderBy(x => x.Name))
                    {
                        if ((ReceiptFormat.DineIn == true && summary.Name.ToLower().Contains("dine")) ||
                            (ReceiptFormat.Togo == true && summary.Name.ToLower().Contains("togo")) ||
                            (ReceiptFormat.Delivery == true && summary.Name.ToLower().Contains("delivery")) ||
                            (ReceiptFormat.PickUp == true && summary.Name.ToLower().Contains("pickup")) ||
                            ((summary.Name.ToLower().Contains("online"))) ||
                            (ReceiptFormat.Bar == true && summary.Name.ToLower().Contains("bar")))
                        {

                            PrintVerticalSpacing(32);
                            PrintTextLine($"{summary.Name}", 14, Alignment.Center, FontStyle.Bold);

                            PrintText($"Sub", 8, Alignment.Right, .25);
                            PrintText($"Tax ", 8, Alignment.Right, .25, .25);
                            PrintText($"Tips", 8, Alignment.Right, .25, .50);
                            PrintText($"Total", 8, Alignment.Right, 1);
                            PrintSolidLine(1, 2);
                            // The detail rows follow a second, parallel test over the Breakdown
                            // flags with the same keywords, again always true for online. Without
                            // a match, only the heading, column titles and Total line print.
                            if ((ReceiptFormat.DineInBreakdown == true && summary.Name.ToLower().Contains("dine")) ||
                           (ReceiptFormat.TogoBreakdown == true && summary.Name.ToLower().Contains("togo")) ||
                           (ReceiptFormat.DeliveryBreakdown == true && summary.Name.ToLower().Contains("delivery")) ||
                           (ReceiptFormat.PickUpBreakdown == true && summary.Name.ToLower().Contains("pickup")) ||
                             (summary.Name.ToLower().Contains("online")) ||
                           (ReceiptFormat.BarBreakdown == true && summary.Name.ToLower().Contains("bar")))
                            {
                                // Here the row Total goes through FormatPrice, where most other
                                // tables use ToMoney for row totals.
                                foreach (var detail in summary.Details.OrderBy(x => x.Name))
                                {
                                    PrintTextLine($"{detail.Name} ({detail.Count})", 8, FontStyle.Bold, 1);
                                    PrintText($"{FormatPrice(detail.Subtotal, false)}", 8, Alignment.Right, .25);
                                    PrintText($"{FormatPrice(detail.Tax, false)}", 8, Alignment.Right, .25, .25);
                                    PrintText($"{FormatPrice(detail.Tips, false)}", 8, Alignment.Right, .25, .50);
                                    PrintText($"{FormatPrice(detail.Total)}", 8, Alignment.Right, 1);
                                    PrintVerticalSpacing();
                                }
                                PrintSolidLine(1, 2);
                            }

                            PrintTextLine($"Total ({summary.Count})", 8, FontStyle.Bold, 1);
                            PrintText($"{FormatPrice(summary.Subtotal, false)}", 8, Alignment.Right, .25);
                            PrintText($"{FormatPrice(summary.Tax, false)}", 8, Alignment.Right, .25, .25);
                            PrintText($"{FormatPrice(summary.Tips, false)}", 8, Alignment.Right, .25, .50);
                            PrintText($"{FormatPrice(summary.Total)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();

                            // This test is case-sensitive on the original name, unlike the
                            // lowercased keyword tests above. A name written with lowercase
                            // delivery gets its table but not this Delivery Fee row.
                            if (summary.Name.Contains("Delivery"))
                            {
                                PrintText($"Delivery Fee", 8, 1);
                                PrintText($"{FormatPrice(summary.DeliveryFee)}", 8, Alignment.Right, 1);
                                PrintVerticalSpacing();
                            }
                        }
                    }
                }
            }

            // Other details: a run of independent tables. Each has its own flag except Combined
            // Order, which needs only OtherDetails.
            if (ReceiptFormat.OtherDetails == true)
            {
                if (ReceiptFormat.DeletedDishBreakdown == true)
                {
                    if (Closeout.DeletedDishes.Count() > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Deleted Dish", 14, Alignment.Center, FontStyle.Bold);

                        // Deleted dishes: the Server column shows Name and the Dish column shows
                        // Name2. Rows are sorted by Name, the server column, not by Seq.
                        PrintText($"Seq#", 8, 1);
                        PrintText($"Server", 8, .2, .2);
                        PrintText($"Dish", 8, .3, .4);
                        PrintText($"Comment", 8, Alignment.Right, .3, .7);
                        PrintSolidLine(1, 2);

                        foreach (var detail in Closeout.DeletedDishes.OrderBy(x => x.Name))
                        {
                            PrintText($"{detail.Seq}", 8, 1);
                            PrintText($"{detail.Name}", 8, .2, .2);
                            PrintText($"{detail.Name2}", 8, .3, .4);
                            PrintText($"{detail.Comment}", 8, Alignment.Right, .3, .7);
                            PrintVerticalSpacing();
                        }
                    }
                }

                if (ReceiptFormat.Discount == true) 
                {
                    if (Closeout.DiscountSummary.Count() > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Discount", 14, Alignment.Center, FontStyle.Bold);

                        PrintText($"Seq#", 8, 1);
                        PrintText($"Type", 8, .3, .2);
                        PrintText($"Subtotal", 8, Alignment.Right, .25, .50);
                        PrintText($"Discount", 8, Alignment.Right, 1);
                        PrintSolidLine(1, 2);

                        // Discount rows are sorted by OrderNum and show subtotal and discount
                        // through ToMoney.
                        foreach (var detail in Closeout.DiscountSummary.OrderBy(x => x.OrderNum))
                        {
                            PrintText($"{detail.OrderNum}", 8, 1);
                            PrintText($"{detail.Type}", 8, .4, .2);
                            PrintText($"{detail.Subtotal.ToMoney()}", 8, Alignment.Right, .25, .50);
                            PrintText($"{detail.Discount.ToMoney()}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }
                }

                if (ReceiptFormat.UnpaidOrder == true)
                {
                    // Unpaid orders are sorted by Name. The footer places the overall Total and
                    // Unpaid under their columns with no label.
                    if (Closeout.UnpaidOrder.Details.Count() > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Unpaid Order", 14, Alignment.Center, FontStyle.Bold);

                        PrintText($"Seq#", 8, .2);
                        PrintText($"Server ", 8, .3,.2);
                        PrintText($"Total", 8, Alignment.Right, .25, .50);
                        PrintText($"Unpaid", 8, Alignment.Right, 1);
                        PrintSolidLine(1, 2);

                        foreach (var detail in Closeout.UnpaidOrder.Details.OrderBy(x => x.Name))
                        {
                            PrintText($"{detail.Seq}", 8, 1);
                            PrintText($"{detail.Name}", 8, .3, .2);
                            PrintText($"{detail.Total.ToMoney()}", 8, Alignment.Right, .25, .50);
                            PrintText($"{detail.Unpaid.ToMoney()}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                        PrintSolidLine(1, 2);
                        PrintText($"{FormatPrice(Closeout.UnpaidOrder.Total)}", 8, Alignment.Right, .25, .50);
                        PrintText($"{FormatPrice(Closeout.UnpaidOrder.Unpaid)}", 8, Alignment.Right, 1);
                    }
                }

                // VoidOrderBreakdown controls two tables: void orders sorted by Name, and void
                // card orders sorted by Seq. Each prints only when its own list is non-empty.
                if (ReceiptFormat.VoidOrderBreakdown == true)
                {
                    if (Closeout.VoidOrders.Count() > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Void Order", 14, Alignment.Center, FontStyle.Bold);

                        PrintText($"Seq#", 8, 1);
                        PrintText($"Server ", 8, .2,.2);
                        PrintText($"Authorized", 8, .6, .4);
                        PrintText($"Amount", 8, .2, .6);
                        PrintText($"Comment", 8, Alignment.Right, 1);
                        PrintSolidLine(1, 2);

                        foreach (var detail in Closeout.VoidOrders.OrderBy(x => x.Name))
                        {
                            PrintText($"{detail.Seq}", 8, 1);
                            PrintText($"{detail.Name}", 8, .2, .2);
                            PrintText($"{detail.Name2}", 8, .2, .4);
                            PrintText($"{detail.Amount.ToMoney()}", 8, .2, .6);
                            PrintText($"{detail.Comment}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }

                    if (Closeout.VoidCardOrders.Count() > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Void Card Order", 14, Alignment.Center, FontStyle.Bold);

                        // The first column is headed Time and filled with each row's Seq.
                        PrintText($"Time", 8, 1);
                        PrintText($"Server ", 8, .2, .2);
                        PrintText($"Authorized", 8, .6, .4);
                        PrintText($"Amount", 8, .2, .6);
                        PrintText($"Comment", 8, Alignment.Right, 1);
                        PrintSolidLine(1, 2);
                        
                        foreach (var detail in Closeout.VoidCardOrders.OrderBy(x => x.Seq))
                        {
                            PrintText($"{detail.Seq}", 8, 1);
                            PrintText($"{detail.Name}", 8, .2, .2);
                            PrintText($"{detail.Name2}", 8, .2, .4);
                            PrintText($"{detail.Amount.ToMoney()}", 8, .2, .6);
                            PrintText($"{detail.Comment}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }
                }

                // Combined orders have no setting of their own. They print whenever OtherDetails
                // is on and the list is non-empty.
                if (Closeout.CombinedOrders.Count() > 0)
                {
                    PrintVerticalSpacing(32);
                    PrintTextLine("Combined Order", 14, Alignment.Center, FontStyle.Bold);

                    PrintText($"Seq#", 8, 1);
                    PrintText($"Server ", 8, .3,.2);
                    PrintText($"Authorized", 8, .5,.5);
                    PrintText($"Amount", 8,Alignment.Right, 1);
                    PrintSolidLine(1, 2);

                    foreach (var detail in Closeout.CombinedOrders.OrderBy(x => x.Name))
                    {
                        PrintText($"{detail.Seq}", 8, 1);
                        PrintText($"{detail.Name}", 8, .3, .2);
                        PrintText($"{detail.Name2}", 8, .5, .5);
                        PrintText($"{detail.Amount.ToMoney()}", 8, Alignment.Right, 1);
                        PrintVerticalSpacing();
                    }
                }

                if (ReceiptFormat.Payout == true)
                {
                    if (Closeout.PayoutSummary.Count() > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Pay Out", 14, Alignment.Center, FontStyle.Bold);

                        PrintText($"Server", 8, 1);
                        PrintText($"Type ", 8, .25, .25);
                        PrintText($"Amount", 8, Alignment.Right, .25, .50);
                        PrintText($"Description", 8, Alignment.Right, 1);
                        PrintSolidLine(1, 2);

                        // Pay-out rows are sorted by Name, which is printed in the Type column.
                        // The Staff value leads each row under the Server heading.
                        foreach (var detail in Closeout.PayoutSummary.OrderBy(x => x.Name))
                        {
                            PrintText($"{detail.Staff}", 8, 1);
                            PrintText($"{detail.Name}", 8, .25, .25);
                            PrintText($"{detail.Amount.ToMoney()}", 8, Alignment.Right, .25, .50);
                            PrintText($"{detail.Description}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }
                }

                // Tips & Charges: rows per name, with Total under the Sales heading, then tips,
                // service charge and delivery fee. The footer totals reuse the same column
                // arguments.
                if (ReceiptFormat.TipSummary == true)
                {
                    if (Closeout.TipsSummary.Details.Count() > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Tips & Charges", 14, Alignment.Center, FontStyle.Bold);

                        PrintText($"Name", 8, 1);
                        PrintText($"Sales ", 8, Alignment.Right, .2, .2);
                        PrintText($"Tips", 8,Alignment.Right, .2, .4);
                        PrintText($"Service", 8,Alignment.Right, .2, .6);
                        PrintText($"Delivery", 8,Alignment.Right, 1);
                        PrintSolidLine(1, 2);

                        if (Closeout.TipsSummary.Details.Count > 0)
                        {
                            foreach (var detail in Closeout.TipsSummary.Details.OrderBy(x => x.Name))
                            {
                                PrintText($"{detail.Name}", 8, 1);
                                PrintText($"{detail.Total.ToMoney()}", 8, Alignment.Right, .2, .2);
                                PrintText($"{FormatPrice(detail.Tips, false)}", 8, Alignment.Right, .2, .4);
                                PrintText($"{FormatPrice(detail.ServiceCharge, false)}", 8, Alignment.Right, .2, .6);
                                PrintText($"{FormatPrice(detail.DeliveryFee, false)}", 8, Alignment.Right, 1);
                                PrintVerticalSpacing();
                            }
                        }
                        PrintSolidLine(1, 2);
                        PrintText($"Total", 8, 1);
                        PrintText($"{FormatPrice(Closeout.TipsSummary.Total)}", 8, Alignment.Right, .2, .2);
                        PrintText($"{FormatPrice(Closeout.TipsSummary.Tips, false)}", 8, Alignment.Right, .2, .4);
                        PrintText($"{FormatPrice(Closeout.TipsSummary.ServiceCharge, false)}", 8, Alignment.Right, .2, .6);
                        PrintText($"{FormatPrice(Closeout.TipsSummary.DeliveryFee, false)}", 8, Alignment.Right, 1);
                        PrintVerticalSpacing();
                    }
                }

                if (ReceiptFormat.CreditCardTips == true)
                {
                    if (Closeout.CreditCardTips.Count > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Credit Card Tips", 14, Alignment.Center, FontStyle.Bold);

                        // string.Format with no arguments returns these texts unchanged.
                        PrintText($"{string.Format("Card Type")}", 8, 1);
                        PrintText($"{string.Format("Tips")}", 8, Alignment.Right, 1);
                        PrintVerticalSpacing();

                        foreach (var detail in Closeout.CreditCardTips.Details.OrderBy(x => x.Name))
                        {
                            PrintText($"{detail.Name} ({detail.Count})", 8, 1);
                            PrintText($"{detail.Amount.ToMoney()}", 8,Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                        PrintSolidLine(1, 2);

                        PrintText($"Total ({Closeout.CreditCardTips.Count})", 8, 1);
                        PrintText($"{FormatPrice(Closeout.CreditCardTips.Total)}", 8, Alignment.Right, 1);
                        PrintVerticalSpacing();

                        // Processing Fee and Net Tips print only when the fee percentage is above
                        // zero. The percentage is printed as stored with a percent sign after it.
                        // Net Tips shows CreditCardTips.Tips as supplied rather than a value
                        // computed here.
                        if(Closeout.CreditCardTips.ProcessingFeePercentage > 0)
                        {
                            PrintText($"CC Processing Fee ({Closeout.CreditCardTips.ProcessingFeePercentage}%)", 8, 1);
                            PrintText($"{FormatPrice(Closeout.CreditCardTips.ProcessingFee)}", 8, Alignment.Right, 1);
                            PrintSolidLine(1, 2);
                            PrintText($"Net Tips", 8, 1);
                            PrintText($"{FormatPrice(Closeout.CreditCardTips.Tips)}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                    }
                }

                // Celebration cakes: deposits, then paid pickups, each its own table when its
                // count is above zero. These two headings are size 8 bold with no centering,
                // unlike the other section titles.
                if (ReceiptFormat.CelebrationCakes == true)
                {
                    if (Closeout.CakeSummary.Count > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Celebration Cakes Deposit", 8, FontStyle.Bold);

                        PrintText($"Seq#", 8, 1);
                        PrintText($"Item", 8, .4, .2);
                        PrintText($"Total", 8, Alignment.Right, .2, .6);
                        PrintText($"Deposit", 8,Alignment.Right, 1);
                        PrintSolidLine(1, 2);

                        // Rows are sorted by OrderNum. Total goes through ToMoney and Deposit
                        // through FormatPrice.
                        foreach (var detail in Closeout.CakeSummary.Details.OrderBy(x => x.OrderNum))
                        {
                            PrintText($"{detail.OrderNum}", 8, 1);
                            PrintText($"{detail.Item}", 8, .4, .2);
                            PrintText($"{detail.Amount.ToMoney()}", 8, Alignment.Right, .2, .6);
                            PrintText($"{FormatPrice(detail.Deposit)}", 8, Alignment.Right, .2, .8);
                            PrintVerticalSpacing();
                        }
                    }

                    if (Closeout.PickUpCakeSummary.Count > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Celebration Cakes Paid", 8, FontStyle.Bold);

                        PrintText($"Seq#", 8, 1);
                        PrintText($"Item", 8, .4, .2);
                        PrintText($"Total", 8, Alignment.Right, .2, .6);
                        PrintText($"Deposit", 8, Alignment.Right, 1);
                        PrintSolidLine(1, 2);

                        foreach (var detail in Closeout.PickUpCakeSummary.Details.OrderBy(x => x.OrderNum))
                        {
                            PrintText($"{detail.OrderNum}", 8, 1);
                            PrintText($"{detail.Item}", 8, .4, .2);
                            PrintText($"{detail.Amount.ToMoney()}", 8, Alignment.Right, .2, .6);
                            PrintText($"{FormatPrice(detail.Deposit)}", 8, Alignment.Right, .2, .8);
                            PrintVerticalSpacing();
                        }
                    }
                }

                // Tax list by name and count, with a footer total through FormatPrice.
                if (ReceiptFormat.TaxSummary == true)
                {
                    if (Closeout.TaxSummary.Count > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Tax", 14, Alignment.Center, FontStyle.Bold);

                        foreach (var detail in Closeout.TaxSummary.Details.OrderBy(x => x.Name))
                        {
                            PrintText($"{detail.Name} ({detail.Count})", 8, 1);
                            PrintText($"{detail.Amount.ToMoney()}", 8, Alignment.Right, 1);
                            PrintVerticalSpacing();
                        }
                        PrintSolidLine(1, 2);
                        PrintText($"Total ({Closeout.TaxSummary.Count})", 8, 1);
                        PrintText($"{FormatPrice(Closeout.TaxSummary.Total)}", 8, Alignment.Right, 1);
                    }
                }

                if (ReceiptFormat.TaxInfo == true)
                {
                    // Tax Info opens when taxable plus non-taxable counts exceed zero. Both rows
                    // then print, even if one of the two counts is zero.
                    if (Closeout.TaxInfo.NonTaxableCount + Closeout.TaxInfo.TaxableCount > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Tax Info", 14, Alignment.Center, FontStyle.Bold);

                        PrintText($"Taxable Items ({Closeout.TaxInfo.TaxableCount})", 8, 1);
                        PrintText($"{FormatPrice(Closeout.TaxInfo.TaxableAmount)}", 8, Alignment.Right, 1);
                        PrintVerticalSpacing();
                        PrintText($"Non-taxable Items ({Closeout.TaxInfo.NonTaxableCount})", 8, 1);
                        PrintText($"{FormatPrice(Closeout.TaxInfo.NonTaxableAmount)}", 8, Alignment.Right, 1);
                        PrintVerticalSpacing();
                    }
                }

                if (ReceiptFormat.AverageSales == true)
                {
                    // Average Sales needs a positive OrderCount. The per-dine-in line prints
                    // PerDinein as supplied, even when DineinCount is zero, since no division
                    // happens here.
                    if (Closeout.AverageSales.OrderCount > 0)
                    {
                        PrintVerticalSpacing(32);
                        PrintTextLine("Average Sales", 14, Alignment.Center, FontStyle.Bold);

                        PrintText($"Per Order ({Closeout.AverageSales.OrderCount})", 8, 1);
                        PrintText($"{FormatPrice(Closeout.AverageSales.PerOrder)}", 8, Alignment.Right, 1);
                        PrintVerticalSpacing();
                        PrintText($"Per Dine-in Guest ({Closeout.AverageSales.DineinCount})", 8, 1);
                        PrintText($"{FormatPrice(Closeout.AverageSales.PerDinein)}", 8, Alignment.Right, 1);
                        PrintVerticalSpacing();
                    }
                }
            }

            // The review block sits outside OtherDetails. It prints six labels (Card, Check, Cash,
            // Over/Short, Manager, Date), each followed by a solid line and no value from the
            // data.
            if (ReceiptFormat.Review == true)
            {
                PrintVerticalSpacing(20);
                PrintTextLine("Card $", 8, 1);
                PrintSolidLine(1, 5);
                PrintTextLine("Check $", 8, 1);
                PrintSolidLine(1, 5);
                PrintTextLine("Cash $", 8, 1);
                PrintSolidLine(1, 5);
                PrintTextLine("Over/Short $", 8, 1);
                PrintSolidLine(1, 5);
                PrintTextLine("Manager", 8, 1);
                PrintSolidLine(1, 5);
                PrintTextLine("Date", 8, 1);
                PrintSolidLine(1, 5);
            }
        }

        /// <summary>
        /// Image entry point. It renders the same report onto a 400 by 10000 pixel white bitmap
        /// instead of a printer page and returns it as base64 PNG text. Settings come from the
        /// first CloseOutReportSetting in the stored data, not from a printer. First throws
        /// InvalidOperationException when that collection is empty.
        /// </summary>
        internal string GenerateCloseoutImageBase64(CloseOut closeout)
        {
            this.CloseoutImage = new Bitmap(400, 10000);
            // Pointing the shared Graphics at the bitmap sends every helper call into the image.
            this.Graphics = Graphics.FromImage(CloseoutImage);
            // A new bitmap starts transparent; clearing it to white gives the PNG an opaque
            // background.
            Graphics.Clear(Color.White);
            ReceiptFormat = ReceiptBuilder.StoreData.CloseOutReportSetting.First();
            this.Closeout = closeout;

            // This is the same drawing code as the printer path. The vertical position it leaves
            // behind is the height FinalizeBitmap keeps.
            CreateCloseoutReceipt();

            // The crop must happen before CloseoutImage is disposed on the next lines. Afterwards
            // the Graphics field refers to a disposed object until the next render assigns a new
            // one, which both entry points do.
            Bitmap printBitmap = FinalizeBitmap();
            Graphics.Dispose();
            CloseoutImage.Dispose();

            // The cropped bitmap and the stream are disposed once the base64 string has been
            // built.
            using (printBitmap)
            using (var ms = new MemoryStream())
            {
                printBitmap.Save(ms, ImageFormat.Png);
                // ToArray copies the whole stream whatever its position, so no rewind is needed
                // before encoding.
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Crops the canvas to PageWidth across and to the drawn height down, taken from CurrentY
        /// and capped at the canvas height. Example: a report ending at CurrentY 3200 yields a
        /// 3200-pixel-tall image, while one that would reach 12000 is cut at 10000.
        /// </summary>
        private Bitmap FinalizeBitmap()
        {
            return CloseoutImage.Clone(new RectangleF(0.0f, 0.0f, PageWidth, Math.Min(CurrentY, CloseoutImage.Height)), CloseoutImage.PixelFormat);
        }
        #endregion
    }
}
