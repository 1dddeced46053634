/*
 * Prints a one-page summary of a set of credit transactions. Print stores the transactions,
 * operator name, time range and batch flag in fields, then starts the inherited print document.
 * The page handler CreateReceipt reads those fields and draws everything through
 * CreateCreditSummaryReceipt, so the fields must be set before DOCUMENT.Print runs. The page shows
 * overall totals, then one row per upper-cased card type, then a per-card-type list of every
 * transaction.
 */
using PeripheralService.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace PeripheralService.ReceiptPrinting
{
	internal class CreditBatchReceiptBuilder : ReceiptBuilder
	{
		private ICollection<CreditTransaction> Transactions;
		private string Name;
		private DateTime To;
		private DateTime From;
		private bool IsBatch;

		/// <summary>
		/// Replaces the culture of the whole calling thread, not just this builder, with en-US
		/// using negative currency pattern 1. Culture-dependent currency formatting on that thread
		/// then shows negatives as -$n instead of ($n).
		/// </summary>
		internal CreditBatchReceiptBuilder(Printer printer) : base(printer)
		{
			var cultureInfo = new CultureInfo("en-US");
			cultureInfo.NumberFormat.CurrencyNegativePattern = 1;
			Thread.CurrentThread.CurrentCulture = cultureInfo;
		}

		/// <summary>
		/// The arguments are kept in fields because the page handler runs later, inside
		/// DOCUMENT.Print. isBatch switches the labels between "Batch" and "Print". transactions
		/// must not be null, since its Count is logged here.
		/// </summary>
		internal void Print(ICollection<CreditTransaction> transactions, string name, DateTime from, DateTime to, bool isBatch)
		{
			Transactions = transactions;
			Name = name;
			From = from;
			To = to;
			IsBatch = isBatch;

			MainForm.Log.Debug($"Printing batch of {Transactions.Count} transactions");
			DOCUMENT.Print();
		}

		protected override void CreateReceipt(object sender, PrintPageEventArgs e)
		{
			Graphics = e.Graphics;

			CreateCreditSummaryReceipt();

			// Only one page is produced, so however many transactions there are, all of them are
			// drawn on that page.
			e.HasMorePages = false;
		}

		private void CreateCreditSummaryReceipt()
		{
			ResetY();
			// Card types are grouped case-insensitively by upper-casing them, so "Visa" and "VISA"
			// form one group. Groups keep the order in which each type first appears.
			var cardTypes = Transactions.Select(x => x.CardType.ToUpper()).Distinct().ToList();

			// Sales and tips count only Auth, Sale and TipAdj records, and refunds count only
			// Return records. Records with any other status, such as Void, are still counted in
			// Total Transactions.
			decimal totalSale = Transactions.Where(x => x.StatusID == CreditStatus.Auth || x.StatusID == CreditStatus.Sale || x.StatusID == CreditStatus.TipAdj).Sum(item => item.SaleAmount);
			decimal totalTips = Transactions.Where(x => x.StatusID == CreditStatus.Auth || x.StatusID == CreditStatus.Sale || x.StatusID == CreditStatus.TipAdj).Sum(item => item.TipAmount);
			decimal totalRefunds = Transactions.Where(x => x.StatusID == CreditStatus.Return).Sum(item => item.TotalAmount);

			// The end time drops its date part when From and To fall on the same calendar day.
			PrintTextLine($"From {From.ToString("MM-dd-yyyy hh:mm tt")} to {To.ToString((To.Date == From.Date) ? "hh:mm tt" : "MM-dd hh:mm tt")}", 10, 1, 0);
			PrintTextLine(((IsBatch ? "Batch" : "Print") + " Time: " + DateTime.Now.ToString("MM-dd-yyyy hh:mm tt")), 10, 1, 0);
			PrintTextLine((IsBatch ? "Batch" : "Print") + " By: " + Name, 10, 1, 0);

			PrintVerticalSpacing(40);
			PrintTextLine(IsBatch ? "Batch Summary" : "Credit Summary", 14, Alignment.Center, FontStyle.Bold);
			PrintVerticalSpacing(40);

			PrintText("Total Transactions", 12, FontStyle.Bold);
			PrintText(Transactions.Count.ToString(), 14, Alignment.Right, FontStyle.Bold, 0.3, 0.7);
			PrintVerticalSpacing(0);

			PrintText("Total Sales", 12, FontStyle.Bold);
			PrintText(FormatPrice(totalSale), 12, Alignment.Right, FontStyle.Bold, 0.3, 0.7);
			PrintVerticalSpacing(0);

			PrintText("Total Tips", 12, FontStyle.Bold);
			PrintText(FormatPrice(totalTips), 12, Alignment.Right, FontStyle.Bold, 0.3, 0.7);
			PrintVerticalSpacing(0);

			PrintText("Total Refunds", 12, FontStyle.Bold);
			PrintText(FormatPrice(totalRefunds), 12, Alignment.Right, FontStyle.Bold, 0.3, 0.7);
			PrintVerticalSpacing(0);

			PrintText("Total", 14, FontStyle.Bold);
			// Refunds are added exactly as stored here. Unlike the detail section, no Return
			// amount is negated.
			PrintText(FormatPrice(totalSale + totalTips + totalRefunds), 14, Alignment.Right, FontStyle.Bold, 0.3, 0.7);
			PrintVerticalSpacing(50);

			PrintText("Card Type", 8, 0.4);
			PrintText("Sale", 8, Alignment.Right, 0.2, .4);
			PrintText("Tips", 8, Alignment.Right, 0.2, .6);
			PrintText("Total", 8, Alignment.Right, 0.2, .8);
			PrintSolidLine(1, 2);

			foreach (var type in cardTypes)
			{
				// In each card-type row, the Sale column is sales plus that type's refund total,
				// and Total adds tips to that.
				decimal totalRefund = Transactions.Where(x => x.CardType.ToUpper().Equals(type) && x.StatusID == CreditStatus.Return).Sum(item => item.TotalAmount);
				decimal totalSales = Transactions.Where(x => x.CardType.ToUpper().Equals(type) && (x.StatusID == CreditStatus.Auth || x.StatusID == CreditStatus.TipAdj || x.StatusID == CreditStatus.Sale)).Sum(item => item.SaleAmount);
				decimal totalTip = Transactions.Where(x => x.CardType.ToUpper().Equals(type) && (x.StatusID == CreditStatus.Auth || x.StatusID == CreditStatus.TipAdj || x.StatusID == CreditStatus.Sale)).Sum(item => item.TipAmount);

				PrintText(type, 8, 0.4);
				PrintText(FormatPrice(totalSales + totalRefund), 8, Alignment.Right, 0.2, .4);
				PrintText(FormatPrice(totalTip), 8, Alignment.Right, 0.2, .6);
				PrintText(FormatPrice(totalSales + totalTip + totalRefund), 8, Alignment.Right, 0.2, .8);

				PrintVerticalSpacing(0);
			}

			PrintSolidLine(2, 2);

			PrintVerticalSpacing(40);
			PrintText("Credit Transaction Details", 14, Alignment.Center, FontStyle.Bold);
			PrintVerticalSpacing(40);

			foreach (var type in cardTypes)
			{
				// The detail list has no status filter, so voids and other statuses are listed and
				// summed alongside sales and returns.
				var details = Transactions.Where(x => x.CardType.ToUpper().Equals(type)).ToList();

				decimal totalSaleAmount = 0;
				decimal totalTipAmount = 0;

				PrintTextLine(type + "(" + details.Count + ")", 14, FontStyle.Bold);
				PrintVerticalSpacing(40);

				PrintText("Account", 8, 0.4);
				PrintText("Sale", 8, Alignment.Right, 0.2, .4);
				PrintText("Tips", 8, Alignment.Right, 0.2, .6);
				PrintText("Total", 8, Alignment.Right, 0.2, .8);
				PrintSolidLine(1, 2);

				foreach (var item in details)
				{
					// Return rows print their sale and total amounts negated, but their tip is
					// left as is. For example, a Sale of 30 with a tip of 5 plus a Return with a
					// sale of 20 gives a sale subtotal of 10, tips of 5 and a group total of 15.
					decimal saleAmount = item.SaleAmount * (item.StatusID == CreditStatus.Return ? -1 : 1);

					totalSaleAmount += saleAmount;
					totalTipAmount += item.TipAmount;

					decimal totalAmount = item.TotalAmount * (item.StatusID == CreditStatus.Return ? -1 : 1);

					PrintText(item.CardNum, 8, 0.4);
					PrintText(FormatPrice(saleAmount), 8, Alignment.Right, 0.2, .4);
					PrintText(FormatPrice(item.TipAmount), 8, Alignment.Right, 0.2, .6);
					PrintText(FormatPrice(totalAmount), 8, Alignment.Right, 0.2, .8);
					PrintVerticalSpacing(0);
				}

				PrintSolidLine(1, 2);

				PrintText("Total", 10, FontStyle.Bold, 0.4);
				PrintText(FormatPrice(totalSaleAmount), 10, Alignment.Right, FontStyle.Bold, 0.2, .4);
				PrintText(FormatPrice(totalTipAmount), 10, Alignment.Right, FontStyle.Bold, 0.2, .6);
				// The group total is the summed sale plus the summed tips, not a sum of the
				// per-row TotalAmount column.
				PrintText(FormatPrice(totalSaleAmount + totalTipAmount), 10, Alignment.Right, FontStyle.Bold, 0.2, .8);

				PrintDashedLine(2, 10);
			}
		}
	}
}
