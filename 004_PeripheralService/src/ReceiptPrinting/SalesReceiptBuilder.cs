/*
 * Lays out sales receipts and numbered pickup slips for an order or an invoice, either on a
 * printer or as a JPEG returned in base64. Print stores the content and its flags in fields and
 * then calls DOCUMENT.Print once or twice; CreateReceipt, which has the PrintPage handler
 * signature, reads those fields to choose the slip, the order layout or the invoice layout.
 * GenerateAsImageBase64 sets the same fields, draws a layout directly onto a 400 by 10000 canvas
 * and crops it at the final CurrentY. Both layouts share the header, item detail, tip suggestion
 * and footer helpers, which draw through the base builder's Print helpers that move CurrentY down
 * the page. PrintCustomerCC picks the customer or merchant copy of the card section and has to be
 * set before each pass.
 */
using PeripheralService.Models;
using PeripheralService.ReceiptPrinting.Formats;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using ZXing;
using ZXing.QrCode;

namespace PeripheralService.ReceiptPrinting
{
    /// <summary>
    /// Per-job data lives in these fields because the page handler receives only the sender and
    /// PrintPageEventArgs; everything else it draws comes from state that Print or
    /// GenerateAsImageBase64 set on this instance.
    /// </summary>
    class SalesReceiptBuilder : ReceiptBuilder
    {
        /// <summary>
        /// Canvas used only by GenerateAsImageBase64; the layout draws into it through Graphics,
        /// and that same method crops it and then disposes it.
        /// </summary>
        private Bitmap ReceiptImage;
        /// <summary>
        /// Cast with as, so a printer whose Format is not a SalesReceipt leaves this null and the
        /// first ReceiptFormat access inside a layout throws a NullReferenceException.
        /// </summary>
        private SalesReceipt ReceiptFormat;
        /// <summary>
        /// The content to lay out. CreateReceipt tests Order before Invoice, while
        /// CreateReceiptHeader and the slip number test Invoice first, so which layout and which
        /// values appear depend on which of these is non-null.
        /// </summary>
        private Invoice Invoice;
        private Order Order;
        /// <summary>
        /// Resolved once per job and printed after "Server:" in the header; the slip looks its
        /// staff name up again on its own.
        /// </summary>
        private string StaffName;
        /// <summary>
        /// Looked up from PRINTER.BranchID and may be null, in which case the store-info lines are
        /// skipped and the QR payload carries the text null.
        /// </summary>
        private Branch Branch;

        /// <summary>
        /// The caller's request. The card section appears only when this flag, the CCInSalesReceipt
        /// setting and at least one live credit-card payment with a transaction all hold.
        /// </summary>
        private bool IncludeCCDetails;
        /// <summary>
        /// False draws the merchant copy with the agreement text and signature area; true draws a
        /// one-line customer copy label. Print sets it false before the first pass and true before
        /// the second, and image generation sets it true.
        /// </summary>
        private bool PrintCustomerCC;
        /// <summary>
        /// True only when the caller asked for a slip and the PrinterNumSlip setting is on;
        /// CreateReceipt then draws the slip instead of a receipt.
        /// </summary>
        private bool PrintTicket;
        private int Split;
        /// <summary>
        /// Set from the order status and read by the header for the void reason and by the item
        /// details for strikeout text. Only order content assigns it.
        /// </summary>
        private bool IsVoid;

        internal SalesReceiptBuilder(Printer printer) : base(printer) { }

        /// <summary>
        /// Sends one job to the printer. In slip mode it prints at most one slip and returns;
        /// otherwise it prints up to two receipt passes, the second being the customer card copy,
        /// depending on the store's card settings, the caller's flag and IsSelfOrder.
        /// </summary>
        internal void Print(object Content, bool includeCCDetails, int split = 0, bool printTicket = false, bool IsSelfOrder = false)
        {
            ReceiptFormat = PRINTER.Format as SalesReceipt;
            Split = split;
            IncludeCCDetails = includeCCDetails;
            PrintCustomerCC = false;
            // Resolved before printing so that the header and the QR payload see it while the page
            // handler runs.
            Branch = StoreData.GetBranch(PRINTER.BranchID);

            // The staff lookup below reads Invoice whenever Order is null, so Content is expected
            // to be an Order or an Invoice.
            if (Content is Order)
            {
                Order = Content as Order;
                IsVoid = Order.OrderStatus == OrderStatus.Void;
            }
            if (Content is Invoice)
            {
                Invoice = Content as Invoice;
            }
            // An order supplies its CreatedBy field, an invoice its OrderBy field.
            StaffName = StoreData.GetStaffName(Order == null ? Invoice.OrderBy : Order.CreatedBy);

            // Both the caller's printTicket and the store's PrinterNumSlip setting must be true
            // for slip mode.
            PrintTicket = printTicket && StoreData.PrinterSetting.PrinterNumSlip;
            if (PrintTicket)
            {
                // A slip prints only for content not printed before, with no table assigned and an
                // order type of Stay or Togo; orders seated at a table and reprints get no slip.
                if (Order != null && Order.PrintedCount < 1)
                {
                    if (string.IsNullOrEmpty(Order.TableID) && (Order.OrderTypeID == OrderType.Stay || Order.OrderTypeID == OrderType.Togo))
                    {
                        MainForm.Log.Debug(string.Format("Printing sales ticket for order #{0} ", Order == null ? Invoice.OrderSeqNum : Order.SeqNum));
                        DOCUMENT.Print();
                    }
                }
                else if (Invoice != null && Invoice.PrintedCount < 1 && string.IsNullOrEmpty(Invoice.TableID))
                {
                    // Reached when Order is null or the order was already printed; an already
                    // printed order with no Invoice set prints nothing.
                    if (Invoice.OrderTypeID == OrderType.Stay || Invoice.OrderTypeID == OrderType.Togo)
                    {
                        MainForm.Log.Debug(string.Format("Printing sales ticket for order #{0} ", Invoice.OrderSeqNum));
                        DOCUMENT.Print();
                    }
                }

                // Slip mode ends here whether or not a slip printed, so no receipt follows a slip
                // request.
                return;
            }

            // Tests the caller's argument, not PrintTicket: when a slip was requested but
            // PrinterNumSlip is off, both the slip block and this block are skipped and the call
            // prints nothing.
            if (!printTicket)
            {
                // Stays 0 for order content, so an order prints one plain receipt, or nothing when
                // IsSelfOrder is set.
                int hasCC = 0;

                if (Invoice != null)
                {
                    // Counts payments that are credit card, not voided and carrying at least one
                    // transaction; this is the same test the invoice layout applies through
                    // CCPaymentTypes to decide whether the card section is drawn.
                    hasCC = Invoice.PaymentList.Where(
                        x => x.PaymentTypeID == PaymentTypeID.CreditCard &&
                        x.IsVoided == false &&
                        x.CreditCardTransactions.Count > 0).Count();
                }

                // First pass, drawn with PrintCustomerCC false. With the card setting on, the flag
                // set and a card payment present, CCReceiptPrintAction 1 suppresses this pass and
                // any other value prints it; without those conditions it prints unless IsSelfOrder
                // is set.
                if ((!StoreData.PrinterSetting.CCInSalesReceipt ||
                    !IncludeCCDetails ||
                    hasCC < 1 ||
                    (StoreData.PrinterSetting.CCInSalesReceipt &&
                    StoreData.PrinterSetting.CCReceiptPrintAction != 1)) &&
                    !IsSelfOrder)
                {
                    MainForm.Log.Debug(string.Format("Printing receipt"));

                    DOCUMENT.Print();
                }

                // Second pass for the customer copy. Traced with card details available and not a
                // self order: action 0 gives the merchant then the customer copy, action 1 only
                // the customer copy, action 2 only the merchant copy. A self-order job gets the
                // customer copy whatever the action, and nothing when it has no card payment.
                if (StoreData.PrinterSetting.CCInSalesReceipt &&
                    IncludeCCDetails &&
                    hasCC > 0 &&
                    (StoreData.PrinterSetting.CCReceiptPrintAction < 2 || IsSelfOrder))
                {
                    MainForm.Log.Debug(string.Format("Printing receipt"));

                    // Must be set before DOCUMENT.Print because the page handler reads it while
                    // drawing.
                    PrintCustomerCC = true;

                    DOCUMENT.Print();
                }
            }
        }

        /// <summary>
        /// Renders the same layouts without a printer: the canvas is cleared to white, the layout
        /// draws from the top, and the result is cropped to the drawn height and JPEG-encoded into
        /// a base64 string.
        /// </summary>
        internal string GenerateAsImageBase64(object Content, bool includeCCDetails = false)
        {
            Branch = StoreData.GetBranch(PRINTER.BranchID);
            // Fixed 400 by 10000 canvas; anything drawn below 10000 is lost because the crop
            // height is capped at the canvas height.
            ReceiptImage = new Bitmap(400, 10000);
            // Replaces the base Graphics so every Print helper draws into this bitmap instead of
            // onto a printer page.
            Graphics = Graphics.FromImage(ReceiptImage);
            Graphics.Clear(Color.White);

            ReceiptFormat = PRINTER.Format as SalesReceipt;
            IncludeCCDetails = includeCCDetails;
            // Always the customer copy, so an image never includes the agreement text or the
            // signature area.
            PrintCustomerCC = true;

            // Content that is neither an Order nor an Invoice draws nothing and goes straight to
            // the crop.
            if (Content is Order)
            {
                Order = Content as Order;
                IsVoid = Order.OrderStatus == OrderStatus.Void;
                StaffName = StoreData.GetStaffName((Content as Order).CreatedBy);

                CreateOrderReceipt();
            }
            else if (Content is Invoice)
            {
                Invoice = Content as Invoice;
                // On this path the invoice staff name comes from CreatedBy.
                StaffName = StoreData.GetStaffName((Content as Invoice).CreatedBy);

                CreateInvoiceReceipt();
            }

            // The crop has to happen before the canvas and its Graphics are disposed; the using
            // block then disposes the cropped bitmap after encoding.
            var finalBMP = FinalizeBitmap();
            Graphics.Dispose();
            ReceiptImage.Dispose();

            using (finalBMP)
            using (var imageStream = new MemoryStream())
            {
                // The JPEG bytes written to memory become the base64 string returned to the
                // caller.
                finalBMP.Save(imageStream, System.Drawing.Imaging.ImageFormat.Jpeg);

                return Convert.ToBase64String(imageStream.ToArray());
            }
        }

        /// <summary>
        /// Reads the CurrentY left by the last layout, so it belongs after CreateOrderReceipt or
        /// CreateInvoiceReceipt and before anything resets the position.
        /// </summary>
        private Bitmap FinalizeBitmap()
        {
            // Crops to the width PageWidth and the height CurrentY actually reached, at most the
            // canvas height. The clone throws if either value is 0 or the width goes beyond 400.
            return ReceiptImage.Clone(new RectangleF(0, 0, PageWidth, Math.Min(CurrentY, ReceiptImage.Height)), ReceiptImage.PixelFormat);
        }

        /// <summary>
        /// Page handler for printer jobs: it takes the page's Graphics and dispatches on the fields
        /// Print set, with slip mode first and the order layout ahead of the invoice layout.
        /// </summary>
        protected override void CreateReceipt(object sender, PrintPageEventArgs e)
        {
            // The helpers draw through Graphics, so it is switched to this page's surface before
            // any layout runs.
            Graphics = e.Graphics;

            if (PrintTicket)
            {
                CreateTicket();
            }
            else if (Order != null)
            {
                CreateOrderReceipt();
            }
            else if (Invoice != null)
            {
                CreateInvoiceReceipt();
            }

            // A receipt is always a single page; content past the bottom of the page is not
            // carried onto another.
            e.HasMorePages = false;
        }

        /// <summary>
        /// This method calls ResetY, so it starts from the top of the page.
        /// </summary>
        private void CreateOrderReceipt()
        {
            ResetY();
            // The header carries the number, order type, store lines, table, time and server; see
            // CreateReceiptHeader.
            if (ReceiptFormat.ShowHeader)
            {
                CreateReceiptHeader();
            }

            if (ReceiptFormat.ShowCustomerInfo)
            {
                // Remembering the position lets the separator below appear only when at least one
                // customer line was printed.
                float oldY = CurrentY;

                if (!string.IsNullOrEmpty(Order.CustomerName))
                    PrintTextLine(Order.CustomerName, ReceiptFormat.CustomerInfoSize, 1);

                if (!string.IsNullOrEmpty(Order.CustomerPhone))
                    PrintTextLine(Order.CustomerPhone, ReceiptFormat.CustomerInfoSize, 1);

                if (Order.OrderTypeID == OrderType.Delivery)
                    PrintTextLine(Order.CustomerAddress, ReceiptFormat.CustomerInfoSize, 1);

                // Any set pickup time prints; a time not later than now shows as ASAP, a future
                // one as month, day and year with a 12-hour clock.
                if (Order.ToGoTime != null)
                {
                    string ToGoTime = "ASAP";

                    if (Order.ToGoTime != null && Order.ToGoTime > DateTime.Now)
                        ToGoTime = Order.ToGoTime.Value.ToString("MMM-dd-yy h:mm tt");

                    // GetReceiveName supplies the prefix for the order type, followed by " Time:
                    // ".
                    PrintTextLine(GetReceiveName(Order.OrderTypeID) + " Time: " + ToGoTime, ReceiptFormat.CustomerInfoSize, 1);
                }

                // Only cake orders with a pickup location get this line; if the branch lookup
                // returns null the line prints with an empty name.
                if (!string.IsNullOrWhiteSpace(Order.PickupLocation) && Order.IsCakeOrder)
                {
                    PrintTextLine("Pick up location: " + StoreData.GetBranch(Order.PickupLocation)?.Name, ReceiptFormat.CustomerInfoSize, 1);
                }

                if (oldY < CurrentY)
                {
                    PrintSolidLine();
                }

            }

            if (ReceiptFormat.OrderRemark)
            {

                // The prefix is three characters, which is why the length test below uses 3:
                // anything longer means a note or a tax ID was appended.
                StringBuilder orderNote = new StringBuilder();
                orderNote.Append("ꜝꜝ ");

                if (!string.IsNullOrWhiteSpace(Order.Note))
                {
                    // With a tax ID present the note ends with a line break so TAX EXEMPT starts
                    // on its own line; without one no break is added.
                    if (string.IsNullOrWhiteSpace(Order.TaxID))
                        orderNote.Append(Order.Note);
                    else
                        orderNote.AppendLine(Order.Note);
                }

                if (!string.IsNullOrWhiteSpace(Order.TaxID))
                {
                    orderNote.Append("TAX EXEMPT: ");
                    orderNote.Append(Order.TaxID);
                }

                // Example: no note and no tax ID leave only the three-character prefix, so nothing
                // prints and no separator is drawn.
                if (orderNote.Length > 3)
                {
                    PrintTextLine(orderNote.ToString(), ReceiptFormat.OrderRemarkSize, FontStyle.Bold, 1);
                    PrintSolidLine();
                }
            }

            if (ReceiptFormat.ShowOrder)
            {
                // Items with zero or negative quantity are left out. A thin divider follows each
                // printed item that is not the last entry of DetailsList, and a full separator
                // closes the list.
                foreach (Details tempDetails in Order.DetailsList.Where(x => x.Qty > 0))
                {
                    CreateOrderDetails(tempDetails);
                    if (Order.DetailsList[Order.DetailsList.Count - 1] != tempDetails)
                        if (ReceiptFormat.DividedLine)
                            PrintSolidLine(1f);
                }

                PrintSolidLine();
            }

            if (ReceiptFormat.ShowPaymentInfo)
            {
                // The count sums Qty over every detail, including entries the item list above
                // skipped.
                PrintText(string.Format("Items: {0}", Order.DetailsList.Sum(x => x.Qty)), ReceiptFormat.SubtotalSize);

                // Each amount row puts its label right-aligned in the left 0.65 of the width and
                // the amount right-aligned in the remaining 0.35 starting at 0.65;
                // PrintVerticalSpacing then closes the row.
                PrintText("Subtotal", ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                PrintText(FormatPrice(Order.SubtotalAmt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                PrintVerticalSpacing();

                if (Order.DeliveryFee > 0)
                {
                    PrintText("Delivery Fee", ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(Order.DeliveryFee), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                // Each order-level discount prints negated: an Amt of 5 is passed to FormatPrice
                // as -5.
                foreach (OrderDiscount tempDiscount in Order.DiscountList)
                {
                    PrintText(tempDiscount.Name, ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(-1 * tempDiscount.Amt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                // Surcharges print with their stored sign.
                foreach (OrderSurcharge tempSurcharge in Order.SurchargeList)
                {
                    PrintText(tempSurcharge.Name, ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(tempSurcharge.Amt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                if (Order.ServiceChargeAmt > 0)
                {
                    PrintText("Service Charge", ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(Order.ServiceChargeAmt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                // Each tax item's own ToString serves as its label.
                foreach (TaxItem tax in Order.TaxList)
                {
                    PrintText(tax.ToString(), ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(tax.Amt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                // In the order layout the tip is bold and followed by a solid line instead of
                // plain spacing.
                if (Order.TipsAmt > 0)
                {
                    PrintText("Tip", ReceiptFormat.SubtotalSize, Alignment.Right, FontStyle.Bold, 0.65);
                    PrintText(FormatPrice(Order.TipsAmt), ReceiptFormat.SubtotalSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);

                    PrintSolidLine();
                }

                PrintText("Total", ReceiptFormat.TotalAmtSize, Alignment.Right, FontStyle.Bold, 0.65);
                PrintText(FormatPrice(Order.TotalAmt), ReceiptFormat.TotalAmtSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);
                PrintSolidLine();

                if (ReceiptFormat.ShowPaymentType)
                {
                    string PaymentType = "Error";
                    // Open shows Unpaid, Closed shows Paid, Void shows an empty line, and any
                    // other status keeps the text Error.
                    switch (Order.OrderStatus)
                    {
                        case OrderStatus.Open:
                            PaymentType = "Unpaid";
                            break;
                        case OrderStatus.Closed:
                            PaymentType = "Paid";
                            break;
                        case OrderStatus.Void:
                            PaymentType = "";
                            break;
                    }
                    PrintTextLine(PaymentType, ReceiptFormat.PaymentTypeSize, Alignment.Center, FontStyle.Bold, 1);
                }

                // Needs both the setting and some paid amount, so unpaid orders skip the deposit,
                // paid and change rows; the deposit row also needs a positive DepositAmt.
                if (ReceiptFormat.ShowPaymentStatus && Order.PaidAmt > 0)
                {
                    if (Order.DepositAmt > 0)
                    {
                        PrintText("Deposit", ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.65);
                        PrintText(FormatPrice(Order.DepositAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);
                        PrintVerticalSpacing();
                    }

                    PrintText("Total Paid", ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(Order.PaidAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();

                    PrintText("Change", ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.65);
                    PrintText(FormatPrice(Order.ChangeAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);
                    PrintVerticalSpacing();
                }
            }

            if (ReceiptFormat.ShowBarcode)
            {
                // A 100 by 100 QR code encoded as UTF-8 without an ECI segment.
                BarcodeWriter barcodeWriter = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new QrCodeEncodingOptions
                    {
                        DisableECI = true,
                        CharacterSet = "UTF-8",
                        Width = 100,
                        Height = 100,
                    },
                };


                // The payload is the order ID, a comma and the URI-escaped branch name, so a space
                // in the name is written as %20; without a branch the literal text null is used.
                Bitmap BarcodeBMP = barcodeWriter.Write(string.Format("{0},{1}", Order.ID, Branch == null ? "null" : Uri.EscapeUriString(Branch.Name)));

                // The same image call as the logo, centred.
                PrintImageLine(BarcodeBMP, 0.5, Alignment.Center, 400);
            }

            // Percentage suggestions are computed on the first argument and added to the second.
            // With IsTipBeforeTax, a 110.00 total holding 10.00 tax gives a base of 100.00, so 15
            // percent shows a 15.00 tip and a 125.00 total.
            CreateTipSuggestion(StoreData.TipsSetting.IsTipBeforeTax ? Order.TotalAmt - Order.TotalTaxAmt : Order.TotalAmt, Order.TotalAmt);

            // The footer comes last so FooterSpace pads the end of the receipt.
            CreateReceiptFooter();
        }

        /// <summary>
        /// Like the order receipt, this one resets the vertical position first.
        /// </summary>
        private void CreateInvoiceReceipt()
        {
            ResetY();
            if (ReceiptFormat.ShowHeader)
            {
                CreateReceiptHeader();
            }

            if (ReceiptFormat.ShowCustomerInfo)
            {
                // Same rule as the order layout: the separator draws only if some customer line
                // moved the position.
                float oldY = CurrentY;

                if (!string.IsNullOrEmpty(Invoice.CustomerName))
                    PrintTextLine(Invoice.CustomerName, ReceiptFormat.CustomerInfoSize, 1);

                if (!string.IsNullOrEmpty(Invoice.CustomerPhone))
                    PrintTextLine(Invoice.CustomerPhone, ReceiptFormat.CustomerInfoSize, 1);

                if (Invoice.OrderTypeID == OrderType.Delivery)
                    PrintTextLine(Invoice.CustomerAddress, ReceiptFormat.CustomerInfoSize, 1);

                if (Invoice.ToGoTime != null)
                {
                    string ToGoTime = "ASAP";

                    // Same ASAP rule as the order layout: only a pickup time later than now is
                    // printed as a date and time.
                    if (Invoice.ToGoTime != null && Invoice.ToGoTime > DateTime.Now)
                        ToGoTime = Invoice.ToGoTime.Value.ToString("MMM-dd-yy h:mm tt");

                    PrintTextLine(GetReceiveName(Invoice.OrderTypeID) + " Time: " + ToGoTime, ReceiptFormat.CustomerInfoSize, 1);
                }

                if (!string.IsNullOrWhiteSpace(Invoice.PickupLocation) && Invoice.IsCakeOrder)
                {
                    PrintTextLine("Pick up location: " + StoreData.GetBranch(Invoice.PickupLocation)?.Name, ReceiptFormat.CustomerInfoSize, 1);
                }

                if (oldY < CurrentY)
                {
                    PrintSolidLine();
                }
            }

            if (ReceiptFormat.OrderRemark)
            {
                StringBuilder orderNote = new StringBuilder();
                // Same three-character prefix and length test as the order note.
                orderNote.Append("ꜝꜝ ");

                if (!string.IsNullOrWhiteSpace(Invoice.Note))
                {
                    if (string.IsNullOrWhiteSpace(Invoice.TaxID))
                        orderNote.Append(Invoice.Note);
                    else
                        orderNote.AppendLine(Invoice.Note);
                }

                if (!string.IsNullOrWhiteSpace(Invoice.TaxID))
                {
                    orderNote.Append("TAX EXEMPT: ");
                    orderNote.Append(Invoice.TaxID);
                }

                if (orderNote.Length > 3)
                {
                    PrintTextLine(orderNote.ToString(), ReceiptFormat.OrderRemarkSize, FontStyle.Bold, 1);
                    PrintSolidLine();
                }
            }

            if (ReceiptFormat.ShowOrder)
            {
                // The divider rule matches the order layout, using Last() to find the final entry.
                foreach (Details tempDetails in Invoice.DetailsList.Where(x => x.Qty > 0))
                {
                    CreateOrderDetails(tempDetails);
                    if (Invoice.DetailsList.Last() != tempDetails)
                        if (ReceiptFormat.DividedLine)
                            PrintSolidLine(1f);
                }

                PrintSolidLine();
            }

            if (ReceiptFormat.ShowPaymentInfo)
            {
                // The item count again sums every detail, shown or not.
                PrintText(string.Format("Items: {0}", Invoice.DetailsList.Sum(x => x.Qty)), ReceiptFormat.SubtotalSize);

                PrintText("Subtotal", ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                PrintText(FormatPrice(Invoice.SubTotalAmt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                PrintVerticalSpacing();

                if (Invoice.DeliveryFee > 0)
                {
                    PrintText("Delivery Fee", ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(Invoice.DeliveryFee), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                // Invoice discounts print negated as well.
                foreach (OrderDiscount tempDiscount in Invoice.DiscountList)
                {
                    PrintText(tempDiscount.Name, ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(-1 * tempDiscount.Amt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                foreach (OrderSurcharge tempSurcharge in Invoice.SurchargeList)
                {
                    PrintText(tempSurcharge.Name, ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(tempSurcharge.Amt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                if (Invoice.ServiceChargeAmt > 0)
                {
                    PrintText("Service Charge", ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(Invoice.ServiceChargeAmt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                foreach (TaxItem tax in Invoice.TaxList)
                {
                    PrintText(tax.ToString(), ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(tax.Amt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                // Unlike the order layout, the invoice tip is regular weight and followed by plain
                // spacing.
                if (Invoice.TipsAmt > 0)
                {
                    PrintText("Tip", ReceiptFormat.SubtotalSize, Alignment.Right, 0.65);
                    PrintText(FormatPrice(Invoice.TipsAmt), ReceiptFormat.SubtotalSize, Alignment.Right, 0.35, 0.65);
                    PrintVerticalSpacing();
                }

                PrintText("Total", ReceiptFormat.TotalAmtSize, Alignment.Right, FontStyle.Bold, 0.65);
                PrintText(FormatPrice(Invoice.TotalAmt), ReceiptFormat.TotalAmtSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);
                PrintSolidLine();

                // Everything down to the gift card balances needs ShowPaymentStatus and a positive
                // PaidAmt.
                if (ReceiptFormat.ShowPaymentStatus && Invoice.PaidAmt > 0)
                {
                    // The deposit row is keyed on the invoice status rather than on DepositAmt
                    // being positive.
                    if (Invoice.Status == InvoiceStatus.Deposit)
                    {
                        PrintText("Deposit", ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.65);
                        PrintText(FormatPrice(Invoice.DepositAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);
                        PrintVerticalSpacing();
                    }

                    // One row per payment that is not voided, labelled by its type name with a
                    // Deposit prefix for deposit payments.
                    foreach (MapperInvoice_PaymentType tempPayment in Invoice.PaymentList)
                    {
                        if (!tempPayment.IsVoided)
                        {
                            PrintText(
                                (tempPayment.IsDeposit ? "Deposit - " : "") +
                                tempPayment.GetPaymentTypeName(),
                                ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.65);

                            PrintText(FormatPrice(tempPayment.PaidAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.35, 0.65);
                            PrintVerticalSpacing();
                        }
                    }

                    // The count includes voided payments, so one live payment plus one voided one
                    // still shows Total Paid.
                    if (Invoice.PaymentList.Count > 1)
                    {
                        PrintText("Total Paid", ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.65);
                        PrintText(FormatPrice(Invoice.PaidAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.35, 0.65);
                        PrintVerticalSpacing();
                    }

                    PrintText("Change", ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.65);
                    PrintText(FormatPrice(Invoice.ChangeAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);
                    PrintVerticalSpacing();

                    // The balance row shows only while something is still owed.
                    if (Invoice.BalanceAmt > 0)
                    {
                        PrintText("Balance", ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.65);
                        PrintText(FormatPrice(Invoice.BalanceAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, 0.35, 0.65);
                        PrintVerticalSpacing();
                    }

                    if (ReceiptFormat.ShowPaymentType)
                    {
                        string PaymentType = "Error";
                        // Paid and PartialVoid both show Paid, Void shows nothing, Open and
                        // Deposit show their own names, and any other status keeps Error;
                        // GetPaymentName is then appended directly to that text.
                        switch (Invoice.Status)
                        {
                            case InvoiceStatus.Paid:
                            case InvoiceStatus.PartialVoid:
                                PaymentType = "Paid";
                                break;
                            case InvoiceStatus.Void:
                                PaymentType = "";
                                break;
                            case InvoiceStatus.Open:
                                PaymentType = "Open";
                                break;
                            case InvoiceStatus.Deposit:
                                PaymentType = "Deposit";
                                break;
                        }
                        PaymentType += Invoice.GetPaymentName();
                        PrintTextLine(PaymentType, ReceiptFormat.PaymentTypeSize, Alignment.Center, FontStyle.Bold, 1);
                    }

                    // Live gift card payments with a POS balance above zero get a masked card row
                    // and the balance left after this payment.
                    foreach (MapperInvoice_PaymentType tempPayment in Invoice.PaymentList.Where(x => !x.IsVoided))
                    {
                        //Show Gift Card remaining card balance
                        if (tempPayment.PaymentTypeID == PaymentTypeID.GiftCard &&
                            tempPayment.GiftCardPOS != null && tempPayment.GiftCardPOS.Balance > 0)
                        {
                            PrintText("Gift Card - Ending in ", ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.65);
                            // Keeps the last four characters, so a number ending in 7890 shows
                            // 7890, and a number shorter than four characters shows whole.
                            PrintText(tempPayment.CardNumber.Substring(Math.Max(0, tempPayment.CardNumber.Length - 4)), ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.35, 0.65);
                            PrintVerticalSpacing();

                            PrintText("Balance", ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.65);
                            // Example: a POS balance of 50.00 and a payment of 20.00 print 30.00.
                            PrintText(FormatPrice(tempPayment.GiftCardPOS.Balance - tempPayment.PaidAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, 0.35, 0.65);
                            PrintVerticalSpacing();
                        }
                    }
                }
            }

            // The same filter as hasCC in Print. It is evaluated lazily, so each Count() and
            // First() below walks PaymentList again.
            IEnumerable<MapperInvoice_PaymentType> CCPaymentTypes = Invoice.PaymentList.Where(
                x => x.PaymentTypeID == PaymentTypeID.CreditCard &&
                x.IsVoided == false &&
                x.CreditCardTransactions.Count > 0);

            // No void filter here, so a voided gift card payment still counts toward the gift card
            // signature block.
            IEnumerable<MapperInvoice_PaymentType> GiftCardPaymentTypes = Invoice.PaymentList.Where(
                x => x.PaymentTypeID == PaymentTypeID.GiftCard);

            //CC Details
            if (StoreData.PrinterSetting.CCInSalesReceipt && IncludeCCDetails && CCPaymentTypes.Count() > 0)
            {
                // Only the first qualifying card payment is shown, and of its transactions the
                // last one in the list.
                var creditCardTransaction = CCPaymentTypes.First().CreditCardTransactions.Last();

                PrintSolidLine();

                PrintText("Name", 9, FontStyle.Bold);
                PrintText(creditCardTransaction.NameOnCard, 9, Alignment.Right, FontStyle.Bold);
                PrintVerticalSpacing();

                PrintText("Account", 9, FontStyle.Bold);
                // CardNum is printed after a fixed XXXX mask.
                PrintText("XXXX" + creditCardTransaction.CardNum, 9, Alignment.Right, FontStyle.Bold);
                PrintVerticalSpacing();

                PrintText("Card Type", 9, FontStyle.Bold);
                PrintText(creditCardTransaction.CardType, 9, Alignment.Right, FontStyle.Bold);
                PrintVerticalSpacing();

                PrintText("Auth Code", 9, FontStyle.Bold);
                PrintText(creditCardTransaction.AuthCode, 9, Alignment.Right, FontStyle.Bold);
                PrintVerticalSpacing();

                PrintText("Transaction Type", 9, FontStyle.Bold);
                PrintText(creditCardTransaction.GetStatusName(), 9, Alignment.Right, FontStyle.Bold);
                PrintVerticalSpacing();

                // AdditionalInfo is split into lines on LF or CRLF with empty lines dropped; each
                // line holds a label and a value separated by a pipe.
                foreach (var additionalInfo in creditCardTransaction.AdditionalInfo.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // A line without a pipe makes info[1] throw IndexOutOfRangeException; text
                    // after a second pipe is not printed.
                    string[] info = additionalInfo.Split('|');
                    PrintText(info[0], 9, FontStyle.Bold);
                    PrintText(info[1], 9, Alignment.Right, FontStyle.Bold);
                    PrintVerticalSpacing();
                }

                PrintSolidLine();

                PrintText("Amount", 9, Alignment.Right, FontStyle.Bold, 0.5);
                PrintText(FormatPrice(creditCardTransaction.SaleAmount), 9, Alignment.Right, FontStyle.Bold, 0.5, 0.5);
                // When no tip has been entered and the transaction is not void, 40 extra units of
                // space leave room to write the tip by hand.
                PrintVerticalSpacing((creditCardTransaction.TipAmount > 0 || creditCardTransaction.StatusID == CreditStatus.Void) ? 0 : 40);
                PrintVerticalSpacing();

                PrintText("Tip", 9, Alignment.Right, FontStyle.Bold, 0.5);
                // Tip and Total show amounts once a tip exists or the sale is void; otherwise both
                // are underscore blanks for the customer to fill in.
                PrintText(creditCardTransaction.TipAmount > 0 || creditCardTransaction.StatusID == CreditStatus.Void ? FormatPrice(creditCardTransaction.TipAmount) : "________________", 9, Alignment.Right, FontStyle.Bold, 0.5, 0.5);
                PrintVerticalSpacing((creditCardTransaction.TipAmount > 0 || creditCardTransaction.StatusID == CreditStatus.Void) ? 0 : 40);

                PrintText("Total", 9, Alignment.Right, FontStyle.Bold, 0.5);
                PrintText(creditCardTransaction.TipAmount > 0 || creditCardTransaction.StatusID == CreditStatus.Void ? FormatPrice(creditCardTransaction.TotalAmount) : "________________", 9, Alignment.Right, FontStyle.Bold, 0.5, 0.5);
                PrintVerticalSpacing(8);

                // PrintCustomerCC decides the copy: true prints a short customer copy label, false
                // prints the agreement, the signature area and the merchant copy label.
                if (PrintCustomerCC)
                {
                    PrintTextLine("(Customer Copy)", 9, Alignment.Center);
                }
                else
                {
                    PrintTextLine("I AGREE TO PAY THE ABOVE TOTAL AMOUNT ACCORDING TO THE CARD ISSUER AGREEMENT", 9, Alignment.Center);
                    PrintVerticalSpacing(8);

                    if (!string.IsNullOrWhiteSpace(creditCardTransaction.Signature))
                    {
                        // A stored signature is drawn as an image; with none, 50 units of blank
                        // space take its place above the signature line.
                        PrintImageLine(creditCardTransaction.Signature, 0.65, Alignment.Center, 50);
                    }
                    else
                    {
                        PrintVerticalSpacing(50);
                    }

                    PrintSolidLine();

                    PrintTextLine("Signature", 9, Alignment.Center);
                    PrintVerticalSpacing(6);

                    PrintTextLine("(Merchant Copy)", 9, Alignment.Center);
                }

                PrintVerticalSpacing(6);
            }
            else if (StoreData.PrinterSetting.ReqGiftCardSignature && CCPaymentTypes.Count() < 1 && GiftCardPaymentTypes.Count() > 0)
            {
                // Gift card signature block, used when the setting requires it, there is no
                // qualifying card payment and any gift card payment exists; it is also skipped
                // whenever card payments exist but the card section was not drawn.
                PrintVerticalSpacing(8);

                PrintTextLine("I AGREE TO PAY THE ABOVE TOTAL AMOUNT", 9, Alignment.Center);

                PrintVerticalSpacing(80);

                PrintSolidLine();

                PrintTextLine("Signature", 9, Alignment.Center);
                PrintVerticalSpacing(6);
            }

            // Same tip base rule as the order layout, taken from the invoice totals.
            CreateTipSuggestion(StoreData.TipsSetting.IsTipBeforeTax?Invoice.TotalAmt - Invoice.TotalTaxAmt:Invoice.TotalAmt, Invoice.TotalAmt);

            PrintVerticalSpacing(8);

            if (ReceiptFormat.ShowBarcode)
            {
                BarcodeWriter barcodeWriter = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new QrCodeEncodingOptions
                    {
                        DisableECI = true,
                        CharacterSet = "UTF-8",
                        Width = 100,
                        Height = 100,
                    },
                };

                // Uses Invoice.OrderID in the same id-comma-branch format as the order receipt.
                Bitmap BarcodeBMP = barcodeWriter.Write(string.Format("{0},{1}", Invoice.OrderID, Branch == null ? "null" : Uri.EscapeUriString(Branch.Name)));

                PrintImageLine(BarcodeBMP, 0.5, Alignment.Center, 400);
            }

            //Show Gift Card remaining card balance
            foreach (MapperInvoice_PaymentType tempPayment in Invoice.PaymentList)
            {
                // Walks every payment, voided ones included, and prints gift card and membership
                // balances above zero after the QR code.
                if (tempPayment.CardBalance > 0 &&
                    (tempPayment.PaymentTypeID == PaymentTypeID.GiftCard ||
                    tempPayment.PaymentTypeID == PaymentTypeID.Membership))
                {
                    PrintText(
                        string.Format("{0} balance - {1}",
                        tempPayment.PaymentTypeID == PaymentTypeID.Membership ? "Member" : "Gift card",
                        tempPayment.Last4()), ReceiptFormat.TotalAmtSize, Alignment.Right, 0.65);

                    // Shows the card balance less this payment's amount, for example 80.00 less
                    // 25.00 prints 55.00.
                    PrintText(
                        FormatPrice(tempPayment.CardBalance - tempPayment.PaidAmt),
                        ReceiptFormat.TotalAmtSize, Alignment.Right, 0.35, 0.65);

                    PrintVerticalSpacing();
                }
            }

            CreateReceiptFooter();
        }

        /// <summary>
        /// Draws the numbered slip: a large receipt number, the order type in every printer
        /// language, then the current time and the server on one row.
        /// </summary>
        private void CreateTicket()
        {
            string staff = StoreData.GetStaffName(Order == null ? Invoice.CreatedBy : Order.CreatedBy);
            // The invoice number wins when Invoice is set, the reverse of CreateReceipt's
            // preference for the order.
            string receiptNum = Invoice == null ? Order.OrderNum : Invoice.InvoiceNum;
            string orderType = string.Empty;
            // Names from each printer language are appended with no separator between them.
            foreach (var language in PRINTER.GetPrinterLanguages())
            {
                orderType += Invoice == null ? Order.GetOrderTypeByName(language) : Invoice.GetOrderTypeByName(language);
            }

            ResetY();
            PrintTextLine(receiptNum, 36, Alignment.Center, FontStyle.Bold);
            // Passes Language.Chinese when the printer has Chinese, otherwise Language.Primary.
            PrintTextLine(orderType, 12, Alignment.Center, FontStyle.Bold, 1, 0, PRINTER.HasChinese() ? Language.Chinese : Language.Primary);

            PrintVerticalSpacing(30);

            // Shows the time of printing, not the order time.
            PrintText(DateTime.Now.ToString("MM-dd-yy h:mm tt"), 10, Alignment.Left, 0.5);
            PrintText("Server: " + staff, 10, Alignment.Right, 0.5, 0.5);

            PrintVerticalSpacing(10);
        }

        /// <summary>
        /// Gathers the number, reprint label, time, terminal, table and guests from whichever
        /// content is set, invoice first, then draws the header rows and closes them with a solid
        /// line.
        /// </summary>
        private void CreateReceiptHeader()
        {
            OrderType orderType;
            string receiptNum = string.Empty;
            string reprint = string.Empty;
            DateTime ordertime;
            string terminal = string.Empty;
            string tableNum = string.Empty;
            string numGuest = string.Empty;
            string Void = string.Empty;

            if (Invoice == null)
            {
                orderType = Order.OrderTypeID;
                // Reprinted orders carry the print count: OrderNum 12 with PrintedCount 2 becomes
                // "12 - 2".
                receiptNum = Order.OrderNum + (Order.PrintedCount > 0 ? " - " + Order.PrintedCount.ToString() : "");

                if (Order.PrintedCount > 0)
                {
                    // The label reads Reprint or Duplicate according to IsReprint, followed by the
                    // count in parentheses; it stays empty on a first print.
                    reprint = (Order.IsReprint ? "Reprint " : "Duplicate " ) + " (" + Order.PrintedCount.ToString() + ")";
                }

                ordertime = Order.CheckInTime;
                terminal = Order.Terminal;
                tableNum = Order.TableName;
                numGuest = Order.NumOfGuest.ToString();

                // The void reason applies to orders only; the invoice branch never sets it.
                if (IsVoid)
                    Void = StoreData.GetVoidReason(Order.VoidReasonId);
            }
            else
            {
                orderType = Invoice.OrderTypeID;
                // Split invoices add index and total: InvoiceNum 40 with SplitIndex 2 of 3 becomes
                // "40-2/3"; a SplitIndex of 0 adds nothing.
                receiptNum = Invoice.InvoiceNum + (Invoice.SplitIndex > 0 ? "-" + Invoice.SplitIndex.ToString() + "/" + Invoice.SplitTotal.ToString() : string.Empty); ;

                if (Invoice.PrintedCount > 0)
                {
                    reprint = (Invoice.IsReprint ? "Reprint " : "Duplicate " ) + " (" + Invoice.PrintedCount.ToString() + ")";
                }

                ordertime = Invoice.InvoiceTime;
                terminal = Invoice.Terminal;
                tableNum = Invoice.TableName;
                numGuest = Invoice.NumOfGuest.ToString();
            }

            // The reprint label sits small and right-aligned above the configured HeaderSpace.
            PrintTextLine(reprint, 8, Alignment.Right);
            PrintVerticalSpacing(ReceiptFormat.HeaderSpace);

            // The logo needs both the format switch and a stored logo; the debug line logs both
            // values either way.
            if (ReceiptFormat.ShowLogo && StoreData.HasLogo)
            {
                PrintImageLine(StoreData.Logo, 0.5, Alignment.Center, 400);
            }
            MainForm.Log.Debug(string.Format("ShowLogo {0} HasLogo {1}", ReceiptFormat.ShowLogo, StoreData.HasLogo));

            if (ReceiptFormat.ShowOrderNumber)
            {
                PrintVerticalSpacing(10);
                PrintTextLine("#" + receiptNum, ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Bold);
                var allTypes = new StringBuilder();
                // Order type names for each configured language joined with spaces, with the
                // trailing space trimmed.
                foreach (var language in PRINTER.Languages)
                {
                    if (Invoice == null)
                        allTypes.Append(Order.GetOrderTypeByName(language.LanguageID));
                    else
                        allTypes.Append(Invoice.GetOrderTypeByName(language.LanguageID));
                    allTypes.Append(" ");
                }
                PrintTextLine(allTypes.ToString().Trim(), ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Bold, 1, 0, PRINTER.HasChinese() ? Language.Chinese : Language.Primary);
                // Online orders get an extra marker line under the type.
                if (Invoice == null ? Order.IsOnlineOrder : Invoice.IsOnlineOrder)
                {
                    PrintTextLine("———Online Order———", 10, Alignment.Center, FontStyle.Bold);
                }
                PrintVerticalSpacing(10);
            }

            // Both content kinds print the same four store lines, and only when Branch was found.
            if (ReceiptFormat.ShowStoreInfo)
            {
                if (Order != null)
                {
                    if (Branch != null)
                    {
                        PrintTextLine(Branch.Name, ReceiptFormat.StoreInfoSize, Alignment.Center);
                        PrintTextLine(Branch.Street, ReceiptFormat.StoreInfoSize, Alignment.Center);
                        PrintTextLine(Branch.City + " " + Branch.State + " " + Branch.Zip, ReceiptFormat.StoreInfoSize, Alignment.Center);
                        PrintTextLine(Branch.GetFormattedPhone(), ReceiptFormat.StoreInfoSize, Alignment.Center);
                    }
                }
                else if (Invoice != null)
                {
                    if (Branch != null)
                    {
                        PrintTextLine(Branch.Name, ReceiptFormat.StoreInfoSize, Alignment.Center);
                        PrintTextLine(Branch.Street, ReceiptFormat.StoreInfoSize, Alignment.Center);
                        PrintTextLine(Branch.City + " " + Branch.State + " " + Branch.Zip, ReceiptFormat.StoreInfoSize, Alignment.Center);
                        PrintTextLine(Branch.GetFormattedPhone(), ReceiptFormat.StoreInfoSize, Alignment.Center);
                    }
                }


            }
            // The header text prints regardless of ShowStoreInfo.
            PrintTextLine(ReceiptFormat.HeaderText, 10, Alignment.Center);

            // Non-empty only for void orders, holding the reason from GetVoidReason.
            if (!string.IsNullOrEmpty(Void))
            {
                PrintTextLine("———Void Order———", 10, Alignment.Center, FontStyle.Bold);

                PrintTextLine(Void, 10, FontStyle.Bold);
            }


            PrintVerticalSpacing(30);

            // Table and guest count appear only for Stay orders with a table name.
            if (orderType == OrderType.Stay && !string.IsNullOrEmpty(tableNum))
            {
                PrintSolidLine();

                PrintText("Table: " + tableNum, ReceiptFormat.OrderTimeSize, FontStyle.Bold, 0.5);
                PrintText("Guests: " + numGuest, ReceiptFormat.OrderTimeSize, Alignment.Right, 0.5, 0.5);
                PrintVerticalSpacing();
            }

            // Order time, terminal and server are drawn on one row, which the solid line below
            // closes.
            if (ReceiptFormat.ShowOrderTime)
            {
                PrintText(ordertime.ToString("MM-dd-yy h:mm tt"), ReceiptFormat.OrderTimeSize, 0.4);
            }

            if (ReceiptFormat.ShowCashierInfo)
            {
                if (!string.IsNullOrEmpty(terminal))
                {
                    PrintText("T: " + terminal, ReceiptFormat.CashierInfoSize, Alignment.Center, 1);
                }

                if (!string.IsNullOrEmpty(StaffName))
                {
                    PrintText("Server: " + StaffName, ReceiptFormat.CashierInfoSize, Alignment.Right, 0.6, 0.4);
                }
            }
            PrintSolidLine();
        }

        /// <summary>
        /// Draws one item: quantity and price on the first row, the name with variants once per
        /// printer language, then modifiers, special requests, promotions, discounts, an order-type
        /// marker and the comment; void orders draw most of it with strikeout.
        /// </summary>
        private void CreateOrderDetails(Details tempDetails)
        {
            StringBuilder orderDetail = new StringBuilder();

            // A quantity of 1 is left blank unless ShowOneQty is set; the quantity sits in the
            // first 0.1 of the width and the price in the 0.3 starting at 0.7.
            PrintText(tempDetails.Qty == 1 && !ReceiptFormat.ShowOneQty ? "" : tempDetails.Qty.ToString(), ReceiptFormat.OrderItemSize, IsVoid ? FontStyle.Strikeout : FontStyle.Regular, 0.1);
            PrintText(FormatPrice(tempDetails.SubtotalAmt), ReceiptFormat.OrderItemSize, Alignment.Right, IsVoid ? FontStyle.Strikeout : FontStyle.Regular, 0.3, 0.7);

            // One row per printer language, each with the menu name and its variants in
            // parentheses, e.g. Latte (Large) (Oat).
            foreach (var language in PRINTER.GetPrinterLanguages())
            {
                orderDetail.Clear();

                orderDetail.Append(StoreData.GetMenuItemName(tempDetails.MenuItemID, language, ReceiptFormat.ShowAbbreviate));

                foreach (VariantDetails tempVariant in tempDetails.VariantList)
                {
                    orderDetail.Append(" ");
                    orderDetail.Append("(" + tempVariant.GetName(language, ReceiptFormat.ShowAbbreviate) + ")");
                }

                // The name column spans 0.6 starting at 0.1, between the quantity and the price.
                PrintText(orderDetail.ToString(), ReceiptFormat.OrderItemSize, IsVoid ? (FontStyle.Bold | FontStyle.Strikeout) : FontStyle.Bold, 0.6, 0.1, language);

                PrintVerticalSpacing(5);
            }

            //Render Mods
            if (ReceiptFormat.SeparateModification)
            {
                // Separate mode gives each modifier its own line, with its special requests on
                // further lines beneath it.
                foreach (ModifierDetails tempMod in tempDetails.ModifierList)
                {
                    orderDetail.Clear();

                    // Group names in every language come first, followed by a colon.
                    if (ReceiptFormat.ShowModGroupName)
                    {
                        foreach (var language in PRINTER.GetPrinterLanguages())
                        {
                            orderDetail.Append(tempMod.GetModifierGroupName(language) + " ");
                        }
                        orderDetail.Append(": ");
                    }

                    foreach (var language in PRINTER.GetPrinterLanguages())
                    {
                        orderDetail.Append(tempMod.GetName(language, ReceiptFormat.ShowAbbreviate) + " ");
                    }

                    // In this mode the quantity appears only above 1, and an upcharge above zero
                    // is appended as a price.
                    if (tempMod.Qty > 1)
                        orderDetail.Append(" x" + tempMod.Qty + " ");

                    if (tempMod.TotalAmt > 0)
                    {
                        //Append Upcharge Amount to modifier name
                        orderDetail.Append(FormatPrice(tempMod.TotalAmt));
                    }

                    PrintTextLine(orderDetail.ToString(), ReceiptFormat.ModificationSize, IsVoid ? FontStyle.Strikeout : FontStyle.Regular, 0.7, 0.1, PRINTER.HasChinese() ? Language.Chinese : Language.Primary);

                    // Requests under a modifier start with a dash and list their names in every
                    // language.
                    foreach (var tempSR in tempMod.SpecialRequestList)
                    {
                        orderDetail.Clear();

                        orderDetail.Append("- ");
                        foreach (var language in PRINTER.GetPrinterLanguages())
                        {
                            orderDetail.Append(tempSR.GetName(language));
                            orderDetail.Append(" ");
                        }

                        if (tempSR.TotalAmt > 0)
                        {
                            //Append Upcharge Amount to modifier name
                            orderDetail.Append(FormatPrice(tempSR.TotalAmt));
                        }

                        PrintTextLine(orderDetail.ToString(), ReceiptFormat.ModificationSize, IsVoid ? FontStyle.Strikeout : FontStyle.Regular, 0.7, 0.1, PRINTER.HasChinese() ? Language.Chinese : Language.Primary);
                    }

                    PrintVerticalSpacing(5);
                }
            }
            else
            {
                // Combined mode writes all modifiers and their requests into one text and prints
                // it as a single line, even when the item has no modifiers.
                orderDetail.Clear();

                foreach (ModifierDetails tempMod in tempDetails.ModifierList)
                {
                    foreach (var language in PRINTER.GetPrinterLanguages())
                    {
                        if (ReceiptFormat.ShowModGroupName)
                        {
                            orderDetail.Append(tempMod.GetModifierGroupName(language) + " ");
                            orderDetail.Append(": ");
                        }

                        orderDetail.Append(tempMod.GetName(language, ReceiptFormat.ShowAbbreviate));

                        // Here the quantity follows every name, including a quantity of 1.
                        orderDetail.Append(" x" + tempMod.Qty + " ");
                    }

                    if (tempMod.TotalAmt > 0)
                    {
                        //Append Upcharge Amount to modifier name
                        orderDetail.Append(FormatPrice(tempMod.TotalAmt));
                        orderDetail.Append(" ");
                    }

                    foreach (var tempSR in tempMod.SpecialRequestList)
                    {
                        orderDetail.Append("- ");
                        foreach (var language in PRINTER.GetPrinterLanguages())
                        {
                            orderDetail.Append(tempSR.GetName(language));
                            orderDetail.Append(" ");
                        }

                        if (tempSR.TotalAmt > 0)
                        {
                            //Append Upcharge Amount to modifier name
                            orderDetail.Append(FormatPrice(tempSR.TotalAmt));
                            orderDetail.Append(" ");
                        }
                    }
                }

                // The combined line spans 0.9 of the width from 0.1.
                PrintTextLine(orderDetail.ToString(), ReceiptFormat.ModificationSize, IsVoid ? FontStyle.Strikeout : FontStyle.Regular, 0.9, 0.1, PRINTER.HasChinese() ? Language.Chinese : Language.Primary);

                PrintVerticalSpacing(5);
            }

            //Render Special Requests

            foreach (var tempSR in tempDetails.SpecialRequestList)
            {
                // Item-level special requests print one line each with their names in every
                // language and any upcharge.
                orderDetail.Clear();

                foreach (var language in PRINTER.GetPrinterLanguages())
                {
                    orderDetail.Append(tempSR.GetName(language));
                    orderDetail.Append(" ");
                }

                if (tempSR.TotalAmt > 0)
                {
                    //Append Upcharge Amount to modifier name
                    orderDetail.Append(FormatPrice(tempSR.TotalAmt));
                }

                PrintTextLine(orderDetail.ToString(), ReceiptFormat.ModificationSize, IsVoid ? FontStyle.Strikeout : FontStyle.Regular, 0.7, 0.1, PRINTER.HasChinese() ? Language.Chinese : Language.Primary);
            }

            //Render Details Promotion
            foreach (var tempPromo in tempDetails.PromotionList)
            {
                // Promotions print their name and a minus sign before the formatted amount.
                PrintText(tempPromo.GetName(), ReceiptFormat.ModificationSize, IsVoid ? FontStyle.Strikeout : FontStyle.Regular, 0.6, 0.1);
                PrintText("-" + FormatPrice(tempPromo.Amt), ReceiptFormat.ModificationSize, Alignment.Right, IsVoid ? FontStyle.Strikeout : FontStyle.Regular, 0.3, 0.7);

                PrintVerticalSpacing();
            }

            //Render Details Discount
            foreach (var tempDiscount in tempDetails.DiscountList)
            {
                // Item discounts follow the same name-and-minus pattern.
                PrintText(tempDiscount.Name, ReceiptFormat.ModificationSize, 0.6, 0.1);
                PrintText("-" + FormatPrice(tempDiscount.Amt), ReceiptFormat.ModificationSize, Alignment.Right, IsVoid ? FontStyle.Strikeout : FontStyle.Regular, 0.3, 0.7);

                PrintVerticalSpacing();
            }

            //Render is Not Original OrderType
            if (tempDetails.IsNotOriginalOrderType)
            {
                // Flagged items get a marker line with their order type names for the printer
                // languages.
                PrintTextLine("※ " + tempDetails.GetOrderTypeByName(PRINTER.GetPrinterLanguages()), 9, 0.9, 0.1);
            }

            //Render Note
            if (!string.IsNullOrWhiteSpace(tempDetails.Comment))
            {
                // The item comment prints in bold with the same prefix as the order note.
                PrintTextLine("ꜝꜝ " + tempDetails.Comment, ReceiptFormat.ModificationSize, IsVoid ? (FontStyle.Bold | FontStyle.Strikeout) : FontStyle.Bold, 0.9, 0.1);
            }
        }

        /// <summary>
        /// Prints the tip suggestion block when ShowTips is on; tips is the base amount the
        /// percentages apply to, and total is what each suggested tip is added to.
        /// </summary>
        private void CreateTipSuggestion(Decimal tips, decimal total)
        {
            TipsSetting tipsSetting = StoreData.TipsSetting;

            if (ReceiptFormat.ShowTips)
            {
                PrintVerticalSpacing(10);

                // The heading appears only when some fixed amount or percentage is configured.
                if (tipsSetting.Tip1Amt > 0 || tipsSetting.Tip2Amt > 0 || tipsSetting.Tip3Amt > 0 || tipsSetting.Tip4Amt > 0 ||
                    tipsSetting.Tip1PercInt > 0 || tipsSetting.Tip2PercInt > 0 || tipsSetting.Tip3PercInt > 0 || tipsSetting.Tip4PercInt > 0)
                {
                    PrintTextLine("Tip Suggestion", ReceiptFormat.TipsSize, Alignment.Center);
                }

                // A base strictly above TipsThreshold gets percentage rows; a base equal to or
                // below it gets the fixed amount list instead.
                if (tipsSetting.TipsThreshold < tips)
                {
                    if (tipsSetting.Tip1PercInt > 0)
                    {
                        // Example: base 100.00, total 110.00 and 18 percent print a tip of 18.00
                        // and a total of 128.00; a percentage of 0 skips its row.
                        PrintText(string.Format("{0}% (Tip: {1}", tipsSetting.Tip1PercInt, (tips * tipsSetting.Tip1PercInt / 100).ToMoney(true)), ReceiptFormat.TipsSize, Alignment.Left, FontStyle.Bold, 0.40, 0.1);
                        PrintText(string.Format("Total: {0})", (total + tips * tipsSetting.Tip1PercInt / 100).ToMoney(true)), ReceiptFormat.TipsSize, Alignment.Right, FontStyle.Bold, 0.40, 0.5);
                        PrintVerticalSpacing();
                    }
                    if (tipsSetting.Tip2PercInt > 0)
                    {
                        PrintText(string.Format("{0}% (Tip: {1}", tipsSetting.Tip2PercInt, (tips * tipsSetting.Tip2PercInt / 100).ToMoney(true)), ReceiptFormat.TipsSize, Alignment.Left, FontStyle.Bold, 0.40, 0.1);
                        PrintText(string.Format("Total: {0})", (total + tips * tipsSetting.Tip2PercInt / 100).ToMoney(true)), ReceiptFormat.TipsSize, Alignment.Right, FontStyle.Bold, 0.40, 0.5);
                        PrintVerticalSpacing();
                    }
                    if (tipsSetting.Tip3PercInt > 0)
                    {
                        PrintText(string.Format("{0}% (Tip: {1}", tipsSetting.Tip3PercInt, (tips * tipsSetting.Tip3PercInt / 100).ToMoney(true)), ReceiptFormat.TipsSize, Alignment.Left, FontStyle.Bold, 0.40, 0.1);
                        PrintText(string.Format("Total: {0})", (total + tips * tipsSetting.Tip3PercInt / 100).ToMoney(true)), ReceiptFormat.TipsSize, Alignment.Right, FontStyle.Bold, 0.40, 0.5);
                        PrintVerticalSpacing();
                    }
                    if (tipsSetting.Tip4PercInt > 0)
                    {
                        PrintText(string.Format("{0}% (Tip: {1}", tipsSetting.Tip4PercInt, (tips * tipsSetting.Tip4PercInt / 100).ToMoney(true)), ReceiptFormat.TipsSize, Alignment.Left, FontStyle.Bold, 0.40, 0.1);
                        PrintText(string.Format("Total: {0})", (total + tips * tipsSetting.Tip4PercInt / 100).ToMoney(true)), ReceiptFormat.TipsSize, Alignment.Right, FontStyle.Bold, 0.40, 0.5);
                        PrintVerticalSpacing();
                    }
                }
                else
                {
                    // One row per fixed amount, labelled with the TipsSetting.Levels entry at the
                    // same index, so Levels needs at least as many entries as AmtTipsList or the
                    // lookup throws.
                    for (int i = 0; i < tipsSetting.AmtTipsList.Count; i++)
                    {
                        PrintTextLine(string.Format("{0}% (Tip: {1}", TipsSetting.Levels[i], tipsSetting.AmtTipsList.ElementAt(i).ToMoney(true)), ReceiptFormat.TipsSize, Alignment.Left, FontStyle.Bold, 0.40, 0.1);
                        // The total for a fixed amount is that amount plus total, e.g. 3.00 on
                        // 20.00 shows 23.00.
                        PrintText(string.Format("Total: {0})", (tipsSetting.AmtTipsList.ElementAt(i) + total).ToMoney(true)), ReceiptFormat.TipsSize, Alignment.Right, FontStyle.Bold, 0.40, 0.5);
                        PrintVerticalSpacing();
                    }
                }

                PrintVerticalSpacing(10);
            }
        }

        /// <summary>
        /// Footer text at its configured size, followed by FooterSpace of blank space.
        /// </summary>
        private void CreateReceiptFooter()
        {
            PrintTextLine(ReceiptFormat.FooterText, ReceiptFormat.FooterTextSize, Alignment.Center);

            PrintVerticalSpacing(ReceiptFormat.FooterSpace);
        }
    }
}
