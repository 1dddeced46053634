/*
 * Prints a gift card's transaction history as a one-page receipt. Print stores the history and the
 * printer's name in fields and then starts the document. CreateReceipt, called with the page's
 * PrintPageEventArgs, draws from those fields, so Print must set them before printing starts. The
 * card's last digits and its balance come from the final entry of the collection, and every entry
 * becomes one row of date, branch and signed amount.
 */
using PeripheralService.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace PeripheralService.ReceiptPrinting
{
    internal class CardHistoryReceiptBuilder : ReceiptBuilder
    {
        private ICollection<GiftCardTranHistory> History;
        private string PrintedBy;

        internal CardHistoryReceiptBuilder(Printer printer) : base(printer)
        {

        }

        internal void Print(ICollection<GiftCardTranHistory> history, string printedBy)
        {
            History = history;
            PrintedBy = printedBy;

            MainForm.Log.Debug(string.Format("Printing card history"));

            DOCUMENT.Print();
        }

        #region Implementations
        protected override void CreateReceipt(object sender, PrintPageEventArgs e)
        {
            Graphics = e.Graphics;

            // A null history leaves the page blank; an empty collection is not checked here before
            // CreateHistoryReceipt calls Last on it.
            if (History != null)
            {
                CreateHistoryReceipt();
            }

            // The whole history goes on one page, however many entries it has.
            e.HasMorePages = false;
        }
        #endregion

        #region Helpers
        private void CreateHistoryReceipt()
        {
            ResetY();
            var last = History.Last();

            // Keeps at most the last four characters: "1234567890" gives "7890", while "12" stays
            // "12" because Max clamps the start index at 0.
            var cardNum = last.CardNumber.Substring(Math.Max(0, last.CardNumber.Length - 4));

            PrintTextLine("Print Time: " + DateTime.Now.ToString("MM-dd-yy hh:mm tt"), 10, 1);
            PrintTextLine("Printed By: " + PrintedBy, 10, 1);
            PrintVerticalSpacing(40);

            PrintTextLine("Gift Card History", 14, Alignment.Center, FontStyle.Bold, 1);
            PrintVerticalSpacing(40);

            PrintText("Card Ending In:", 14, FontStyle.Bold, 0.6);
            PrintText(cardNum, 14, Alignment.Right, FontStyle.Bold, 0.4, 0.6);
            PrintVerticalSpacing(0);

            PrintText("Balance:", 14, FontStyle.Bold, 0.6);
            PrintText(FormatPrice(last.Balance, showCurrencySymbol: true), 14, Alignment.Right, FontStyle.Bold, 0.4, 0.6);
            PrintVerticalSpacing(0);

            // The three headings use the same widths and offsets as the rows below (0.25, 0.5 from
            // 0.25, 0.25 from 0.75), so each value sits under its heading.
            PrintText("Date", 9, 0.25);
            PrintText("Branch", 9, 0.5, 0.25);
            PrintText("Amount", 9, Alignment.Right, 0.25, 0.75);

            PrintSolidLine();

            foreach (var tran in History)
            {
                PrintText(tran.TranDate.ToString("MM-dd-yy"), 9, 0.25);
                PrintText(tran.BranchName, 9, 0.5, 0.25);
                // Expense entries get a leading minus sign; every other transaction type prints
                // its amount unsigned.
                PrintText(((tran.TranType == GiftCardTransType.Expense) ? "-" : "") + FormatPrice(tran.Amt, showCurrencySymbol: true), 9, Alignment.Right, 0.25, 0.75);
                PrintVerticalSpacing(0);
            }

            PrintSolidLine();

            PrintText("Balance:", 11, FontStyle.Bold, 0.6);
            PrintText(FormatPrice(last.Balance, showCurrencySymbol: true), 11, Alignment.Right, FontStyle.Bold, 0.4, 0.6);
            PrintVerticalSpacing(0);
        }
        #endregion
    }
}
