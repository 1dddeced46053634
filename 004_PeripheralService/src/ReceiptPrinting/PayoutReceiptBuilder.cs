/*
 * Prints a single-page payout record on the printer handed to the constructor. Print stores the
 * payout and the branch, then starts the base class's PrintDocument. That document raises
 * PrintPage, which calls CreateReceipt, and CreateReceipt draws the receipt with the base helpers.
 * The stored fields therefore must be set before the document prints, because the drawing reads
 * them.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using static PeripheralService.MainForm;
using static PeripheralService.ReceiptPrinting.ReceiptUtils;
using PALanguage = PeripheralService.Models.Language;
using PARoundingRule = PeripheralService.Models.RoundingRule;
using PARoundingType = PeripheralService.Models.RoundingType;

namespace PeripheralService.ReceiptPrinting
{
    /// <summary>
    /// A receipt builder class to build a payout receipt.
    /// </summary>
    internal class PayoutReceiptBuilder : ReceiptBuilder
    {
        private Models.Payout Payout;
        private Models.Branch Branch;

        /// <summary>
        /// Constructor for PayoutReceiptBuilder class.
        /// </summary>
        /// <param name="printer">The printer to print to.</param>
        internal PayoutReceiptBuilder(Models.Printer printer) : base(printer) { return; }

        /// <summary>
        /// Triggers printing for Payout receipt.
        /// </summary>
        internal void Print(Models.Payout po)
        {
            // The page handler runs only inside DOCUMENT.Print(), so it reads this field rather
            // than taking a parameter.
            Payout = po;
            // The branch comes from the printer's BranchID, not from the payout. A null result
            // only drops the header.
            Branch = StoreData.GetBranch(PRINTER.BranchID);

            // A null payout prints nothing, which keeps CreatePayoutReceipt from reading a null
            // Payout.
            if (Payout != null)
            {
                Log.Debug($"Printing receipt");
                DOCUMENT.Print();
            }
        }

        /// <summary>
        /// EventHandler for PrintPage in DOCUMENT which builds the receipt.
        /// </summary>
        protected override void CreateReceipt(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Every base drawing helper draws through this field, so it must be assigned before
            // any of them runs.
            Graphics = e.Graphics;
            CreatePayoutReceipt();
            // The whole receipt fits on one page, so printing stops after this call.
            e.HasMorePages = false;
        }

        /// <summary>
        /// Creates a receipt of Payout.
        /// </summary>
        private void CreatePayoutReceipt()
        {
            // Drawing restarts at the top of the page, so a reused builder does not carry over an
            // offset from an earlier print.
            ResetY();
            if (Branch != null)
            {
                // Branch Name
                PrintTextLine(Branch.Name, 10, Alignment.Center);
                // Branch Address 1
                PrintTextLine(Branch.Street, 10, Alignment.Center);
                // Branch Address 2
                PrintTextLine(Branch.City + " " + Branch.State + " " + Branch.Zip, 10, Alignment.Center);
                // Branch Phone
                PrintTextLine(Branch.GetFormattedPhone(), 10, Alignment.Center);
            }

            PrintSolidLine(2, 2);
            PrintTextLine("Pay Out Record", 12);
            if (Payout.IsDeleted)
            {
                PrintTextLine("——————Void——————", 10, Alignment.Center, FontStyle.Bold);
            }

            PrintVerticalSpacing(20);
            PrintTextLine($"Time: {Payout.PayoutTime.ToString("MM-dd-yy h:mm tt")}", 12);
            PrintTextLine($"Description: {Payout.Description}", 12);
            // The category ID is turned into a name through the shared store data.
            PrintTextLine($"Category: {StoreData.GetPayoutCategoryName(Payout.PayoutCategoryID)}", 12);
            PrintTextLine($"Payment: {Payout.PaymentTypeID}", 12);
            // The amount is formatted as currency, using the current culture's symbol.
            PrintTextLine($"Amount: {FormatPrice(Payout.Amount)}", 12);

            PrintTextLine($"To: {Payout.PayoutTo}", 12);
            PrintTextLine($"By: {Payout.PayoutByName}", 12);
            // The modification lines appear only when a modifier is recorded. A deleted payout
            // relabels them as void details.
            if (!string.IsNullOrEmpty(Payout.ModifiedBy))
            {
                PrintTextLine($"{(Payout.IsDeleted ? "Void On" : "Last Modified")}: {Payout.LastModified.ToString("MM-dd-yy h:mm tt")}", 8);
                PrintTextLine($"{(Payout.IsDeleted ? "Void" : "Modified")} By: {Payout.ModifiedBy}", 8);
            }

            // This leaves blank space above the rule for a handwritten signature.
            PrintVerticalSpacing(50);
            PrintSolidLine(2, 2);
            PrintTextLine("Signature", 12, Alignment.Center);
        }
    }
}
