/*
 * Prints a credit card receipt for one transaction as a merchant copy, a customer copy or both.
 * Print stores the transaction, the SalesReceipt format and the printer's branch in fields. It
 * then sets IsMerchantCopy and calls DOCUMENT.Print once for each copy. The page handler reads
 * these fields to draw the header, card details, amounts, tip suggestions, and either a signature
 * block or a copy label.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using PeripheralService.ReceiptPrinting.Formats;
using PeripheralService.Models;

namespace PeripheralService.ReceiptPrinting
{
	internal class CreditReceiptBuilder : ReceiptBuilder
	{
		private SalesReceipt ReceiptFormat;
		private CreditTransaction Transaction;
		private Branch Branch;
		private bool IsMerchantCopy;

		internal CreditReceiptBuilder(Printer printer) : base(printer) { }

		/// <summary>
		/// CCReceiptPrintAction picks the copies: an even value prints the merchant copy, and a
		/// value below 2 prints the customer copy. So 0 prints both, 1 prints customer only, 2
		/// prints merchant only and 3 prints neither. overridePrint forces both copies.
		/// </summary>
		internal void Print(CreditTransaction transaction, bool overridePrint)
		{
			// The header and tip code read ReceiptFormat, so the printer's Format must be a
			// SalesReceipt.
			ReceiptFormat = PRINTER.Format as SalesReceipt;
			Transaction = transaction;
			Branch = StoreData.GetBranch(PRINTER.BranchID);

			if (StoreData.PrinterSetting.CCReceiptPrintAction % 2 == 0 || overridePrint)
			{
				// IsMerchantCopy must be set before each Print call, because the page handler
				// reads it to choose between the signature block and the copy label.
				IsMerchantCopy = true;
				MainForm.Log.Debug($"Printing Merchant Copy");

				DOCUMENT.Print();
			}

			if (StoreData.PrinterSetting.CCReceiptPrintAction >= 2 && !overridePrint) return;

			IsMerchantCopy = false;

			MainForm.Log.Debug($"Printing Customer Copy");

			DOCUMENT.Print();
		}

		protected override void CreateReceipt(object sender, PrintPageEventArgs e)
		{
			// Nothing is drawn when there is no transaction. It is also skipped when the batch is
			// still open and the terminal type is default or the terminal IP is blank. A
			// batch-closed transaction is drawn whatever its terminal fields hold.
			if (Transaction == null || !Transaction.IsBatchClosed && (Transaction.CreditTerminalType == default || string.IsNullOrWhiteSpace(Transaction.TerminalIP))) return;

			Graphics = e.Graphics;

			CreateCreditTransReceipt();

			e.HasMorePages = false;
		}

		private void CreateCreditTransReceipt()
		{
			ResetY();
			CreateReceiptHeader(Transaction.InvoiceNumber, Transaction.TransactionTime, Transaction.PosName, StoreData.GetStaffName(Transaction.ServerID), Transaction.TableName, Transaction.GuestNum);

			PrintText("Invoice #", 9, FontStyle.Bold);
			PrintText(Transaction.InvoiceNumber, 9, Alignment.Right, FontStyle.Bold);
			PrintVerticalSpacing(0);

			PrintText("Name", 9, FontStyle.Bold);
			PrintText(Transaction.NameOnCard, 9, Alignment.Right, FontStyle.Bold);
			PrintVerticalSpacing(0);

			PrintText("Account", 9, FontStyle.Bold);
			// Only what CardNum holds is printed after the fixed XXXX prefix.
			PrintText("XXXX" + Transaction.CardNum, 9, Alignment.Right, FontStyle.Bold);
			PrintVerticalSpacing(0);

			PrintText("Card Type", 9, FontStyle.Bold);
			PrintText(Transaction.CardType, 9, Alignment.Right, FontStyle.Bold);
			PrintVerticalSpacing(0);

			PrintText("Auth Code", 9, FontStyle.Bold);
			PrintText(Transaction.AuthCode, 9, Alignment.Right, FontStyle.Bold);
			PrintVerticalSpacing(0);

			PrintText("Transaction Type", 9, FontStyle.Bold);
			PrintText(Transaction.GetStatusName(), 9, Alignment.Right, FontStyle.Bold);
			PrintVerticalSpacing(0);

			PrintSolidLine(2, 2);

			PrintText("Amount", 9, Alignment.Right, FontStyle.Bold, 0.5);
			PrintText(FormatPrice(Transaction.SaleAmount), 9, Alignment.Right, FontStyle.Bold, 0.5, .5);

			// Returns show only the Amount row, with no Tip or Total rows.
			if (Transaction.StatusID != CreditStatus.Return)
			{
				// With no tip entered on a non-void transaction, the rows get 36 units of spacing
				// instead of 10 and blank underlines. This leaves room for the tip and total to be
				// written by hand.
				PrintVerticalSpacing((Transaction.TipAmount > 0 || Transaction.StatusID == CreditStatus.Void) ? 10 : 36);
				PrintText("Tip", 9, Alignment.Right, FontStyle.Bold, 0.5);
				PrintText((Transaction.TipAmount > 0 || Transaction.StatusID == CreditStatus.Void) ? FormatPrice(Transaction.TipAmount) : "________________", 9, Alignment.Right, FontStyle.Bold, 0.5, .5);

				PrintVerticalSpacing((Transaction.TipAmount > 0 || Transaction.StatusID == CreditStatus.Void) ? 10 : 36);
				PrintText("Total", 9, Alignment.Right, FontStyle.Bold, 0.5);
				PrintText((Transaction.TipAmount > 0 || Transaction.StatusID == CreditStatus.Void) ? FormatPrice(Transaction.TotalAmount) : "________________", 9, Alignment.Right, FontStyle.Bold, 0.5, .5);
			}

			PrintVerticalSpacing(8);

			// Tip suggestions are based on SaleAmount and are left out for returns and voids.
			if (Transaction.StatusID != CreditStatus.Return && Transaction.StatusID != CreditStatus.Void)
			{
				CreateTipSuggestion(Transaction.SaleAmount);
			}

			if (IsMerchantCopy)
			{
				PrintVerticalSpacing(8);
				PrintTextLine("I AGREE TO PAY THE ABOVE TOTAL AMOUNT ACCORDING TO THE CARD ISSUER AGREEMENT", 9, fontStyle: FontStyle.Regular);

				PrintVerticalSpacing(8);

				// A stored signature is drawn as an image. Otherwise the same 50 units of height
				// are left blank above the signature line.
				if (!string.IsNullOrWhiteSpace(Transaction.Signature))
				{
					PrintImageLine(Transaction.Signature, .65, Alignment.Center, 50);
				}
				else
				{
					PrintVerticalSpacing(50);
				}

				PrintSolidLine(2, 2);
				PrintTextLine("Signature", 9, fontStyle: FontStyle.Regular);
				PrintVerticalSpacing(6);
				PrintTextLine("(Merchant Copy)", 9, fontStyle: FontStyle.Regular);
			}
			else
			{
				PrintVerticalSpacing(8);
				PrintTextLine("(Customer Copy)", 9, fontStyle: FontStyle.Regular);
			}
		}

		/// <summary>
		/// Each header section appears only when its ReceiptFormat flag is on. Store info also
		/// needs a branch, and the order number, table, terminal and server rows need non-empty
		/// values. HeaderText and the closing solid line are always printed.
		/// </summary>
		private void CreateReceiptHeader(string orderNum, DateTime orderTime, string terminal, string staffName, string tableName, int guestNum)
		{
			PrintVerticalSpacing(ReceiptFormat.HeaderSpace);

			if (ReceiptFormat.ShowLogo && StoreData.HasLogo)
			{
				PrintImageLine(StoreData.Logo, .5, Alignment.Center, 400);
			}

			if (ReceiptFormat.ShowOrderNumber && !string.IsNullOrEmpty(orderNum))
			{
				PrintTextLine("#" + orderNum, ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Bold);
			}

			if (ReceiptFormat.ShowStoreInfo && Branch != null)
			{
				PrintTextLine(Branch.Name, ReceiptFormat.StoreInfoSize, Alignment.Center, FontStyle.Regular);
				PrintTextLine(Branch.Street, ReceiptFormat.StoreInfoSize, Alignment.Center, FontStyle.Regular);
				PrintTextLine(Branch.City + " " + Branch.State + " " + Branch.Zip, ReceiptFormat.StoreInfoSize, Alignment.Center, FontStyle.Regular);
				PrintTextLine(Branch.GetFormattedPhone(), ReceiptFormat.StoreInfoSize, Alignment.Center, FontStyle.Regular);
			}

			PrintTextLine(ReceiptFormat.HeaderText, 10, Alignment.Center, FontStyle.Regular);
			PrintVerticalSpacing(30);

			if (ReceiptFormat.ShowCashierInfo)
			{
				PrintSolidLine(2, 2);

				if (!string.IsNullOrEmpty(tableName))
				{
					PrintText($"Table: {tableName}", ReceiptFormat.CashierInfoSize, FontStyle.Bold);
					PrintText($"Guests: {guestNum}", ReceiptFormat.CashierInfoSize, Alignment.Right);
					PrintVerticalSpacing(0);
				}

				if (ReceiptFormat.ShowOrderTime)
				{
					PrintText(orderTime.ToString("MM-dd-yy h:mm tt"), ReceiptFormat.OrderTimeSize);
				}

				if (!string.IsNullOrEmpty(terminal))
				{
					PrintText("T: " + terminal, ReceiptFormat.CashierInfoSize, Alignment.Center);
				}

				if (!string.IsNullOrEmpty(staffName))
				{
					PrintText($"Server: {staffName}", ReceiptFormat.CashierInfoSize, Alignment.Right);
				}
			}

			PrintSolidLine(2, 2);
		}

		/// <summary>
		/// The tips argument is the sale amount. The heading appears only if some fixed amount or
		/// percentage setting is positive. A sale strictly above TipsThreshold gets percentage
		/// lines. For example, a sale of 50 with Tip1PercInt 18 prints "18%" and FormatPrice(9). A
		/// sale at or below the threshold gets the fixed amount list instead.
		/// </summary>
		private void CreateTipSuggestion(decimal tips)
		{
			var tipsSetting = StoreData.TipsSetting;

			if (ReceiptFormat.ShowTips)
			{
				PrintVerticalSpacing(10);
				if (tipsSetting.Tip1Amt > 0 || tipsSetting.Tip2Amt > 0 || tipsSetting.Tip3Amt > 0 || tipsSetting.Tip4Amt > 0 ||
					tipsSetting.Tip1PercInt > 0 || tipsSetting.Tip2PercInt > 0 || tipsSetting.Tip3PercInt > 0 || tipsSetting.Tip4PercInt > 0)
				{
					PrintTextLine("Tip Suggestion", ReceiptFormat.TipsSize, Alignment.Center, FontStyle.Regular);
				}

				if (tipsSetting.TipsThreshold < tips)
				{
					if (tipsSetting.Tip1PercInt > 0)
					{
						PrintTextLine(tipsSetting.Tip1PercInt + "%    " + FormatPrice(tips * tipsSetting.Tip1PercInt / 100), ReceiptFormat.TipsSize, Alignment.Center, FontStyle.Regular);
					}

					if (tipsSetting.Tip2PercInt > 0)
					{
						PrintTextLine(tipsSetting.Tip2PercInt + "%    " + FormatPrice(tips * tipsSetting.Tip2PercInt / 100), ReceiptFormat.TipsSize, Alignment.Center, FontStyle.Regular);
					}

					if (tipsSetting.Tip3PercInt > 0)
					{
						PrintTextLine(tipsSetting.Tip3PercInt + "%    " + FormatPrice(tips * tipsSetting.Tip3PercInt / 100), ReceiptFormat.TipsSize, Alignment.Center, FontStyle.Regular);
					}

					if (tipsSetting.Tip4PercInt > 0)
					{
						PrintTextLine(tipsSetting.Tip4PercInt + "%    " + FormatPrice(tips * tipsSetting.Tip4PercInt / 100), ReceiptFormat.TipsSize, Alignment.Center, FontStyle.Regular);
					}
				}
				else
				{
					for (int i = 0; i < tipsSetting.AmtTipsList.Count; i++)
					{
						// Labels come from TipsSetting.Levels by the same index, so Levels needs
						// at least as many entries as AmtTipsList.
						PrintText(TipsSetting.Levels[i], ReceiptFormat.TipsSize, Alignment.Left, 0.4, 0.2);
						PrintText(tipsSetting.AmtTipsList.ElementAt(i).ToMoney(), ReceiptFormat.TipsSize, Alignment.Right, 0.2, 0.6);
						PrintVerticalSpacing(0);
					}
				}

				PrintVerticalSpacing(10);
			}
		}
	}
}
