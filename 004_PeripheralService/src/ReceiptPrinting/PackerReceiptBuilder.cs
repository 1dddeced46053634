/*
 * Builds and prints a packer receipt for one order through System.Drawing printing. Print stores
 * the printer's PackerReceipt format, the order, its branch and the creator's staff name in
 * fields, then starts the base DOCUMENT print job. The page handler CreateReceipt reads those
 * fields and draws the whole receipt on one page: header, customer block, remark, item lines,
 * payment summary, an optional QR code, tip suggestions and the footer. Which sections appear, and
 * at what sizes, is decided entirely by flags and sizes on the format object, so Print must run
 * before any page is drawn.
 */
using PeripheralService.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using PeripheralService.ReceiptPrinting.Formats;

namespace PeripheralService.ReceiptPrinting
{
    /// <summary>
    /// Packer receipt renderer; each section method draws in sequence at the base class's CurrentY,
    /// so the order of calls in CreateOrderReceipt is the top-to-bottom order on paper.
    /// </summary>
    internal class PackerReceiptBuilder : ReceiptBuilder
    {
        /// <summary>
        /// Layout switches and font sizes, cast from PRINTER.Format on each Print call; it is null
        /// if the printer's format is not a PackerReceipt.
        /// </summary>
        private PackerReceipt ReceiptFormat;
        /// <summary>
        /// Order being printed, shared by every section method during the page callback.
        /// </summary>
        private Order Order;
        /// <summary>
        /// Display name of the staff member in Order.CreatedBy, shown as cashier or server in the
        /// header.
        /// </summary>
        private string StaffName;
        /// <summary>
        /// Branch for the printer's BranchID; may be null, and both the store info block and the QR
        /// payload check for that.
        /// </summary>
        private Branch Branch;

        internal PackerReceiptBuilder(Printer printer) : base(printer)
        {
        }   

        /// <summary>
        /// Sets the shared fields first, because DOCUMENT.Print raises the page event that calls
        /// CreateReceipt, which reads them. Nothing prints for an order with no detail lines. An
        /// order without a TableID always prints; an order with a table prints only when at least
        /// one line has IsNotOriginalOrderType set.
        /// </summary>
        internal void Print(Order Content)
        {
            ReceiptFormat = PRINTER.Format as PackerReceipt;

            Order = Content;
            Branch = StoreData.GetBranch(PRINTER.BranchID);
            StaffName = StoreData.GetStaffName(Order.CreatedBy);

            if (Order.DetailsList.Count() > 0)
            {
                if (string.IsNullOrEmpty(Order.TableID) || Order.DetailsList.FirstOrDefault(x => x.IsNotOriginalOrderType) != null)
                {
                    MainForm.Log.Debug($"Printing receipt");
                    DOCUMENT.Print();
                }
            }
        }

        /// <summary>
        /// Page handler invoked by the print job; it keeps the page's Graphics for the drawing
        /// helpers and sets HasMorePages to false, so the receipt is always a single page however
        /// long it grows.
        /// </summary>
        protected override void CreateReceipt(object sender, PrintPageEventArgs e)
        {
            Graphics = e.Graphics;
            CreateOrderReceipt();
            e.HasMorePages = false;
        }

        /// <summary>
        /// ResetY puts the cursor at the top so a second print of the same builder starts fresh;
        /// each block below is gated by its own format flag.
        /// </summary>
        private void CreateOrderReceipt()
        {
            ResetY();
            if (ReceiptFormat.ShowHeader)
            {
                CreateReceiptHeader();
            }

            if (ReceiptFormat.ShowCustomerInfo)
            {
                // Remembers the cursor position so the divider after this block is drawn only if
                // at least one customer line moved CurrentY.
                float startLine = CurrentY;

                PrintTextLine(Order.CustomerName, ReceiptFormat.CustomerInfoSize);

                if (!string.IsNullOrEmpty(Order.CustomerPhone))
                {
                    PrintTextLine(Order.CustomerPhone, ReceiptFormat.CustomerInfoSize);
                }

                // The address is printed only for delivery orders.
                if (Order.OrderTypeID == OrderType.Delivery)
                {
                    PrintTextLine(Order.CustomerAddress, ReceiptFormat.CustomerInfoSize);
                }

                // Shows the pickup or delivery time labelled by order type; a time that is not
                // later than now prints as "ASAP", while a future time prints as month-day-year
                // with hour, minute and AM/PM.
                if (Order.ToGoTime != null)
                {
                    string ToGoTime = "ASAP";

                    if (Order.ToGoTime != null)
                    {
                        if (Order.ToGoTime > DateTime.Now)
                            ToGoTime = Order.ToGoTime.Value.ToString("MMM-dd-yy h:mm tt");
                    }

                    PrintTextLine(GetReceiveName(Order.OrderTypeID) + " Time: " + ToGoTime, ReceiptFormat.CustomerInfoSize);
                }

                // Pickup location appears only for cake orders; the branch name lookup uses ?. so
                // an unknown location prints the label with nothing after it.
                if (!string.IsNullOrWhiteSpace(Order.PickupLocation) && Order.IsCakeOrder)
                {
                    PrintTextLine("Pick up location: " + StoreData.GetBranch(Order.PickupLocation)?.Name, ReceiptFormat.CustomerInfoSize);
                }

                if (startLine < CurrentY)
                {
                    PrintSolidLine(2, 2);
                }
            }

            if (ReceiptFormat.OrderRemark)
            {
                // The remark starts with a three-character marker prefix; anything longer than
                // that means a note or tax ID was appended.
                StringBuilder receiptRemark = new StringBuilder("ꜝꜝ ");

                if (!string.IsNullOrWhiteSpace(Order.Note))
                {
                    // When a tax ID follows, the note ends with a line break so the tax exemption
                    // starts on its own line; otherwise the note stays on one line.
                    if (string.IsNullOrWhiteSpace(Order.TaxID))
                    {
                        receiptRemark.Append(Order.Note);
                    }
                    else
                    {
                        receiptRemark.AppendLine(Order.Note);
                    }

                }

                if (!string.IsNullOrWhiteSpace(Order.TaxID))
                {
                    receiptRemark.Append("TAX EXEMPT: ");
                    receiptRemark.Append(Order.TaxID);
                }

                // Length 3 is exactly the prefix, so an order with neither note nor tax ID prints
                // no remark and no divider.
                if (receiptRemark.Length > 3)
                {
                    PrintTextLine(receiptRemark.ToString(), ReceiptFormat.OrderRemarkSize, FontStyle.Bold);
                    PrintSolidLine(2, 2);
                }
            }

            if (ReceiptFormat.ShowOrder)
            {
                // detailsList refers to the same List as Order.DetailsList, so for table orders
                // RemoveAll also removes the original lines from the order itself; the item count
                // and divider check below then see only the lines that remain.
                List<Details> detailsList = Order.DetailsList;
                if (!string.IsNullOrEmpty(Order.TableID))
                {
                    detailsList.RemoveAll(x => !x.IsNotOriginalOrderType);
                }

                // Lines with zero or negative quantity are skipped.
                foreach (Details details in detailsList.Where(x => x.Qty > 0))
                {
                    CreateOrderDetails(details);
                    // A thin divider follows each printed line unless that line is the final
                    // element of Order.DetailsList or DividedLine is off.
                    if (Order.DetailsList[Order.DetailsList.Count - 1] != details && ReceiptFormat.DividedLine)
                    {
                        PrintSolidLine(1, 2);
                    }
                }

                PrintSolidLine(2, 2);
            }

            if (ReceiptFormat.ShowPaymentInfo)
            {
                // Each summary row puts a label in the left 0.65 of the width and the amount
                // right-aligned in the remaining 0.35; PrintVerticalSpacing(0) then closes the
                // row. Example: two lines with Qty 2 and 3 print "Items: 5".
                PrintText($"Items: {Order.DetailsList.Sum(x => x.Qty)}", ReceiptFormat.SubtotalSize);
                PrintText($"Subtotal", ReceiptFormat.SubtotalSize, Alignment.Right, .65);
                PrintText(FormatPrice(Order.SubtotalAmt), ReceiptFormat.SubtotalSize, Alignment.Right, .35, .65);
                PrintVerticalSpacing(0);

                // Delivery fee, service charge and tip rows appear only when positive; the
                // discount, surcharge and tax rows print one per list entry.
                if (Order.DeliveryFee > 0)
                {
                    PrintText("Delivery Fee", ReceiptFormat.SubtotalSize, Alignment.Right, .65);
                    PrintText(FormatPrice(Order.DeliveryFee), ReceiptFormat.SubtotalSize, Alignment.Right, .35, .65);
                    PrintVerticalSpacing(0);
                }

                foreach (OrderDiscount orderDiscount in Order.DiscountList)
                {
                    PrintText(orderDiscount.Name, ReceiptFormat.SubtotalSize, Alignment.Right, .65);
                    // Discounts are stored as positive amounts and negated here, so a discount of
                    // 5 prints as the formatted value of -5.
                    PrintText(FormatPrice(-1 * orderDiscount.Amt), ReceiptFormat.SubtotalSize, Alignment.Right, .35, .65);
                    PrintVerticalSpacing(0);
                }

                foreach (OrderSurcharge orderSurcharge in Order.SurchargeList)
                {
                    PrintText(orderSurcharge.Name, ReceiptFormat.SubtotalSize, Alignment.Right, .65);
                    PrintText(FormatPrice(orderSurcharge.Amt), ReceiptFormat.SubtotalSize, Alignment.Right, .35, .65);
                    PrintVerticalSpacing(0);
                }

                if (Order.ServiceChargeAmt > 0)
                {
                    PrintText("Service Charge", ReceiptFormat.SubtotalSize, Alignment.Right, .65);
                    PrintText(FormatPrice(Order.ServiceChargeAmt), ReceiptFormat.SubtotalSize, Alignment.Right, .35, .65);
                    PrintVerticalSpacing(0);
                }

                foreach (TaxItem tax in Order.TaxList)
                {
                    PrintText(tax.ToString(), ReceiptFormat.SubtotalSize, Alignment.Right, .65);
                    PrintText(FormatPrice(tax.Amt), ReceiptFormat.SubtotalSize, Alignment.Right, .35, .65);
                    PrintVerticalSpacing(0);
                }

                if (Order.TipsAmt > 0)
                {
                    PrintText("Tip", ReceiptFormat.SubtotalSize, Alignment.Right, FontStyle.Bold, .65);
                    PrintText(FormatPrice(Order.TipsAmt), ReceiptFormat.SubtotalSize, Alignment.Right, FontStyle.Bold, .35, .65);
                    PrintVerticalSpacing(0);
                }

                PrintText("Total", ReceiptFormat.TotalAmtSize, Alignment.Right, FontStyle.Bold, .65);
                PrintText(FormatPrice(Order.TotalAmt), ReceiptFormat.TotalAmtSize, Alignment.Right, FontStyle.Bold, .35, .65);
                PrintSolidLine(2, 2);

                if (ReceiptFormat.ShowPaymentType)
                {
                    // Any status other than Open, Closed or Void leaves the label "Error".
                    string paymentType = "Error";

                    switch (Order.OrderStatus)
                    {
                        case OrderStatus.Open: paymentType = "Unpaid"; break;
                        case OrderStatus.Closed: paymentType = "Paid"; break;
                        case OrderStatus.Void: paymentType = "Void"; break;
                    }

                    PrintTextLine(paymentType, ReceiptFormat.PaymentTypeSize, Alignment.Center, FontStyle.Bold);
                }

                // The payment block needs both the flag and a positive paid amount; the deposit
                // row adds to it only when a deposit exists.
                if (ReceiptFormat.ShowPaymentStatus && Order.PaidAmt > 0)
                {
                    if (Order.DepositAmt > 0)
                    {
                        PrintText("Deposit", ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, .65);
                        PrintText(FormatPrice(Order.DepositAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, .35, .65);
                        PrintVerticalSpacing(0);
                    }


                    PrintText("Total Paid", ReceiptFormat.PaymentStatusSize, Alignment.Right, .65);
                    PrintText(FormatPrice(Order.PaidAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, .35, .65);
                    PrintVerticalSpacing(0);

                    PrintText("Change", ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, .65);
                    PrintText(FormatPrice(Order.ChangeAmt), ReceiptFormat.PaymentStatusSize, Alignment.Right, FontStyle.Bold, .35, .65);
                    PrintVerticalSpacing(0);
                }
            }

            if (ReceiptFormat.ShowBarcode)
            {
                // The QR code is encoded as UTF-8 with ECI disabled at 100 by 100 pixels, and then
                // placed centred at half width.
                var barcodeWriter = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new QrCodeEncodingOptions
                    {
                        DisableECI = true,
                        CharacterSet = "UTF-8",
                        Width = 100,
                        Height = 100
                    }
                };

                // The payload is the order ID and the branch name separated by a comma; the name
                // is URI-escaped so spaces become %20, and the literal text "null" stands in when
                // no branch was found.
                var bitmap = barcodeWriter.Write($"{Order.ID},{(Branch == null ? "null" : Uri.EscapeUriString(Branch.Name))}");

                PrintImageLine(bitmap, .5, Alignment.Center, 400);
            }

            // The tip base is the total with tax removed when tips are calculated before tax.
            // Example: total 108 with 8 tax gives a base of 100; otherwise the base is 108.
            CreateTipSuggestion(StoreData.TipsSetting.IsTipBeforeTax ?
                Order.TotalAmt - Order.TotalTaxAmt :
                Order.TotalAmt);
            CreateReceiptFooter();
        }

        /// <summary>
        /// Draws the header: a reprint tag line, logo, order number and order type, store address,
        /// header text, table and guest row, order time, and terminal and staff.
        /// </summary>
        private void CreateReceiptHeader()
        {
            // Reprints add the print count to the number, so order 57 printed twice shows "#57 -
            // 2".
            string OrderNum = Order.OrderNum + (Order.PrintedCount > 0 ? " - " + Order.PrintedCount : "");
            string Duplicate = "";

            if (Order.PrintedCount > 0)
            {
                Duplicate = $"{(Order.IsReprint ? "Reprint " : "Duplicate ")} ({Order.PrintedCount})";
            }

            if (Order.PrintedCount > 0)
            {
                Duplicate = string.Empty;
            }

            PrintTextLine(Duplicate, 8, Alignment.Right);

            PrintVerticalSpacing(ReceiptFormat.HeaderSpace);

            if (ReceiptFormat.ShowLogo && StoreData.HasLogo)
            {
                PrintImageLine(StoreData.Logo, .5, Alignment.Center, 400);
            }

            if (ReceiptFormat.ShowOrderNumber)
            {
                PrintVerticalSpacing(10);
                PrintTextLine("#" + OrderNum, ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Bold);

                StringBuilder orderType = new StringBuilder();
                // One order type name is added per configured printer language, separated by
                // spaces, and the trailing space is trimmed; a Chinese-capable printer renders it
                // with the mixed Chinese-English font.
                foreach (MapperPrinter_Language language in PRINTER.Languages)
                {
                    orderType.Append(Order.GetOrderTypeByName(language.LanguageID));
                    orderType.Append(" ");
                }

                PrintTextLine(orderType.ToString().Trim(), ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Bold, language: PRINTER.HasChinese() ? Language.ChtEng : Language.English);

                if (Order.IsOnlineOrder)
                {
                    PrintTextLine("———Online Order———", 10, Alignment.Center, FontStyle.Bold);
                }

                PrintVerticalSpacing(10);
            }

            if (ReceiptFormat.ShowStoreInfo)
            {
                // Store address lines print only when the branch lookup in Print succeeded.
                if (Branch != null)
                {
                    PrintTextLine(Branch.Name, ReceiptFormat.StoreInfoSize, Alignment.Center);
                    PrintTextLine(Branch.Street, ReceiptFormat.StoreInfoSize, Alignment.Center);
                    PrintTextLine(Branch.City + " " + Branch.State + " " + Branch.Zip, ReceiptFormat.StoreInfoSize, Alignment.Center);
                    PrintTextLine(Branch.GetFormattedPhone(), ReceiptFormat.StoreInfoSize, Alignment.Center);
                }
            }

            PrintTextLine(ReceiptFormat.HeaderText, 10, Alignment.Center);

            PrintVerticalSpacing(30);

            // The table and guest row is shown only for dine-in (Stay) orders that have a table,
            // each half taking half the width.
            if (Order.OrderTypeID == OrderType.Stay)
            {
                if (!string.IsNullOrEmpty(Order.TableID))
                {
                    PrintSolidLine(2, 2);
                    PrintText("Table: " + Order.TableName, ReceiptFormat.OrderTimeSize, FontStyle.Bold, .5);
                    PrintText($"Guests: {Order.NumOfGuest}", ReceiptFormat.OrderTimeSize, Alignment.Right, .5, .5);
                    PrintVerticalSpacing(0);
                }
            }
            if (ReceiptFormat.ShowOrderTime)
            {
                PrintText(Order.CheckInTime.ToString("MM-dd-yy h:mm tt"), ReceiptFormat.OrderTimeSize, .4);
            }

            if (ReceiptFormat.ShowCashierInfo)
            {
                if (!string.IsNullOrEmpty(Order.Terminal))
                {
                    PrintText("T: " + Order.Terminal, ReceiptFormat.CashierInfoSize, Alignment.Center);
                }

                if (!string.IsNullOrEmpty(StaffName))
                {
                    // Orders with a table label the staff member "Server", and other orders use
                    // "Cashier".
                    PrintText((string.IsNullOrEmpty(Order.TableID) ? "Cashier: " : "Server: ") + StaffName, ReceiptFormat.CashierInfoSize, Alignment.Right, .6, .4);
                }
            }


            PrintSolidLine(2, 2);
        }

        /// <summary>
        /// Draws one order line. The quantity goes in the left 0.1 column, the price in the right
        /// 0.3, and the name with variants sits between them, one row per printer language.
        /// Modifiers, special requests, promotions, discounts, a changed order type marker and the
        /// comment follow, indented by 0.1.
        /// </summary>
        private void CreateOrderDetails(Details tempDetails)
        {
            StringBuilder sb;

            // A quantity of 1 leaves the column blank unless ShowOneQty is set, which makes
            // multiple quantities stand out.
            PrintText(tempDetails.Qty == 1 && !ReceiptFormat.ShowOneQty ? string.Empty : tempDetails.Qty.ToString(), ReceiptFormat.OrderItemSize, .1);
            PrintText(FormatPrice(tempDetails.SubtotalAmt), ReceiptFormat.OrderItemSize, Alignment.Right, .3, .7);

            sb = new StringBuilder();

            foreach (Language lang in PRINTER.GetPrinterLanguages())
            {
                // The builder is cleared for each language, so each language gets its own name
                // line with its variants in parentheses, for example "Latte (Large) (Oat)".
                sb.Clear();
                sb.Append(StoreData.GetMenuItemName(tempDetails.MenuItemID, lang, ReceiptFormat.ShowAbbreviate));

                foreach (VariantDetails varDetail in tempDetails.VariantList)
                {
                    sb.Append(" ");
                    sb.Append($"({varDetail.GetName(lang, ReceiptFormat.ShowAbbreviate)})");
                }

                PrintText(sb.ToString(), ReceiptFormat.OrderItemSize, FontStyle.Bold, .6, .1, lang);
                PrintVerticalSpacing(5);
            }

            // Separate mode gives each modifier its own line with all language names side by side,
            // adding " xN" only when the quantity is above 1 and the price only when positive,
            // followed by that modifier's special requests on lines starting with "- ".
            if (ReceiptFormat.SeparateModification)
            {
                foreach (ModifierDetails modDetail in tempDetails.ModifierList)
                {
                    sb.Clear();

                    if (ReceiptFormat.ShowModGroupName)
                    {

                        foreach (Language lang in PRINTER.GetPrinterLanguages())
                        {
                            sb.Append(modDetail.GetModifierGroupName(lang) + " ");
                        }
                        sb.Append(": ");
                    }

                    foreach (Language lang in PRINTER.GetPrinterLanguages())
                    {
                        sb.Append(modDetail.GetName(lang, ReceiptFormat.ShowAbbreviate) + " ");
                    }

                    if (modDetail.Qty > 1)
                        sb.Append(" x" + modDetail.Qty.ToString() + " ");
                    if (modDetail.TotalAmt > 0)
                        sb.Append(FormatPrice(modDetail.TotalAmt));

                    PrintTextLine(sb.ToString(), ReceiptFormat.ModificationSize, 0.7, 0.1, language: PRINTER.HasChinese() ? Language.ChtEng : Language.English);

                    foreach (SpecialRequestModifier subMod in modDetail.SpecialRequestList)
                    {
                        sb.Clear();
                        sb.Append("- ");

                        foreach (Language lang in PRINTER.GetPrinterLanguages())
                        {
                            sb.Append(subMod.GetName(lang));
                            sb.Append(" ");
                        }

                        if (subMod.TotalAmt > 0)
                        {
                            sb.Append(" ");
                            sb.Append(FormatPrice(subMod.TotalAmt));
                        }

                        PrintTextLine(sb.ToString(), ReceiptFormat.ModificationSize, 0.7, 0.1, language: PRINTER.HasChinese() ? Language.ChtEng : Language.English);
                    }
                    PrintVerticalSpacing(5);
                }
            }
            else
            {
                // Combined mode puts all modifiers and their special requests on one wide line
                // with a single builder, and always appends " xN" after each language's name, even
                // when N is 1.
                sb.Clear();

                foreach (ModifierDetails modDetail in tempDetails.ModifierList)
                {
                    foreach (Language lang in PRINTER.GetPrinterLanguages())
                    {
                        if (ReceiptFormat.ShowModGroupName)
                        {
                            sb.Append(modDetail.GetModifierGroupName(lang) + " ");
                            sb.Append(": ");
                        }
                        sb.Append(modDetail.GetName(lang, ReceiptFormat.ShowAbbreviate));
                        sb.Append(" x" + modDetail.Qty.ToString() + " ");
                    }

                    if (modDetail.TotalAmt > 0)
                    {
                        sb.Append(FormatPrice(modDetail.TotalAmt));
                        sb.Append(" ");
                    }

                    foreach (SpecialRequestModifier subMod in modDetail.SpecialRequestList)
                    {
                        sb.Append("- ");

                        foreach (Language lang in PRINTER.GetPrinterLanguages())
                        {
                            sb.Append(subMod.GetName(lang));
                            sb.Append(" ");
                        }

                        if (subMod.TotalAmt > 0)
                        {
                            sb.Append(FormatPrice(subMod.TotalAmt));
                            sb.Append(" ");
                        }
                    }
                }

                PrintTextLine(sb.ToString(), ReceiptFormat.ModificationSize, 0.9, 0.1, language: PRINTER.HasChinese() ? Language.ChtEng : Language.English);
                PrintVerticalSpacing(5);
            }

            // Item-level special requests print one line each, with all language names followed by
            // a positive price.
            foreach (SpecialRequestDetails specialReq in tempDetails.SpecialRequestList)
            {
                sb.Clear();
                foreach (Language lang in PRINTER.GetPrinterLanguages())
                {
                    sb.Append(specialReq.GetName(lang));
                    sb.Append(" ");
                }

                if (specialReq.TotalAmt > 0)
                {
                    sb.Append(" ");
                    sb.Append(FormatPrice(specialReq.TotalAmt));
                }

                PrintTextLine(sb.ToString(), ReceiptFormat.ModificationSize, 0.7, 0.1, language: PRINTER.HasChinese() ? Language.ChtEng : Language.English);
            }

            // Promotions and discounts print as negative amounts in the price column, in the same
            // 0.6 and 0.3 layout as the item row.
            foreach (DetailsPromotion promotion in tempDetails.PromotionList)
            {
                PrintText(promotion.GetName(), ReceiptFormat.ModificationSize, .6, .1);
                PrintText("-" + FormatPrice(promotion.Amt), ReceiptFormat.ModificationSize, Alignment.Right, .3, .7);
                PrintVerticalSpacing(0);
            }

            foreach (DetailsDiscount discount in tempDetails.DiscountList)
            {
                PrintText(discount.Name, ReceiptFormat.ModificationSize, .6, .1);
                PrintText("-" + FormatPrice(discount.Amt), ReceiptFormat.ModificationSize, Alignment.Right, .3, .7);
                PrintVerticalSpacing(0);
            }

            // Marks a line whose order type differs from the order's own, such as a to-go line on
            // a table order, with that type's name.
            if (tempDetails.IsNotOriginalOrderType)
            {
                PrintTextLine($"※ " + tempDetails.GetOrderTypeByName(PRINTER.GetPrinterLanguages()), 8, 0.9, .1);
            }

            if (!string.IsNullOrWhiteSpace(tempDetails.Comment))
            {
                PrintTextLine("ꜝꜝ " + tempDetails.Comment, ReceiptFormat.ModificationSize, 0.9, .1);
            }
        }

        /// <summary>
        /// Prints suggestions from the store tip settings against the given base; the title appears
        /// only if at least one amount or percentage is set.
        /// </summary>
        private void CreateTipSuggestion(decimal tips)
        {
            TipsSetting tipsSetting = StoreData.TipsSetting;

            if (ReceiptFormat.ShowTips)
            {
                PrintVerticalSpacing(10);

                if (tipsSetting.Tip1Amt > 0 || tipsSetting.Tip2Amt > 0 || tipsSetting.Tip3Amt > 0 || tipsSetting.Tip4Amt > 0
                    || tipsSetting.Tip1PercInt > 0 || tipsSetting.Tip2PercInt > 0 || tipsSetting.Tip3PercInt > 0 || tipsSetting.Tip4PercInt > 0)
                {
                    PrintTextLine("Tip Suggestion", ReceiptFormat.TipsSize, Alignment.Center);
                }

                // A base above TipsThreshold gets percentage suggestions. Example: a base of 80
                // with Tip1PercInt 15 prints "15%" and FormatPrice(12). A base at or under the
                // threshold lists the fixed amounts instead.
                if (tipsSetting.TipsThreshold < tips)
                {
                    if (tipsSetting.Tip1PercInt > 0)
                    {
                        PrintTextLine(tipsSetting.Tip1PercInt + "%    " + FormatPrice(tips * tipsSetting.Tip1PercInt / 100), ReceiptFormat.TipsSize, Alignment.Center);
                    }
                    if (tipsSetting.Tip2PercInt > 0)
                    {
                        PrintTextLine(tipsSetting.Tip2PercInt + "%    " + FormatPrice(tips * tipsSetting.Tip2PercInt / 100), ReceiptFormat.TipsSize, Alignment.Center);
                    }
                    if (tipsSetting.Tip3PercInt > 0)
                    {
                        PrintTextLine(tipsSetting.Tip3PercInt + "%    " + FormatPrice(tips * tipsSetting.Tip3PercInt / 100), ReceiptFormat.TipsSize, Alignment.Center);
                    }
                    if (tipsSetting.Tip4PercInt > 0)
                    {
                        PrintTextLine(tipsSetting.Tip4PercInt + "%    " + FormatPrice(tips * tipsSetting.Tip4PercInt / 100), ReceiptFormat.TipsSize, Alignment.Center);
                    }
                }
                else
                {
                    // Each fixed amount is labelled from TipsSetting.Levels at the same index, so
                    // Levels needs at least as many entries as AmtTipsList.
                    for (int i = 0; i < tipsSetting.AmtTipsList.Count; i++)
                    {
                        PrintText(TipsSetting.Levels[i], ReceiptFormat.TipsSize, Alignment.Left, .4, .2);
                        PrintText(tipsSetting.AmtTipsList.ElementAt(i).ToMoney(), ReceiptFormat.TipsSize, Alignment.Right, .2, .6);
                        PrintVerticalSpacing(0);
                    }
                }

                PrintVerticalSpacing(10);

            }
        }

        /// <summary>
        /// The footer text is followed by the configured trailing space at the end of the page.
        /// </summary>
        private void CreateReceiptFooter()
        {
            PrintTextLine(ReceiptFormat.FooterText, ReceiptFormat.FooterTextSize, Alignment.Center);
            PrintVerticalSpacing(ReceiptFormat.FooterSpace);
        }
    }
}
