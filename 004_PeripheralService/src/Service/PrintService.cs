/*
 * Turns print requests from the point-of-sale side into printed receipts, rendered images and
 * cash-drawer openings. Every request method reads the shared static ReceiptBuilder.StoreData to
 * resolve printers by ID or by role, hands the data to a receipt builder for that document type,
 * prints it Printer.Copies times, and reports the outcome as a CommonResponse. The composite flows
 * call the single-printer methods. PrintSend splits an order's new items into kitchen and label
 * jobs and then runs PrintPacker. Invoice and card-order printing add credit slips through
 * PrintCredit. Drawers are opened through the native OpenDriverCash2 export.
 */
using Newtonsoft.Json;
using PeripheralService.Models;
using PeripheralService.ReceiptPrinting;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web.Http;

namespace PeripheralService.Service
{
    /// <summary>
    /// Stateless apart from the shared StoreData and the MainForm logger, so each call resolves its
    /// printers again and creates its own builder.
    /// </summary>
    public class PrintService : PeripheralService.IService.IPrintService
    {
        /// <summary>
        /// Native export from Drawcash.dll, called with stdcall and ANSI marshalling of the printer
        /// name. Every call in this class passes the same five integer codes unchanged and varies
        /// only the printer name, so the drawer that opens is the one tied to that printer. The
        /// Boolean it returns is not read by any caller here.
        /// </summary>
        [DllImport(@"Drawcash.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "OpenDriverCash2")]
        static extern Boolean OpenDriverCash2(Int32 code1, Int32 code2, Int32 code3, Int32 code4, Int32 code5, String printerName);

        /// <summary>
        /// Prints one order on every sale printer that accepts it. Each printer gets its own try
        /// block, so a missing or failing printer is logged and the loop goes on to the next one.
        /// Because the null checks sit inside the loop, a null order returns the ALERT response
        /// only when at least one sale printer exists; with zero sale printers the method returns
        /// SUCCESS without looking at the order.
        /// </summary>
        public CommonResponse PrintOrder(Order order)
        {
            if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

            // The false argument selects which sale printers GetSalePrinters returns; the same
            // call is used for payouts.
            foreach (var pt in ReceiptBuilder.StoreData.GetSalePrinters(false))
            {
                try
                {
                    if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();
                    if (order == null) return CommonResponse.ALERT("Order cannot be null");

                    // Printers that do not accept this order are skipped silently, with no log
                    // entry and no change to the result.
                    if (pt.SupportsOrder(order))
                    {
                        MainForm.Log.Debug(string.Format("Printing order {0} with seq number {1} on printer {2}", order.ID, order.SeqNum, pt.Name));
                        // One builder serves all copies for this printer, so the copy loop only
                        // repeats Print; a Copies value of zero or less prints nothing.
                        var builder = new SalesReceiptBuilder(pt);
                        for (int i = 0; i < pt.Copies; i++)
                        {
                            // The invoice path passes IncludeCCDetails, Split and IsSelfOrder in
                            // the second, third and fifth positions; an order is always printed
                            // with those off, and PrintSlip differs only by passing true in the
                            // fourth position.
                            builder.Print(order, false, 0, false, false);
                        }
                    }
                }
                catch (InvalidPrinterException)
                {
                    // Logged as an error and not rethrown, so the caller still receives SUCCESS
                    // for this printer.
                    MainForm.Log.Error(string.Format("Computer does not have printer: {0}({1})", pt.Name, pt.ID));
                }
                catch (Exception e)
                {
                    MainForm.Log.Error(string.Format("PrintOrder"), e);
                }
            }
            // Reached whatever happened on the individual printers, so SUCCESS here does not mean
            // that anything was printed.
            return CommonResponse.SUCCESS();

        }

        /// <summary>
        /// Prints an order on a single printer chosen by ID. The outcomes are: MISSING when store
        /// data is not loaded; ALERT when the order is null or the ID resolves to no printer;
        /// SUCCESS when the printer rejects the order, even though nothing prints; MISSING with a
        /// message on InvalidPrinterException; and ERROR carrying the exception for any other
        /// failure.
        /// </summary>
        public CommonResponse PrintOrder(OrderPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.Order != null && printer != null)
                {
                    if (printer.SupportsOrder(receipt.Order))
                    {
                        MainForm.Log.Debug(string.Format("Printing order {0} with seq number {1} on printer {2}", receipt.Order.ID, receipt.Order.SeqNum, printer.Name));
                        var builder = new SalesReceiptBuilder(printer);
                        for (int i = 0; i < printer.Copies; i++)
                        {
                            builder.Print(receipt.Order, false, 0, false, false);
                        }

                        // The drawer opens only after every copy has printed, and only when the
                        // printer accepted the order, so a rejected order never opens it.
                        if (receipt.IsOpenCashDrawer)
                            OpenDriverCash2(27, 112, 0, 128, 128, printer.Name);
                    }
                    return CommonResponse.SUCCESS();
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintOrder"), e);
                return CommonResponse.ERROR(e);
            }
        }

        /// <summary>
        /// Invoice counterpart of the order overload, with the same printer lookup and result
        /// mapping. Unlike the order path, the drawer opens before the copies print. After the
        /// invoice, when credit-card details are requested, it can also print one credit slip per
        /// qualifying card payment.
        /// </summary>
        public CommonResponse PrintOrder(InvoicePrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.Invoice != null && printer != null)
                {
                    if (printer.SupportsOrder(receipt.Invoice))
                    {
                        MainForm.Log.Debug(string.Format("Printing invoice {0} with #{1} on printer {2}", receipt.Invoice.ID, receipt.Invoice.InvoiceNum, printer.Name));
                        var builder = new SalesReceiptBuilder(printer);
                        if (receipt.IsOpenCashDrawer)
                            OpenDriverCash2(27, 112, 0, 128, 128, printer.Name);

                        for (int i = 0; i < printer.Copies; i++)
                        {
                            // Split and IsSelfOrder are passed through unchanged from the request
                            // to the builder.
                            builder.Print(receipt.Invoice, receipt.IncludeCCDetails, receipt.Split, false, receipt.IsSelfOrder);
                        }

                        if (receipt.IncludeCCDetails)
                        {
                            // Keeps only card payments that are not voided and have at least one
                            // transaction, since a later step takes the last transaction of each
                            // payment and would fail on an empty list.
                            List<MapperInvoice_PaymentType> ccList = receipt.Invoice.PaymentList.Where(o => o.PaymentTypeID == PaymentTypeID.CreditCard && !o.IsVoided && o.CreditCardTransactions.Count() > 0).ToList();
                            // When the CCInSalesReceipt setting is on, the first qualifying
                            // payment gets no separate slip. For example, with card payments A, B
                            // and C, only B and C get slips; with a single payment, none is
                            // printed.
                            if (ReceiptBuilder.StoreData.PrinterSetting.CCInSalesReceipt && ccList.Count() > 0)
                            {
                                // Keeps the entries that compare unequal to the first one with !=,
                                // which leaves the list empty when it held just one payment.
                                ccList = ccList.Where(o => o != ccList.First()).ToList();
                            }
                            foreach (var pt in ccList)
                            {
                                CreditTransactionPrintRequest creditReceipt = new CreditTransactionPrintRequest
                                {
                                    PrinterID = receipt.PrinterID,
                                    MainContent = pt.CreditCardTransactions.Last()
                                };
                                // The nested result is discarded. PrintCredit catches its own
                                // exceptions, so a failed slip neither stops the remaining slips
                                // nor changes this method's SUCCESS.
                                PrintCredit(creditReceipt);
                            }
                        }

                    }
                    return CommonResponse.SUCCESS();
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintOrder2"), e);
                // The whole request is serialised into the debug log, so the failing invoice can
                // be inspected later.
                MainForm.Log.Debug(JsonConvert.SerializeObject(receipt));
                return CommonResponse.ERROR(e);
            }
        }

        /// <summary>
        /// Renders the order as a base64 image and sends nothing to the printer. The printer ID
        /// must still resolve, because the builder is created from that printer. SupportsOrder is
        /// not checked, and Copies has no effect here.
        /// </summary>
        public CommonResponse PrintOrderImage(OrderPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.Order != null && printer != null)
                {
                    MainForm.Log.Debug(string.Format("Creating order image {0} with seq number {1} on printer {2}", receipt.Order.ID, receipt.Order.SeqNum, printer.Name));
                    var builder = new SalesReceiptBuilder(printer);
                    // The encoded image travels back as the payload of the SUCCESS response.
                    return CommonResponse.SUCCESS(builder.GenerateAsImageBase64(receipt.Order, false));
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintOrderImage"), e);
                return CommonResponse.ERROR(e);
            }
        }

        /// <summary>
        /// Invoice version of the image renderer. IncludeCCDetails is forwarded, so card details
        /// can appear in the image; there is no split or self-order handling.
        /// </summary>
        public CommonResponse PrintOrderImage(InvoicePrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.Invoice != null && printer != null)
                {
                    MainForm.Log.Debug(string.Format("Creating invoice image {0} with #{1} on printer {2}", receipt.Invoice.ID, receipt.Invoice.InvoiceNum, printer.Name));
                    var builder = new SalesReceiptBuilder(printer);
                    return CommonResponse.SUCCESS(builder.GenerateAsImageBase64(receipt.Invoice, receipt.IncludeCCDetails) );
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintInvoiceImage"), e);
                MainForm.Log.Debug(JsonConvert.SerializeObject(receipt));
                return CommonResponse.ERROR(e);
            }
        }

        /// <summary>
        /// Sends a batch of dishes to one kitchen printer. The whole batch is refused unless every
        /// dish is New or Sent; modified dishes go through the OrderDetailModifiedPrintRequest
        /// overload.
        /// </summary>
        public CommonResponse PrintKitchen(KitchenOrderDetailPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.MainContent != null && printer != null)
                {
                    // All-or-nothing check: if a batch holds New, Sent and one dish in any other
                    // status, the result is an ALERT and none of the dishes print.
                    if (receipt.MainContent.Any(x => x.Status != DetailStatus.New && x.Status != DetailStatus.Sent))
                    {
                        return CommonResponse.ALERT("Modified Details present. Only new or unmodified dishes allowed");
                    }

                    if (printer.SupportsOrder(receipt.MainContent))
                    {
                        MainForm.Log.Debug(string.Format("Sending {0} dishes to printer {1}", receipt.MainContent.Count(), printer.Name));
                        var builder = new KitchenReceiptBuilder(printer);
                        for (int i = 0; i < printer.Copies; i++)
                        {
                            // The dishes are sorted by OrderIndex into a new list for each copy;
                            // the request's own list keeps its order.
                            builder.Print(receipt.MainContent.OrderBy(x => x.OrderIndex).ToList(), receipt.Order);
                        }
                    }
                    return CommonResponse.SUCCESS();
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintKitchen"), e);
                // Only the exception message is returned, unlike the sale paths, which pass the
                // exception object.
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Label counterpart of the kitchen batch. It has no status check and no sorting, so dishes
        /// print in the order they arrived.
        /// </summary>
        public CommonResponse PrintLabel(LabelOrderDetailPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.MainContent != null && printer != null)
                {
                    if (printer.SupportsOrder(receipt.MainContent))
                    {
                        MainForm.Log.Debug(string.Format("Sending {0} dishes to printer {1}", receipt.MainContent.Count(), printer.Name));
                        var builder = new LabelReceiptBuilder(printer);
                        for (int i = 0; i < printer.Copies; i++)
                        {
                            builder.Print(receipt.MainContent, receipt.Order);
                        }
                    }
                    return CommonResponse.SUCCESS();
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintLabel"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Prints card histories with the staff name. There is no SupportsOrder check, so any
        /// printer the ID resolves to receives the job.
        /// </summary>
        public CommonResponse PrintCardHistory(CardHistoryPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.MainContent != null && printer != null)
                {
                    MainForm.Log.Debug(string.Format("Sending {0} card histories to printer {1}", receipt.MainContent.Count(), printer.Name));
                    var builder = new CardHistoryReceiptBuilder(printer);
                    for (int i = 0; i < printer.Copies; i++)
                    {
                        builder.Print(receipt.MainContent, receipt.StaffName);
                    }
                    return CommonResponse.SUCCESS();
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintCardHistory"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Prints one credit-card transaction. It is called directly and by the invoice and
        /// card-order flows; those flows leave OverridePrint unset, so it takes its default value.
        /// </summary>
        public CommonResponse PrintCredit(CreditTransactionPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.MainContent != null && printer != null)
                {
                    MainForm.Log.Debug(string.Format("Sending CC transaction for card {0} to printer {1}", receipt.MainContent.CardNum, printer.Name));
                    var builder = new CreditReceiptBuilder(printer);
                    for (int i = 0; i < printer.Copies; i++)
                    {
                        // OverridePrint is forwarded to the builder on every copy.
                        builder.Print(receipt.MainContent, receipt.OverridePrint);
                    }
                    return CommonResponse.SUCCESS();
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintCredit"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Prints a credit batch summary for the From–To range. The isBatch flag comes from the
        /// caller rather than the request and is forwarded as it is.
        /// </summary>
        public CommonResponse PrintBatch(BatchSummaryPrintRequest receipt, bool isBatch)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.MainContent != null && printer != null)
                {
                    MainForm.Log.Debug(string.Format("Sending Batch to printer {0}", printer.Name));
                    var builder = new CreditBatchReceiptBuilder(printer);
                    for (int i = 0; i < printer.Copies; i++)
                    {
                        builder.Print(receipt.MainContent, receipt.StaffName, receipt.From, receipt.To, isBatch);
                    }
                    return CommonResponse.SUCCESS();
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintBatch"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Prints a card order and its credit slips. The drawer opens before printing and does not
        /// depend on SupportsOrder, which this method never calls.
        /// </summary>
        public CommonResponse PrintCardOrder(CardOrderPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.MainContent != null && printer != null)
                {
                    if (receipt.IsOpenCashDrawer)
                        OpenDriverCash2(27, 112, 0, 128, 128, printer.Name);

                    MainForm.Log.Debug(string.Format("Sending card order on terminal {0} to printer {1}", receipt.MainContent.Terminal, printer.Name));
                    var builder = new CardOrderReceiptBuilder(printer);
                    for (int i = 0; i < printer.Copies; i++)
                    {
                        // Reprint is forwarded so the builder can tell a reprint from a first
                        // print.
                        builder.Print(receipt.MainContent, receipt.Reprint);
                    }

                    // Unlike the invoice flow, this filter does not exclude voided payments; it
                    // only needs the credit-card type and at least one transaction.
                    List<MapperCardInvoice_PaymentType> ccList = receipt.MainContent.PaymentList.Where(o => o.PaymentTypeID == PaymentTypeID.CreditCard && o.CreditCardTransactions.Count() > 0).ToList();
                    // Same first-payment rule as the invoice flow: when CCInSalesReceipt is on,
                    // the first qualifying payment gets no separate slip.
                    if (ReceiptBuilder.StoreData.PrinterSetting.CCInSalesReceipt && ccList.Count() > 0)
                    {
                        ccList = ccList.Where(o => o != ccList.First()).ToList();
                    }
                    foreach (var pt in ccList)
                    {
                        CreditTransactionPrintRequest creditReceipt = new CreditTransactionPrintRequest
                        {
                            PrinterID = receipt.PrinterID,
                            MainContent = pt.CreditCardTransactions.Last()
                        };
                        PrintCredit(creditReceipt);
                    }

                    return CommonResponse.SUCCESS();
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintCardOrder"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Prints a closeout report. The method returns inside the loop, so only the first printer
        /// from GetCloseoutPrinters prints. It returns ALERT when there are no closeout printers or
        /// the report is null. No InvalidPrinterException handler exists here, and nothing is
        /// logged; every failure becomes ERROR.
        /// </summary>
        public CommonResponse PrintCloseout(CloseOut receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                IEnumerable<Printer> pts = ReceiptBuilder.StoreData.GetCloseoutPrinters();

                foreach (var pt in pts)
                {
                    if (receipt != null)
                    {
                        var builder = new CloseoutReceiptBuilder(pt);
                        for (int i = 0; i < pt.Copies; i++)
                        {
                            builder.Print(receipt);
                        }
                        return CommonResponse.SUCCESS();
                    }
                }
                return CommonResponse.ALERT();
            }
            catch (Exception e)
            {
                return CommonResponse.ERROR(e);
            }
        }

        /// <summary>
        /// Renders a closeout report as a base64 image and returns it in the SUCCESS response; a
        /// null report gives ALERT.
        /// </summary>
        public CommonResponse GetCloseoutImage(CloseOut closeout)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                ReceiptBuilder.StoreData.GetCloseoutPrinters().FirstOrDefault();

                if (closeout != null)
                {
                    // The builder is created with a null printer, so the image is produced without
                    // any printer.
                    var builder = new CloseoutReceiptBuilder(null);
                    return CommonResponse.SUCCESS(builder.GenerateCloseoutImageBase64(closeout));
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (Exception e)
            {
                return CommonResponse.ERROR(e);
            }
        }

        /// <summary>
        /// Prints a single modified dish on a kitchen printer. The checks run in order: missing
        /// content or printer gives ALERT; a New or Sent dish is refused; the two contents must
        /// share an ID. Only then is SupportsOrder consulted, and a rejection there still returns
        /// SUCCESS.
        /// </summary>
        public CommonResponse PrintKitchen(OrderDetailModifiedPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                Printer printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.MainContent == null || receipt.SubContent == null || printer == null)
                {
                    return CommonResponse.ALERT();
                }

                if (receipt.MainContent.Status == DetailStatus.New || receipt.MainContent.Status == DetailStatus.Sent)
                {
                    return CommonResponse.ALERT("Only modified dishes allowed");
                }

                // MainContent and SubContent must describe the same order detail; differing IDs
                // give the "Order Detail Mismatch" alert and nothing prints.
                if (!receipt.SubContent.ID.Equals(receipt.MainContent.ID))
                {
                    return CommonResponse.ALERT("Order Detail Mismatch");
                }

                if (printer.SupportsOrder(receipt.MainContent))
                {
                    MainForm.Log.Debug(string.Format("Sending modified item to printer {0}", printer.Name));
                    var builder = new KitchenReceiptBuilder(printer);
                    for (int i = 0; i < printer.Copies; i++)
                    {
                        // Both the changed detail and its paired SubContent go to the builder,
                        // together with the parent order.
                        builder.Print(receipt.MainContent, receipt.SubContent, receipt.Order);
                    }
                }
                return CommonResponse.SUCCESS();
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintKitchen"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }
        /// <summary>
        /// Label counterpart of the modified-dish kitchen print, with the same validation sequence;
        /// only the builder differs.
        /// </summary>
        public CommonResponse PrintLabel(OrderDetailModifiedPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                Printer printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.MainContent == null || receipt.SubContent == null || printer == null)
                {
                    return CommonResponse.ALERT();
                }

                if (receipt.MainContent.Status == DetailStatus.New || receipt.MainContent.Status == DetailStatus.Sent)
                {
                    return CommonResponse.ALERT("Only modified dishes allowed");
                }

                if (!receipt.SubContent.ID.Equals(receipt.MainContent.ID))
                {
                    return CommonResponse.ALERT("Order Detail Mismatch");
                }

                if (printer.SupportsOrder(receipt.MainContent))
                {
                    MainForm.Log.Debug(string.Format("Sending modified item to printer {0}", printer.Name));
                    var builder = new LabelReceiptBuilder(printer);
                    for (int i = 0; i < printer.Copies; i++)
                    {
                        builder.Print(receipt.MainContent, receipt.SubContent, receipt.Order);
                    }
                }
                return CommonResponse.SUCCESS();
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintLabel2"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Opens the drawer attached to the printer with the given ID without printing anything. An
        /// unknown ID still returns SUCCESS, because a null printer only skips the native call.
        /// </summary>
        public CommonResponse OpenCashDrawer(PrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                Printer printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (printer != null)
                {
                    MainForm.Log.Debug(string.Format("Opening cash drawer connected to printer {0}", printer.Name));
                    OpenDriverCash2(27, 112, 0, 128, 128, printer.Name);
                }
                return CommonResponse.SUCCESS();
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to access: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("OpenCashDrawer"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Prints everything for an order's New items. It groups New details by printer ID into
        /// kitchen and label jobs and sends each group through PrintKitchen or PrintLabel. The
        /// results of those calls are ignored; the packer result becomes the response. A detail
        /// appears in the group of every printer its menu item lists.
        /// </summary>
        public CommonResponse PrintSend(Order order)
        {
            if (order == null)
            {
                return CommonResponse.ALERT("Order cannot be null");
            }

            if (order.BranchID == null)
            {
                return CommonResponse.ALERT("Order cannot be null");
            }

            try
            {
                // Keyed by printer ID, so dishes bound for the same printer share one job. For
                // example, A (New) on printers K1 and L1 and B (New) on K1 give kitchen {K1: [A,
                // B]} and label {L1: [A]}; a Sent dish C is not collected.
                Dictionary<string /*printerID*/, List<Details>> kitchen = new Dictionary<string, List<Details>>();
                Dictionary<string /*printerID*/, List<Details>> label = new Dictionary<string, List<Details>>();
                foreach (var detail in order.DetailsList.Where(x => x.Status == DetailStatus.New))
                {
                    foreach (Printer pt in detail.GetMenuItem().GetPrinters())
                    {
                        // Printers of any type other than Kitchen or Label are ignored here;
                        // packer printers are handled later by PrintPacker.
                        if (pt.GetReceiptType() == PrinterType.Kitchen)
                        {
                            if (kitchen.ContainsKey(pt.ID))
                            {
                                kitchen[pt.ID].Add(detail);
                            }
                            else
                            {
                                kitchen.Add(pt.ID, new List<Details> { detail });
                            }
                        }
                        else if (pt.GetReceiptType() == PrinterType.Label)
                        {
                            if (label.ContainsKey(pt.ID))
                            {
                                label[pt.ID].Add(detail);
                            }
                            else
                            {
                                label.Add(pt.ID, new List<Details> { detail });
                            }
                        }
                    }
                }

                MainForm.Log.Debug(string.Format("Send all requested for order {0} with seq number {1}", order.ID, order.SeqNum));
                // The second and third numbers are counts of printers, not of items; in the
                // example above they would be 1 and 1.
                MainForm.Log.Debug(string.Format("Order contains {0} items, {1} for kitchen and {2} for label", order.DetailsList.Count(), kitchen.Count(), label.Count()));


                foreach (var items in kitchen)
                {
                    KitchenOrderDetailPrintRequest printRequest = new KitchenOrderDetailPrintRequest
                    {
                        MainContent = items.Value,
                        Order = order,
                        PrinterID = items.Key
                    };
                    // Only New details were collected, so PrintKitchen's New-or-Sent check always
                    // passes for these groups.
                    PrintKitchen(printRequest);
                }

                foreach (var items in label)
                {
                    LabelOrderDetailPrintRequest printRequest = new LabelOrderDetailPrintRequest
                    {
                        MainContent = items.Value,
                        Order = order,
                        PrinterID = items.Key
                    };
                    PrintLabel(printRequest);
                }

                // Runs after all kitchen and label jobs have been attempted. Its response is what
                // the caller sees, whatever happened to those jobs.
                return PrintPacker(order);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintSend"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Variant of the modified-dish kitchen print with no status or ID checks. Any pair of
        /// non-null contents is printed once the printer resolves and accepts it.
        /// </summary>
        public CommonResponse PrintKitchen(NEWOrderDetailModifiedPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                Printer printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.MainContent == null || receipt.SubContent == null || printer == null)
                {
                    return CommonResponse.ALERT();
                }

                if (printer.SupportsOrder(receipt.MainContent))
                {
                    MainForm.Log.Debug(string.Format("Sending modified item to printer {0}", printer.Name));
                    var builder = new KitchenReceiptBuilder(printer);
                    for (int i = 0; i < printer.Copies; i++)
                    {
                        builder.Print(receipt.MainContent, receipt.SubContent, receipt.Order);
                    }
                }
                return CommonResponse.SUCCESS();
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintKitchen"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }
        /// <summary>
        /// Label counterpart of the unchecked modified-dish variant above.
        /// </summary>
        public CommonResponse PrintLabel(NEWOrderDetailModifiedPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                Printer printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.MainContent == null || receipt.SubContent == null || printer == null)
                {
                    return CommonResponse.ALERT();
                }

                if (printer.SupportsOrder(receipt.MainContent))
                {
                    MainForm.Log.Debug(string.Format("Sending modified item to printer {0}", printer.Name));
                    var builder = new LabelReceiptBuilder(printer);
                    for (int i = 0; i < printer.Copies; i++)
                    {
                        builder.Print(receipt.MainContent, receipt.SubContent, receipt.Order);
                    }
                }
                return CommonResponse.SUCCESS();
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintLabel2"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Prints deletion notices to the kitchen for an order's Sent items. Details are grouped by
        /// kitchen printer as in PrintSend. Each printer then prints those items as deleted, inside
        /// its own try block, so a failing printer is logged and skipped; the final result is
        /// SUCCESS.
        /// </summary>
        public CommonResponse PrintVoidKitchen(Order order)
        {
            if (order == null)
            {
                return CommonResponse.ALERT("Order cannot be null");
            }

            if (order.BranchID == null)
            {
                return CommonResponse.ALERT("Order cannot be null");
            }

            try
            {
                Dictionary<string /*printerID*/, List<Details>> kitchen = new Dictionary<string, List<Details>>();
                // Only Sent details are collected, since New ones never reached a kitchen printer.
                foreach (var detail in order.DetailsList.Where(x => x.Status == DetailStatus.Sent))
                {
                    foreach (Printer pt in detail.GetMenuItem().GetPrinters())
                    {
                        if (pt.GetReceiptType() == PrinterType.Kitchen)
                        {
                            if (kitchen.ContainsKey(pt.ID))
                            {
                                kitchen[pt.ID].Add(detail);
                            }
                            else
                            {
                                kitchen.Add(pt.ID, new List<Details> { detail });
                            }
                        }
                    }
                }

                MainForm.Log.Debug(string.Format("Void order {0} with seq number {1}", order.ID, order.SeqNum));


                foreach (var items in kitchen)
                {
                    try
                    {
                        // This check runs inside the loop, so MISSING is returned only when at
                        // least one kitchen group exists; with no groups the method returns
                        // SUCCESS.
                        if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                        Printer printer = ReceiptBuilder.StoreData.GetPrinter(items.Key);
                        // Acceptance is judged against the whole order rather than the grouped
                        // items, and PrintAsDeleted also receives the whole order along with that
                        // printer's items.
                        if (printer.SupportsOrder(order))
                        {
                            MainForm.Log.Debug(string.Format("Sending {0} deleted items to printer {1}", items.Value.Count, printer.Name));
                            var builder = new KitchenReceiptBuilder(printer);
                            for (int i = 0; i < printer.Copies; i++)
                            {
                                builder.PrintAsDeleted(order, items.Value);
                            }
                        }
                    }
                    catch (InvalidPrinterException)
                    {
                        MainForm.Log.Error("Unable to print to: " + items.Key);
                    }
                    catch (Exception e)
                    {
                        MainForm.Log.Error(string.Format("PrintKitchen"), e);
                    }
                }
                return CommonResponse.SUCCESS();
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintVoidKitchen"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Prints the packer receipt on every packer printer that accepts the order. When no detail
        /// has a quantity above zero, it returns SUCCESS at once without printing; for example, an
        /// order whose only lines have Qty 0 prints nothing.
        /// </summary>
        public CommonResponse PrintPacker(Order order)
        {
            if (order == null)
            {
                return CommonResponse.ALERT("Order cannot be null");
            }

            if (order.BranchID == null)
            {
                return CommonResponse.ALERT("Order cannot be null");
            }

            if (order.DetailsList.Where(x => x.Qty > 0).Count() < 1)
            {
                return CommonResponse.SUCCESS();
            }

            try
            {
                MainForm.Log.Debug(string.Format("Sending packer for order {0} #{1}", order.ID, order.OrderNum));
                // No per-printer try here: an exception on one printer ends the loop and returns
                // ERROR, so later packer printers do not print.
                foreach (var pt in ReceiptBuilder.StoreData.GetPackerPrinters().Where(x => x.SupportsOrder(order)))
                {
                    var builder = new PackerReceiptBuilder(pt);
                    for (int i = 0; i < pt.Copies; i++)
                    {
                        builder.Print(order);
                    }
                }
                return CommonResponse.SUCCESS();
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintPacker"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Prints a payout on every sale printer. For cash payouts the drawer on each of those
        /// printers is opened after its copies. An exception on any printer stops the loop and
        /// returns ERROR.
        /// </summary>
        public CommonResponse PrintPayout(Payout payout)
        {
            if (payout == null)
            {
                return CommonResponse.ALERT("Payout cannot be null");
            }

            try
            {
                MainForm.Log.Debug(string.Format("Sending payout for {0}", payout.PayoutTo));
                foreach (var pt in ReceiptBuilder.StoreData.GetSalePrinters(false))
                {
                    var builder = new PayoutReceiptBuilder(pt);
                    for (int i = 0; i < pt.Copies; i++)
                    {
                        builder.Print(payout);
                    }

                    if (payout.PaymentTypeID == PaymentTypeID.Cash)
                        OpenDriverCash2(27, 112, 0, 128, 128, pt.Name);
                }
                return CommonResponse.SUCCESS();
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintPayout"), e);
                return CommonResponse.ERROR(null, e.Message);
            }
        }

        /// <summary>
        /// Prints a single slip for the order, ignoring Copies. The fourth builder argument is true
        /// here, which is the only difference from the normal order print.
        /// </summary>
        public CommonResponse PrintSlip(OrderPrintRequest receipt)
        {
            try
            {
                if (ReceiptBuilder.StoreData == null) return CommonResponse.MISSING();

                var printer = ReceiptBuilder.StoreData.GetPrinter(receipt.PrinterID);
                if (receipt.Order != null && printer != null)
                {
                    if (printer.SupportsOrder(receipt.Order))
                    {
                        MainForm.Log.Debug(string.Format("Printing order slip {0} with seq number {1} on printer {2}", receipt.Order.ID, receipt.Order.SeqNum, printer.Name));
                        var builder = new SalesReceiptBuilder(printer);
                        builder.Print(receipt.Order, false, 0, true, false);
                    }
                    return CommonResponse.SUCCESS();
                }
                else
                {
                    return CommonResponse.ALERT();
                }
            }
            catch (InvalidPrinterException)
            {
                MainForm.Log.Error("Unable to print to: " + receipt.PrinterID);
                return CommonResponse.MISSING(null, "Computer does not have printer: " + receipt.PrinterID);
            }
            catch (Exception e)
            {
                MainForm.Log.Error(string.Format("PrintSlip"), e);
                return CommonResponse.ERROR(e);
            }
        }

    }

}
