/*
 * Prints kitchen tickets for an order. An entry point (one of the Print overloads or
 * PrintAsDeleted) stores the order, the printer's KitchenReceipt format, the staff name and the
 * details to show in fields, then calls DOCUMENT.Print() one or more times. CreateReceipt reads
 * those fields to draw each page: new items go through OrderDetails, deleted or voided items go
 * through the same list with IsVoidOrder set, and an edited item goes through CompareDetails. For
 * edits, the difference helpers pair new and old modifiers and special requests by ID and write
 * OldQty into them, so the drawing code can strike out old lines and tag new ones. The CutOneByOne
 * and SplitSameItems settings decide how many documents are printed and how many item blocks each
 * one holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using PeripheralService.Models;
using PeripheralService.ReceiptPrinting.Formats;

namespace PeripheralService.ReceiptPrinting
{
    /// <summary>
    /// Uses PRINTER, DOCUMENT, Graphics and the PrintText, PrintTextLine, PrintSolidLine and
    /// PrintVerticalSpacing helpers, none of which are declared in this class.
    /// </summary>
    class KitchenReceiptBuilder : ReceiptBuilder
    {
        /// <summary>
        /// Re-read from PRINTER.Format at the start of every entry point. The as-cast leaves it
        /// null when the format is not a KitchenReceipt, and the next access to it then throws.
        /// </summary>
        private KitchenReceipt ReceiptFormat;
        /// <summary>
        /// Details drawn by the new-item and deleted layouts. It holds a single detail per document
        /// when CutOneByOne is on; otherwise it holds every detail whose menu item exists in
        /// StoreData.
        /// </summary>
        private ICollection<Details> OrderDetails;
        /// <summary>
        /// The edited detail, with OldQty, OldOrderTypeID and the diffed modifier and
        /// special-request lists filled in. When it is non-null and IsVoidOrder is false,
        /// CreateReceipt draws the modified layout from it.
        /// </summary>
        private Details CompareDetails;
        /// <summary>
        /// Held as object and cast back to Models.Order in CreateReceipt. Every entry point stores
        /// a Models.Order here before printing.
        /// </summary>
        private object OrderInvoice;
        /// <summary>
        /// Resolved from order.CreatedBy by each entry point. A null or empty value hides the
        /// cashier/server line in every layout.
        /// </summary>
        private string StaffName;
        /// <summary>
        /// Set only by PrintAsDeleted. When true, CreateReceipt draws the deleted layout without
        /// looking at CompareDetails.
        /// </summary>
        private bool IsVoidOrder;

        internal KitchenReceiptBuilder(Printer printer) : base(printer)
        {

        }


        /// <summary>
        /// Prints tickets for newly sent details. The order, format and staff name are stored
        /// before any DOCUMENT.Print() call, because the drawing code reads them from the fields
        /// while each document is rendered.
        /// </summary>
        internal void Print(ICollection<Details> content, Models.Order order)
        {
            OrderInvoice = order;
            ReceiptFormat = PRINTER.Format as KitchenReceipt;
            StaffName = StoreData.GetStaffName(order.CreatedBy);

            // With CutOneByOne, each detail gets its own documents. Example: a detail with Qty 3
            // prints three documents when SplitSameItems is on and one when it is off; a detail
            // with Qty 0 prints none.
            if (ReceiptFormat.CutOneByOne)            
            {
                foreach (Details detail in content)
                {
                    // Details whose menu item is not found in StoreData are skipped and produce no
                    // document.
                    if (StoreData.DoesMenuItemExist(detail.MenuItemID))
                    {
                        for (int i = 0; i < detail.Qty; i++)
                        {
                            // OrderDetails is replaced before every print, so each document
                            // carries exactly this one detail. CreateOrderKitchenReceipt then
                            // stops after the first block because CutOneByOne is on.
                            OrderDetails = new List<Details>() { detail };
                            MainForm.Log.Debug($"Printing dish { detail.MenuItemID }");

                            DOCUMENT.Print();

                            // Without SplitSameItems, one document carries the whole quantity, so
                            // the loop ends after the first print.
                            if (!ReceiptFormat.SplitSameItems)
                            {
                                break;
                            }
                        }
                    }
                }
                
            }
            else
            {
                // Otherwise every existing item goes on one document. If none exist, OrderDetails
                // is an empty list and a ticket with only the header and footer is still printed.
                OrderDetails = content.Where(x => StoreData.DoesMenuItemExist(x.MenuItemID)).ToList();
                MainForm.Log.Debug($"Printing dishes { string.Join(", ", OrderDetails.Select(x => x.MenuItemID)) }");

                DOCUMENT.Print();
            }            
        }
        /// <summary>
        /// Prints a ticket for one edited detail by comparing it with its previous copy. The old
        /// quantity and order type are copied onto CompareDetails. Its modifier and special-request
        /// lists are then replaced by the diffed lists, which carry both the current and the
        /// previous quantities.
        /// </summary>
        internal void Print(Details newDetail, Details oldDetail, Models.Order order)
        {
            OrderInvoice = order;
            ReceiptFormat = PRINTER.Format as KitchenReceipt;
            StaffName = StoreData.GetStaffName(order.CreatedBy);

            CompareDetails = newDetail;
            CompareDetails.OldQty = oldDetail.Qty;
            CompareDetails.OldOrderTypeID = oldDetail.OrderTypeID;

            // The modifier diff must run before drawing: the modified layout decides between
            // struck, plain and New lines only from the Qty and OldQty pairs it writes.
            CompareDetails.ModifierList = CreateModifierDifferencesList(newDetail.ModifierList, oldDetail.ModifierList);
            CompareDetails.SpecialRequestList = CreateSpecialRequestDifferencesList(newDetail.SpecialRequestList, oldDetail.SpecialRequestList);

            // A detail marked Deleted whose old and new quantities are both 0 has nothing to show,
            // so no ticket is printed.
            if (CompareDetails.Status == DetailStatus.Deleted && CompareDetails.OldQty == 0 && CompareDetails.Qty == 0)
            {
                return;
            }

            // The menu-item check comes after the diff, so the diffed lists are already built even
            // when the item is not found and nothing prints.
            if (StoreData.DoesMenuItemExist(newDetail.MenuItemID))
            {
                if (ReceiptFormat.CutOneByOne)
                {
                    // Sets the document count under CutOneByOne: the size of the quantity change,
                    // or the full quantity when it did not change. Example: Qty 5 and OldQty 2
                    // give 3 documents; Qty 2 and OldQty 2 (only modifiers edited) give 2; Qty 0
                    // and OldQty 4 give 4.
                    var count = Math.Abs(CompareDetails.Qty - CompareDetails.OldQty);
                    for (int i = 0; i < (count < 1 ? CompareDetails.Qty : count); i++)
                    {
                        MainForm.Log.Debug($"Printing Modified Dish as CutOneByOne");
                        DOCUMENT.Print();

                        // Without SplitSameItems, one document covers the whole change.
                        if (!ReceiptFormat.SplitSameItems)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Without CutOneByOne, exactly one document is printed, and
                    // CreateOrderKitchenModifiedReceipt decides how many item blocks it holds.
                    MainForm.Log.Debug($"Printing Modified Dish");
                    DOCUMENT.Print();
                }
            }
        }
        /// <summary>
        /// Same flow as the overload above, but the previous quantity, order type, modifiers and
        /// special requests come from a DetailChanges record instead of a full old Details. OldMod
        /// and OldRequest are converted with ToList() to match the helpers' List parameters.
        /// </summary>
        internal void Print(Details newDetail, DetailChanges changes, Models.Order order)
        {
            OrderInvoice = order;
            ReceiptFormat = PRINTER.Format as KitchenReceipt;
            StaffName = StoreData.GetStaffName(order.CreatedBy);

            CompareDetails = newDetail;
            CompareDetails.OldQty = changes.OldQty;
            CompareDetails.OldOrderTypeID = changes.OldOrderTypeID;

            CompareDetails.ModifierList = CreateModifierDifferencesList(newDetail.ModifierList, changes.OldMod.ToList());
            CompareDetails.SpecialRequestList = CreateSpecialRequestDifferencesList(newDetail.SpecialRequestList, changes.OldRequest.ToList());

            // Skips tickets for a Deleted detail whose quantity was 0 both before and after the
            // change.
            if (CompareDetails.Status == DetailStatus.Deleted && CompareDetails.OldQty == 0 && CompareDetails.Qty == 0)
            {
                return;
            }

            if (StoreData.DoesMenuItemExist(newDetail.MenuItemID))
            {
                if (ReceiptFormat.CutOneByOne)
                {
                    // Same document-count rule as the other overload: the absolute change in Qty,
                    // or Qty itself when the change is 0.
                    var count = Math.Abs(CompareDetails.Qty - CompareDetails.OldQty);
                    for (int i = 0; i < (count < 1 ? CompareDetails.Qty : count); i++)
                    {
                        MainForm.Log.Debug($"Printing Modified Dish as CutOneByOne");
                        DOCUMENT.Print();

                        if (!ReceiptFormat.SplitSameItems)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    MainForm.Log.Debug($"Printing Modified Dish");
                    DOCUMENT.Print();
                }
            }
        }

        /// <summary>
        /// Prints tickets for removed or voided details. IsVoidOrder is set before printing so
        /// CreateReceipt takes the deleted layout. The number of documents follows the same
        /// CutOneByOne and SplitSameItems rules as the new-item Print.
        /// </summary>
        internal void PrintAsDeleted(Models.Order order, ICollection<Details> content)
        {
            OrderInvoice = order;
            IsVoidOrder = true;
            ReceiptFormat = PRINTER.Format as KitchenReceipt;
            StaffName = StoreData.GetStaffName(order.CreatedBy);

            if (ReceiptFormat.CutOneByOne)            
            {
                foreach (Details detail in content)
                {
                    if (StoreData.DoesMenuItemExist(detail.MenuItemID))
                    {
                        for (int i = 0; i < detail.Qty; i++)
                        {
                            // Puts one detail per document, as in Print. The deleted layout draws
                            // a single block here because CutOneByOne is on.
                            OrderDetails = new List<Details>() { detail };
                            MainForm.Log.Debug($"Printing deleted dish { detail.MenuItemID }");

                            DOCUMENT.Print();

                            if (!ReceiptFormat.SplitSameItems)
                            {
                                break;
                            }
                        }
                    }
                }                
            }
            else
            {
                // Collects every existing item onto one struck-through ticket; an empty result
                // still prints the header.
                OrderDetails = content.Where(x => StoreData.DoesMenuItemExist(x.MenuItemID)).ToList();
                MainForm.Log.Debug($"Printing deleted dishes { string.Join(", ", OrderDetails.Select(x => x.MenuItemID)) }");

                DOCUMENT.Print();
            }            
        }

        /// <summary>
        /// Pairs new and old modifiers by ID and returns one list holding both sides. Each new
        /// modifier is kept, and when an old one with the same ID exists it gets OldQty from it and
        /// has its special requests diffed the same way. Each old modifier with no new match is
        /// appended with OldQty set to its former Qty and Qty set to 0, which the modified layout
        /// prints as a struck line only.
        /// </summary>
        private List<ModifierDetails> CreateModifierDifferencesList(List<ModifierDetails> newDetails, List<ModifierDetails> oldDetails)
        {
            var result = new List<ModifierDetails>();
            foreach (var modifier in newDetails)
            {
                // Find returns the first match, so when IDs are duplicated every new modifier
                // pairs with the first old one carrying that ID.
                var oldModifier = oldDetails.Find(x => x.ID == modifier.ID);

                // A modifier with no old counterpart keeps whatever OldQty it already holds, and
                // its special requests are not diffed.
                if (oldModifier != null)
                {
                    modifier.OldQty = oldModifier.Qty;
                    modifier.SpecialRequestList = CreateSpecialRequestDifferencesList(modifier.SpecialRequestList, oldModifier.SpecialRequestList);
                }

                // The objects from newDetails are changed in place and added to the result; they
                // are not copied.
                result.Add(modifier);
            }

            // Worked example: new [A×2] and old [A×1, B×1] give [A with Qty 2 and OldQty 1, B with
            // Qty 0 and OldQty 1]. New entries come first in their own order, and removed ones
            // follow in the old list's order.
            foreach (var modifier in oldDetails)
            {
                var newModifier = newDetails.Find(x => x.ID == modifier.ID);
                if (newModifier == null)
                {
                    modifier.OldQty = modifier.Qty;
                    modifier.Qty = 0;
                    // Diffing against an empty new list turns every special request of a removed
                    // modifier into Qty 0, with OldQty set to its former Qty.
                    modifier.SpecialRequestList = CreateSpecialRequestDifferencesList(new List<SpecialRequestModifier>(), modifier.SpecialRequestList);
                    result.Add(modifier);
                }
            }

            return result;
        }
        /// <summary>
        /// Applies the same pairing to item-level special requests. Matched entries get OldQty from
        /// the old entry; unmatched old entries are appended with OldQty set to their former Qty
        /// and Qty set to 0. Example: new [X×1] and old [Y×2] give [X with Qty 1, Y with Qty 0 and
        /// OldQty 2].
        /// </summary>
        private List<SpecialRequestDetails> CreateSpecialRequestDifferencesList(List<SpecialRequestDetails> newDetails, List<SpecialRequestDetails> oldDetails)
        {
            var result = new List<SpecialRequestDetails>();
            foreach (var special in newDetails)
            {
                var oldSpecial = oldDetails.Find(x => x.ID == special.ID);
                if (oldSpecial != null)
                {
                    special.OldQty = oldSpecial.Qty;
                }
                result.Add(special);
            }

            foreach (var special in oldDetails)
            {
                var newSpecial = newDetails.Find(x => x.ID == special.ID);
                if (newSpecial == null)
                {
                    special.OldQty = special.Qty;
                    special.Qty = 0;
                    result.Add(special);
                }
            }
            return result;
        }
        /// <summary>
        /// Handles special requests attached to a modifier, using the same rules as the
        /// SpecialRequestDetails version above; the old entries are changed in place as well.
        /// </summary>
        private List<SpecialRequestModifier> CreateSpecialRequestDifferencesList(List<SpecialRequestModifier> newDetails, List<SpecialRequestModifier> oldDetails)
        {
            var result = new List<SpecialRequestModifier>();
            foreach (var special in newDetails)
            {
                var oldSpecial = oldDetails.Find(x => x.ID == special.ID);
                if (oldSpecial != null)
                {
                    special.OldQty = oldSpecial.Qty;
                }
                result.Add(special);
            }

            foreach (var special in oldDetails)
            {
                var newSpecial = newDetails.Find(x => x.ID == special.ID);
                if (newSpecial == null)
                {
                    special.OldQty = special.Qty;
                    special.Qty = 0;
                    result.Add(special);
                }
            }
            return result;
        }

        /// <summary>
        /// Draws one kitchen ticket from the fields the entry points set. IsVoidOrder takes
        /// precedence; otherwise each of OrderDetails and CompareDetails that is non-null draws its
        /// own layout.
        /// </summary>
        protected override void CreateReceipt(object sender, PrintPageEventArgs e)
        {
            // Stores the page's Graphics before any drawing call made below.
            Graphics = e.Graphics;

            if (IsVoidOrder)
            {
                CreateOrderKitchenDeletedCollectionReceipt(OrderInvoice as Models.Order);
            }
            else
            {
                if (OrderDetails != null)
                {
                    CreateOrderKitchenReceipt(OrderInvoice as Models.Order);
                }
                if (CompareDetails != null)
                {
                    CreateOrderKitchenModifiedReceipt(OrderInvoice as Models.Order);
                }
            }            

            // Every ticket is a single page; anything past the page end is not continued onto a
            // further page.
            e.HasMorePages = false;
        }

        /// <summary>
        /// Draws the ticket for voided or deleted details. It prints a header, then each detail in
        /// OrderDetails with its quantity, names, modifiers, special requests, order-type note and
        /// comment in strikeout style.
        /// </summary>
        private void CreateOrderKitchenDeletedCollectionReceipt(Models.Order order)
        {
            StringBuilder orderType = new StringBuilder();
            ResetY();

            if (ReceiptFormat.ShowHeader)
            {
                PrintVerticalSpacing(ReceiptFormat.HeaderSpace);

                // The banner reads as a void order when the order's OrderStatus is Void, and as
                // Deleted for any other status.
                PrintTextLine(order.OrderStatus == OrderStatus.Void ? "► Void Order ◄" : "►Deleted◄", ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Regular, 1, 0);
                PrintVerticalSpacing(30);

                if (ReceiptFormat.ShowOrderNumber)
                {
                    // The order number falls back to SeqNum when OrderNum is null or empty.
                    PrintTextLine($"#{(!string.IsNullOrEmpty(order.OrderNum) ? order.OrderNum : order.SeqNum.ToString())}",
                        ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Regular, 1, 0);
                }
                if (ReceiptFormat.ShowOrderType)
                {
                    // Order-type names are appended once per printer language with a trailing
                    // space. The table part below goes into the same builder. Example: type names
                    // A and B with table T5 and 4 guests print as "A B : T5(4)".
                    foreach (var language in PRINTER.Languages)
                    {
                        orderType.Append(order.GetOrderTypeByName(language.LanguageID));
                        orderType.Append(" ");
                    }
                }
                if (ReceiptFormat.ShowTable && !string.IsNullOrEmpty(order.TableName))
                {
                    orderType.Append($": {order.TableName}({order.NumOfGuest})");
                }

                // This line is printed even when the builder is empty, giving a blank line when
                // neither ShowOrderType nor the table adds text.
                PrintTextLine(orderType.ToString().Trim(), ReceiptFormat.OrderTypeSize, Alignment.Center, FontStyle.Bold, 1, 0, PRINTER.HasChinese() ? Language.CN : Language.EN);

                // Delivery and pickup tickets get a ready time: ToGoTime when it is set and still
                // in the future, otherwise ASAP. Example: a ToGoTime ten minutes ahead prints that
                // time, while one already passed prints ASAP.
                if (order.OrderTypeID == OrderType.Delivery || order.OrderTypeID == OrderType.Pickup)
                {
                    PrintTextLine($"{GetReceiveName(order.OrderTypeID)}" +
                        $" Time: {(order.ToGoTime != null && order.ToGoTime > DateTime.Now ? order.ToGoTime.Value.ToString("MM-dd-yy h:mm tt") : "ASAP")}",
                        ReceiptFormat.OrderTimeSize, FontStyle.Bold);
                }

                if (ReceiptFormat.ShowOrderTime)
                {
                    PrintText($"{order.CheckInTime.ToString("MM-dd-yy h:mm tt")}", ReceiptFormat.OrderTimeSize);
                }
                // The label is Cashier when the order has no TableID and Server otherwise. QR
                // orders print QR Order in place of the staff name.
                if (!string.IsNullOrEmpty(StaffName) && ReceiptFormat.ShowCashierInfo)
                {
                    PrintText($"{(string.IsNullOrEmpty(order.TableID) ? "Cashier: " : "Server: ")}{(order.IsQROrder ? "QR Order" : StaffName)}", ReceiptFormat.CashierInfoSize, Alignment.Right);
                }
                
                PrintSolidLine(2, 2);
            }
            // The order note prints only when OrderRemark is on and the note has visible
            // characters.
            if (ReceiptFormat.OrderRemark && !string.IsNullOrWhiteSpace(order.Note))
            {
                PrintTextLine("ꜝꜝ " + order.Note, ReceiptFormat.OrderRemarkSize, Alignment.Left, FontStyle.Regular, 1, 0);
                PrintSolidLine(2, 2);
            }

            // Each detail repeats once per unit only when SplitSameItems is on and CutOneByOne is
            // off; the stop check at the end of the loop otherwise ends after the first block.
            foreach (Details rOrderDetail in OrderDetails)
            {
                for (int i = 0; i < rOrderDetail.Qty; i++)
                {
                    // With SplitSameItems each block shows 1; otherwise it shows the full Qty. A 1
                    // is hidden unless ShowOneQty is on. Example: Qty 3 without splitting prints
                    // 3; with splitting and ShowOneQty off, each of the three blocks prints no
                    // number.
                    var itemQty = ReceiptFormat.SplitSameItems ? "1" : rOrderDetail.Qty.ToString();
                    if (!ReceiptFormat.ShowOneQty && itemQty.Equals("1"))
                    {
                        itemQty = "";
                    }

                    PrintText(itemQty, ReceiptFormat.OrderItemSize, FontStyle.Strikeout, 0.1);

                    // Prints one name line per printer language, built from the menu item name,
                    // each variant in parentheses and, when Weight is above 0, the weight with the
                    // item's unit type.
                    foreach (var language in PRINTER.GetPrinterLanguages())
                    {
                        StringBuilder sbBuilder = new StringBuilder();
                        sbBuilder.Append(ReceiptBuilder.StoreData.GetMenuItemName(rOrderDetail.MenuItemID, language, ReceiptFormat.ShowAbbreviate));
                        foreach (var variant in rOrderDetail.VariantList)
                        {
                            sbBuilder.Append(" (" + variant.GetName(language, ReceiptFormat.ShowAbbreviate) + ')');
                        }

                        if (rOrderDetail.Weight > 0)
                        {
                            sbBuilder.Append(" (" + rOrderDetail.Weight + ReceiptBuilder.StoreData.GetMenuItemUnitType(rOrderDetail.MenuItemID) + ')');
                        }

                        PrintText(sbBuilder.ToString(), ReceiptFormat.OrderItemSize, FontStyle.Strikeout | FontStyle.Bold, 0.9, 0.1, language);
                        PrintVerticalSpacing();
                    }
                    // With SeparateModification, each modifier and each of its special requests
                    // gets its own line; otherwise all of them go on one comma-separated line.
                    if (ReceiptFormat.SeparateModification)
                    {
                        foreach (ModifierDetails mod in rOrderDetail.ModifierList)
                        {
                            orderType.Clear();
                            foreach (var language in PRINTER.GetPrinterLanguages())
                            {
                                orderType.Append(mod.GetName(language, ReceiptFormat.ShowAbbreviate));
                                orderType.Append(" ");
                            }
                            // The ˟ count is added when it is above 1, or always when ShowOneQty
                            // is on.
                            if (mod.Qty > 1 || ReceiptFormat.ShowOneQty)
                            {
                                orderType.Append("˟" + mod.Qty);
                            }
                            PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, FontStyle.Strikeout, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                            PrintVerticalSpacing();
                            foreach (var special in mod.SpecialRequestList)
                            {
                                orderType.Clear();
                                orderType.Append("- ");
                                foreach (var language in PRINTER.GetPrinterLanguages())
                                {
                                    orderType.Append(special.GetName(language));
                                    orderType.Append(" ");
                                }
                                PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, FontStyle.Strikeout, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                                PrintVerticalSpacing();
                            }
                        }
                    }
                    else
                    {
                        // Single-line form: modifier names, counts and their special requests are
                        // appended in order, each followed by ", ", and printed as one struck
                        // line.
                        orderType.Clear();
                        foreach (ModifierDetails mod in rOrderDetail.ModifierList)
                        {
                            foreach (var language in PRINTER.GetPrinterLanguages())
                            {
                                orderType.Append(mod.GetName(language, ReceiptFormat.ShowAbbreviate));
                                orderType.Append(" ");
                            }
                            if (mod.Qty > 1 || ReceiptFormat.ShowOneQty)
                            {
                                orderType.Append("˟" + mod.Qty);
                            }

                            orderType.Append(", ");

                            foreach (var special in mod.SpecialRequestList)
                            {
                                orderType.Append("- ");

                                foreach (var language in PRINTER.GetPrinterLanguages())
                                {
                                    orderType.Append(special.GetName(language));
                                    orderType.Append(" ");
                                }

                                if (special.Qty > 1 || ReceiptFormat.ShowOneQty)
                                {
                                    orderType.Append("˟" + special.Qty);
                                }

                                orderType.Append(", ");
                            }
                        }
                        PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, FontStyle.Strikeout, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                        PrintVerticalSpacing();

                    }

                    // Item-level special requests get a line each in both modification modes.
                    foreach (SpecialRequestDetails special in rOrderDetail.SpecialRequestList)
                    {
                        orderType.Clear();
                        foreach (var language in PRINTER.GetPrinterLanguages())
                        {
                            orderType.Append(special.GetName(language));
                            orderType.Append(" ");
                        }
                        PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, FontStyle.Strikeout, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                        PrintVerticalSpacing();
                    }

                    // When IsNotOriginalOrderType is set, a ※ line shows the detail's own order
                    // type in the printer languages.
                    if (rOrderDetail.IsNotOriginalOrderType)
                    {
                        PrintTextLine($"※ {rOrderDetail.GetOrderTypeByName(PRINTER.GetPrinterLanguages())}", ReceiptFormat.OrderItemSize, FontStyle.Strikeout, 0.9, 0.1);
                    }

                    if (!string.IsNullOrWhiteSpace(rOrderDetail.Comment))
                    {
                        PrintTextLine("ꜝꜝ " + rOrderDetail.Comment, ReceiptFormat.OrderItemSize, FontStyle.Strikeout, 0.9, 0.1);
                    }

                    // Ends after one block when not splitting, or when CutOneByOne already gave
                    // each unit its own document. Only split tickets that are not cut repeat the
                    // block, optionally followed by a divider.
                    if (!ReceiptFormat.SplitSameItems || ReceiptFormat.CutOneByOne)
                    {
                        break;
                    }
                    if (ReceiptFormat.DividedLine)
                    {
                        PrintSolidLine(1, 2);
                    }
                }
            }

            // FooterSpace is added once after all details.
            PrintVerticalSpacing(ReceiptFormat.FooterSpace);
        }
        /// <summary>
        /// Draws the ticket for one edited detail from CompareDetails. Old values are struck out,
        /// current values are plain, and additions get a superscript New marker, all decided from
        /// the Qty and OldQty pairs the difference helpers filled in.
        /// </summary>
        private void CreateOrderKitchenModifiedReceipt(Models.Order order)
        {
            StringBuilder orderType = new StringBuilder();
            ResetY();

            if (ReceiptFormat.ShowHeader)
            {
                PrintVerticalSpacing(ReceiptFormat.HeaderSpace);

                // The status banner is printed only when the detail's Status is not None.
                if (CompareDetails.Status != DetailStatus.None)
                {
                    PrintTextLine("►" + CompareDetails.GetModifiedStatusPrintName() + "◄", ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Regular, 1, 0);
                    PrintVerticalSpacing(30);
                }

                if (ReceiptFormat.ShowOrderNumber)
                {
                    PrintTextLine($"#{(!string.IsNullOrEmpty(order.OrderNum) ? order.OrderNum : order.SeqNum.ToString())}",
                        ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Regular, 1, 0);
                    
                    // Order-type names are gathered inside the ShowOrderNumber branch in this
                    // layout.
                    foreach (var language in PRINTER.Languages)
                    {
                        orderType.Append(order.GetOrderTypeByName(language.LanguageID));
                        orderType.Append(" ");
                    }
                }

                if (ReceiptFormat.ShowTable && !string.IsNullOrEmpty(order.TableName))
                {
                    orderType.Append($": {order.TableName}({order.NumOfGuest})");
                }

                PrintTextLine(orderType.ToString().Trim(), ReceiptFormat.OrderTypeSize, Alignment.Center, FontStyle.Bold, 1, 0, PRINTER.HasChinese() ? Language.CN : Language.EN);

                if (order.OrderTypeID == OrderType.Delivery || order.OrderTypeID == OrderType.Pickup)
                {
                    PrintTextLine($"{GetReceiveName(order.OrderTypeID)}" +
                        $" Time: {(order.ToGoTime != null && order.ToGoTime > DateTime.Now ? order.ToGoTime.Value.ToString("MM-dd-yy h:mm tt") : "ASAP")}",
                        ReceiptFormat.OrderTimeSize, FontStyle.Bold);
                }

                if (ReceiptFormat.ShowOrderTime)
                {
                    // Unlike the other two layouts, this one prints the current time rather than
                    // the order's CheckInTime.
                    PrintText($"{DateTime.Now.ToString("MM-dd-yy h:mm tt")}", ReceiptFormat.OrderTimeSize);
                }
                if (!string.IsNullOrEmpty(StaffName) && ReceiptFormat.ShowCashierInfo)
                {
                    PrintText($"{(string.IsNullOrEmpty(order.TableID) ? "Cashier: " : "Server: ")}{(order.IsQROrder ? "QR Order" : StaffName)}", ReceiptFormat.CashierInfoSize, Alignment.Right);
                }
                
                PrintSolidLine(2, 2);
            }
            if (ReceiptFormat.OrderRemark && !string.IsNullOrWhiteSpace(order.Note))
            {
                PrintTextLine("ꜝꜝ " + order.Note, ReceiptFormat.OrderRemarkSize, Alignment.Left, FontStyle.Regular, 1, 0);
                PrintSolidLine(2, 2);
            }

            // Sets the number of item blocks: 1 without SplitSameItems; with it, the size of the
            // quantity change, or the full Qty when unchanged. Example: Qty 4 and OldQty 1 give 3
            // blocks; Qty 2 and OldQty 2 give 2; Qty 0 and OldQty 0 give none, so no item is
            // drawn.
            var qty = 1;
            if (ReceiptFormat.SplitSameItems)
            {
                if (Math.Abs(CompareDetails.Qty - CompareDetails.OldQty) > 0)
                {
                    qty = Math.Abs(CompareDetails.Qty - CompareDetails.OldQty);
                }
                else
                {
                    qty = CompareDetails.Qty;
                }
            }
            for (int i = 0; i < qty; i++)
            {
                
                // When the quantity went down, the whole block is enclosed between StartPrintX and
                // the FinishPrintX(1.0f) call further down.
                if (CompareDetails.Qty < CompareDetails.OldQty)
                {
                    StartPrintX();
                }

                // Quantity text is OldQty by default, 1 when splitting, or the size of the change
                // when the quantity changed and is still above 0. Example: Qty 5 and OldQty 2
                // print 3; Qty 0 and OldQty 2 print 2; Qty 3 and OldQty 3 print 3.
                var itemQty = CompareDetails.OldQty.ToString();
                if (ReceiptFormat.SplitSameItems)
                {
                    itemQty = "1";
                }
                else if (CompareDetails.Qty != CompareDetails.OldQty && CompareDetails.Qty > 0)
                {
                    itemQty = Math.Abs(CompareDetails.Qty - CompareDetails.OldQty).ToString();
                }

                if (!ReceiptFormat.ShowOneQty && itemQty == "1")
                {
                    itemQty = "";
                }

                PrintText(itemQty, ReceiptFormat.OrderItemSize, 0.1);
                if (ReceiptFormat.ShowPrice)
                {
                    // The subtotal is printed in the right-hand column when ShowPrice is on.
                    PrintText(CompareDetails.SubtotalAmt.ToMoney(), ReceiptFormat.OrderItemSize, Alignment.Right, FontStyle.Bold, 0.3, 0.7);                    
                }

                foreach (var language in PRINTER.GetPrinterLanguages())
                {
                    StringBuilder sbBuilder = new StringBuilder();
                    sbBuilder.Append(ReceiptBuilder.StoreData.GetMenuItemName(CompareDetails.MenuItemID, language, ReceiptFormat.ShowAbbreviate));
                    foreach (var variant in CompareDetails.VariantList)
                    {
                        sbBuilder.Append(" (" + variant.GetName(language, ReceiptFormat.ShowAbbreviate) + ')');
                    }

                    if (CompareDetails.Weight > 0)
                    {
                        sbBuilder.Append(" (" + CompareDetails.Weight + ReceiptBuilder.StoreData.GetMenuItemUnitType(CompareDetails.MenuItemID) + ')');
                    }

                    // With prices shown, the name's first numeric argument drops from 0.9 to 0.6,
                    // matching the price text printed just before it with 0.3 and 0.7.
                    PrintText(sbBuilder.ToString(), ReceiptFormat.OrderItemSize, FontStyle.Bold, ((ReceiptFormat.ShowPrice) ? 0.6 : 0.9), 0.1, language);
                    PrintVerticalSpacing();
                }

                if (ReceiptFormat.SeparateModification)
                {
                    foreach (ModifierDetails mod in CompareDetails.ModifierList)
                    {
                        // A modifier that existed before and whose quantity changed gets a struck
                        // line with its old count, followed by its changed special requests.
                        // Example: Qty 2 and OldQty 1 print a struck line with ˟1 and then a plain
                        // line with ˟2; Qty 0 and OldQty 1 print only the struck line.
                        if (mod.Qty != mod.OldQty && mod.OldQty > 0)
                        {
                            orderType.Clear();
                            foreach (var language in PRINTER.GetPrinterLanguages())
                            {
                                orderType.Append(mod.GetName(language, ReceiptFormat.ShowAbbreviate));
                                orderType.Append(" ");
                            }
                            if (mod.Qty > 1 || ReceiptFormat.ShowOneQty)
                            {
                                orderType.Append("˟" + mod.OldQty);
                            }
                            PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, FontStyle.Strikeout, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                            PrintVerticalSpacing();
                            foreach (var special in mod.SpecialRequestList)
                            {
                                // A special request that changed and existed before is struck out
                                // with its old count; one whose Qty is above 0 is then printed
                                // plain with its current count.
                                if (special.Qty != special.OldQty && special.OldQty > 0)
                                {
                                    orderType.Clear();
                                    orderType.Append("- ");
                                    foreach (var language in PRINTER.GetPrinterLanguages())
                                    {
                                        orderType.Append(special.GetName(language));
                                        orderType.Append(" ");
                                    }
                                    if (special.Qty > 1 || ReceiptFormat.ShowOneQty)
                                    {
                                        orderType.Append("˟" + special.OldQty);
                                    }
                                    PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, FontStyle.Strikeout, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                                    PrintVerticalSpacing();
                                }
                                if (special.Qty > 0)
                                {
                                    orderType.Clear();
                                    orderType.Append("- ");
                                    foreach (var language in PRINTER.GetPrinterLanguages())
                                    {
                                        orderType.Append(special.GetName(language));
                                        orderType.Append(" ");
                                    }
                                    if (special.Qty > 1 || ReceiptFormat.ShowOneQty)
                                    {
                                        orderType.Append("˟" + special.Qty);
                                    }

                                    // A special request whose OldQty is below 1 had no earlier
                                    // quantity recorded, so it gets the New marker.
                                    if (special.OldQty < 1)
                                    {
                                        orderType.Append(" " + "ᴺᵉʷ");
                                    }

                                    PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                                    PrintVerticalSpacing();
                                }
                            }
                        }
                        // Any modifier still present, changed or not, gets a plain line with its
                        // current count and, when ShowPrice is on and TotalAmt is above 0, its
                        // price.
                        if (mod.Qty > 0)
                        {
                            orderType.Clear();
                            foreach (var language in PRINTER.GetPrinterLanguages())
                            {
                                orderType.Append(mod.GetName(language, ReceiptFormat.ShowAbbreviate));
                                orderType.Append(" ");
                            }
                            if (mod.Qty > 1 || ReceiptFormat.ShowOneQty)
                            {
                                orderType.Append("˟" + mod.Qty);
                            }
                            if (ReceiptFormat.ShowPrice && mod.TotalAmt > 0)
                            {
                                orderType.Append("(" + mod.TotalAmt.ToMoney() + ")");
                            }

                            // The New marker is added when OldQty is below 1, meaning no earlier
                            // quantity was recorded for this modifier.
                            if (mod.OldQty < 1)
                            {
                                orderType.Append(" " + "ᴺᵉʷ");
                            }
                            PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                            PrintVerticalSpacing();
                            foreach (var special in mod.SpecialRequestList)
                            {
                                if (special.Qty != special.OldQty && special.OldQty > 0)
                                {
                                    orderType.Clear();
                                    orderType.Append("- ");
                                    foreach (var language in PRINTER.GetPrinterLanguages())
                                    {
                                        orderType.Append(special.GetName(language));
                                        orderType.Append(" ");
                                    }
                                    if (special.Qty > 1 || ReceiptFormat.ShowOneQty)
                                    {
                                        orderType.Append("˟" + special.OldQty);
                                    }
                                    PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, FontStyle.Strikeout, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                                    PrintVerticalSpacing();
                                }
                                if (special.Qty > 0)
                                {
                                    orderType.Clear();
                                    orderType.Append("- ");
                                    foreach (var language in PRINTER.GetPrinterLanguages())
                                    {
                                        orderType.Append(special.GetName(language));
                                        orderType.Append(" ");
                                    }
                                    if (special.Qty > 1 || ReceiptFormat.ShowOneQty)
                                    {
                                        orderType.Append("˟" + special.Qty);
                                    }
                                    if (ReceiptFormat.ShowPrice && special.Price > 0)
                                    {
                                        orderType.Append("(" + special.Price.ToMoney() + ")");
                                    }

                                    if (special.OldQty < 1)
                                    {
                                        orderType.Append(" " + "ᴺᵉʷ");
                                    }

                                    PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                                    PrintVerticalSpacing();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Single-line form: if any modifier changed, every modifier in the list goes
                    // on one struck line with its current count and the names of its special
                    // requests.
                    if (CompareDetails.ModifierList.Where(x => x.Qty != x.OldQty).Count() > 0)
                    {
                        orderType.Clear();
                        foreach (ModifierDetails mod in CompareDetails.ModifierList)
                        {
                            foreach (var language in PRINTER.GetPrinterLanguages())
                            {
                                orderType.Append(mod.GetName(language, ReceiptFormat.ShowAbbreviate));
                                orderType.Append(" ");
                            }
                            if (mod.Qty > 1 || ReceiptFormat.ShowOneQty)
                            {
                                orderType.Append("˟" + mod.Qty);
                            }
                            foreach (var special in mod.SpecialRequestList)
                            {
                                foreach (var language in PRINTER.GetPrinterLanguages())
                                {
                                    orderType.Append(special.GetName(language));
                                    orderType.Append(" ");
                                }
                            }
                            // The separator is skipped after the last list element, found by
                            // comparing each modifier with Last() by reference.
                            if (mod != CompareDetails.ModifierList.Last())
                            {
                                orderType.Append(", ");
                            }
                        }
                        PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, FontStyle.Strikeout, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                        PrintVerticalSpacing();
                    }

                    // The second line lists only modifiers with Qty above 0, with prices and
                    // special-request names, marking new ones.
                    orderType.Clear();
                    foreach (ModifierDetails mod in CompareDetails.ModifierList)
                    {
                        if (mod.Qty > 0)
                        {                            
                            foreach (var language in PRINTER.GetPrinterLanguages())
                            {
                                orderType.Append(mod.GetName(language, ReceiptFormat.ShowAbbreviate));
                                orderType.Append(" ");
                            }
                            if (mod.Qty > 1 || ReceiptFormat.ShowOneQty)
                            {
                                orderType.Append("˟" + mod.Qty);
                            }
                            if (ReceiptFormat.ShowPrice && mod.TotalAmt > 0)
                            {
                                orderType.Append("(" + mod.TotalAmt.ToMoney() + ")");
                            }
                            foreach (var special in mod.SpecialRequestList)
                            {                                
                                foreach (var language in PRINTER.GetPrinterLanguages())
                                {
                                    orderType.Append(special.GetName(language));
                                    orderType.Append(" ");
                                }
                                if (ReceiptFormat.ShowPrice && special.Price > 0)
                                {
                                    orderType.Append("(" + special.Price.ToMoney() + ")");
                                }
                            }

                            if (mod.OldQty < 1)
                            {
                                orderType.Append(" " + "ᴺᵉʷ");
                            }

                            if (mod != CompareDetails.ModifierList.Last())
                            {
                                orderType.Append(", ");
                            }
                        }
                    }
                    // The plain modifier line is printed even when it is empty, adding a blank
                    // line when no modifier remains.
                    PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, 0.9, 0.1);
                    PrintVerticalSpacing();
                }                

                // Item-level special requests follow the same pattern as separate modifiers: a
                // struck line with the old count when the request changed and existed before, then
                // a plain line with the current count, price and New marker when Qty is above 0.
                // Example: Qty 0 and OldQty 1 print only the struck line.
                foreach (SpecialRequestDetails special in CompareDetails.SpecialRequestList)
                {
                    if (special.Qty != special.OldQty && special.OldQty > 0)
                    {
                        orderType.Clear();
                        foreach (var language in PRINTER.GetPrinterLanguages())
                        {
                            orderType.Append(special.GetName(language));
                            orderType.Append(" ");
                        }
                        if (special.Qty > 1 || ReceiptFormat.ShowOneQty)
                        {
                            orderType.Append("˟" + special.OldQty);
                        }
                        PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, FontStyle.Strikeout, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                        PrintVerticalSpacing();
                    }
                    if (special.Qty > 0)
                    {
                        orderType.Clear();
                        foreach (var language in PRINTER.GetPrinterLanguages())
                        {
                            orderType.Append(special.GetName(language));
                            orderType.Append(" ");
                        }
                        if (special.Qty > 1 || ReceiptFormat.ShowOneQty)
                        {
                            orderType.Append("˟" + special.Qty);
                        }
                        if (ReceiptFormat.ShowPrice && special.Price > 0)
                        {
                            orderType.Append($" ({special.Price.ToMoney()})");
                        }

                        if (special.OldQty < 1)
                        {
                            orderType.Append(" " + "ᴺᵉʷ");
                        }

                        PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                        PrintVerticalSpacing();
                    }
                }

                // When the order type changed, a ※ line shows the detail's current type in plain
                // style if IsNotOriginalOrderType is set, and otherwise its old type struck out.
                if (CompareDetails.OrderTypeID != CompareDetails.OldOrderTypeID)
                {
                    PrintTextLine($"※ {(CompareDetails.IsNotOriginalOrderType ? CompareDetails.GetOrderTypeByName(PRINTER.GetPrinterLanguages()) : CompareDetails.GetOldOrderTypeByName(PRINTER.GetPrinterLanguages()))}",
                        ReceiptFormat.OrderItemSize, (CompareDetails.IsNotOriginalOrderType ? FontStyle.Regular : FontStyle.Strikeout), 0.9, 0.1);
                }

                if (!string.IsNullOrWhiteSpace(CompareDetails.Comment))
                {
                    // The item comment is printed plain on every block, whatever changed.
                    PrintTextLine("ꜝꜝ " + CompareDetails.Comment, ReceiptFormat.OrderItemSize, 0.9, 0.1);
                }

                if (CompareDetails.Qty < CompareDetails.OldQty)
                {
                    // Closes the enclosure opened by StartPrintX for a lowered quantity, after all
                    // lines of the block are drawn.
                    FinishPrintX(1.0f);
                }
                
                // Uses the same stop rule as the deleted layout: one block unless SplitSameItems
                // is on and CutOneByOne is off.
                if (!ReceiptFormat.SplitSameItems || ReceiptFormat.CutOneByOne)
                {
                    break;
                }
                if (ReceiptFormat.DividedLine)
                {
                    PrintSolidLine(1, 2);
                }
            }

            PrintVerticalSpacing(ReceiptFormat.FooterSpace);
        }
        /// <summary>
        /// Draws the ticket for newly sent details in OrderDetails. It prints a header and the
        /// optional order note, then each detail's quantity, price, names, modifiers, special
        /// requests, order-type note and comment.
        /// </summary>
        private void CreateOrderKitchenReceipt(Models.Order order)
        {
            StringBuilder orderType = new StringBuilder();            
            ResetY();

            if (ReceiptFormat.ShowHeader)
            {
                PrintVerticalSpacing(ReceiptFormat.HeaderSpace);

                // The status banner comes from the first detail and is skipped when OrderDetails
                // is empty.
                if (OrderDetails.Count > 0 && OrderDetails.First().Status != DetailStatus.None)
                {
                    PrintTextLine("►" + OrderDetails.First().GetStatusPrintName() + "◄", ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Regular, 1, 0);
                    PrintVerticalSpacing(30);
                }

                if (ReceiptFormat.ShowOrderNumber)
                {
                    PrintTextLine($"#{(!string.IsNullOrEmpty(order.OrderNum) ? order.OrderNum : order.SeqNum.ToString())}",
                        ReceiptFormat.OrderNumberSize, Alignment.Center, FontStyle.Regular, 1, 0);
                }

                if (ReceiptFormat.ShowOrderType)
                {
                    foreach (var language in PRINTER.Languages)
                    {
                        orderType.Append(order.GetOrderTypeByName(language.LanguageID));
                        orderType.Append(" ");
                    }
                }

                if (ReceiptFormat.ShowTable && !string.IsNullOrEmpty(order.TableName))
                {
                    orderType.Append($": {order.TableName}({order.NumOfGuest})");
                }

                PrintTextLine(orderType.ToString().Trim(), ReceiptFormat.OrderTypeSize, Alignment.Center, FontStyle.Bold, 1, 0, PRINTER.HasChinese() ? Language.CN : Language.EN);

                if (order.OrderTypeID == OrderType.Delivery || order.OrderTypeID == OrderType.Pickup)
                {
                    PrintTextLine($"{GetReceiveName(order.OrderTypeID)}" +
                        $" Time: {(order.ToGoTime != null && order.ToGoTime > DateTime.Now ? order.ToGoTime.Value.ToString("MM-dd-yy h:mm tt") : "ASAP")}", 
                        ReceiptFormat.OrderTimeSize, FontStyle.Bold);
                }

                if (ReceiptFormat.ShowOrderTime)
                {
                    PrintText($"{order.CheckInTime.ToString("MM-dd-yy h:mm tt")}", ReceiptFormat.OrderTimeSize);
                }
                if (!string.IsNullOrEmpty(StaffName) && ReceiptFormat.ShowCashierInfo)
                {
                    PrintText($"{(string.IsNullOrEmpty(order.TableID) ? "Cashier: " : "Server: ")}{(order.IsQROrder ? "QR Order" : StaffName)}", ReceiptFormat.CashierInfoSize, Alignment.Right);
                }

                PrintSolidLine(2, 2);
            }

            if (ReceiptFormat.OrderRemark && !string.IsNullOrWhiteSpace(order.Note))
            {
                PrintTextLine("ꜝꜝ " + order.Note, ReceiptFormat.OrderRemarkSize, Alignment.Left, FontStyle.Regular, 1, 0);
                PrintSolidLine(2, 2);
            }

            foreach (Details rOrderDetail in OrderDetails)
            {
                for (int i = 0; i < rOrderDetail.Qty; i++)
                {
                    // With BreakLine set, a divider comes before the detail's first block, but not
                    // when each detail has its own document.
                    if(rOrderDetail.BreakLine && i == 0 && !ReceiptFormat.CutOneByOne)
                    {
                        PrintSolidLine(1, 2);
                    }
                    // Uses the same quantity-text rule as the deleted layout: 1 per block when
                    // splitting, otherwise the full Qty, and a 1 is hidden unless ShowOneQty is
                    // on.
                    var itemQty = ReceiptFormat.SplitSameItems ? "1" : rOrderDetail.Qty.ToString();
                    if (!ReceiptFormat.ShowOneQty && itemQty.Equals("1"))
                    {
                        itemQty = "";
                    }

                    PrintText(itemQty, ReceiptFormat.OrderItemSize, 0.1);
                    // The subtotal is printed in the right-hand column when ShowPrice is on.
                    if (ReceiptFormat.ShowPrice)
                    {
                        PrintText(rOrderDetail.SubtotalAmt.ToMoney(), ReceiptFormat.OrderItemSize, Alignment.Right, FontStyle.Bold, 0.3, 0.7);
                    }

                    foreach (var language in PRINTER.GetPrinterLanguages())
                    {
                        StringBuilder sbBuilder = new StringBuilder();
                        sbBuilder.Append(ReceiptBuilder.StoreData.GetMenuItemName(rOrderDetail.MenuItemID, language, ReceiptFormat.ShowAbbreviate));
                        foreach (var variant in rOrderDetail.VariantList)
                        {
                            sbBuilder.Append(" (" + variant.GetName(language, ReceiptFormat.ShowAbbreviate) + ')');
                        }
                        if (rOrderDetail.Weight > 0)
                        {
                            sbBuilder.Append(" (" + rOrderDetail.Weight +  ReceiptBuilder.StoreData.GetMenuItemUnitType(rOrderDetail.MenuItemID) + ')');
                        }

                        PrintText(sbBuilder.ToString(), ReceiptFormat.OrderItemSize, FontStyle.Bold, ((ReceiptFormat.ShowPrice) ? 0.6 : 0.9), 0.1, language);
                        PrintVerticalSpacing();
                    }

                    // With SeparateModification, each modifier gets its own line with its count
                    // and price, and each of its special requests gets a line starting with "- ".
                    if (ReceiptFormat.SeparateModification)
                    {
                        foreach (ModifierDetails mod in rOrderDetail.ModifierList)
                        {
                            orderType.Clear();
                            foreach (var language in PRINTER.GetPrinterLanguages())
                            {
                                orderType.Append(mod.GetName(language, ReceiptFormat.ShowAbbreviate));
                                orderType.Append(" ");
                            }
                            if (mod.Qty > 1 || ReceiptFormat.ShowOneQty)
                            {
                                orderType.Append("˟" + mod.Qty);
                            }
                            if (ReceiptFormat.ShowPrice && mod.TotalAmt > 0)
                            {
                                orderType.Append($" ({mod.TotalAmt.ToMoney()})");
                            }

                            PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                            PrintVerticalSpacing();
                            foreach (var special in mod.SpecialRequestList)
                            {
                                orderType.Clear();
                                orderType.Append("- ");
                                foreach (var language in PRINTER.GetPrinterLanguages())
                                {
                                    orderType.Append(special.GetName(language));
                                    orderType.Append(" ");
                                }
                                if (ReceiptFormat.ShowPrice && special.Price > 0)
                                {
                                    orderType.Append("(" + special.Price.ToMoney() + ")");
                                }

                                PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                                PrintVerticalSpacing();
                            }
                        }
                    }
                    else
                    {
                        // Single-line form: modifiers and their special requests are appended in
                        // order, each followed by ", ", then printed as one line.
                        orderType.Clear();
                        foreach (ModifierDetails mod in rOrderDetail.ModifierList)
                        {
                            foreach (var language in PRINTER.GetPrinterLanguages())
                            {
                                orderType.Append(mod.GetName(language, ReceiptFormat.ShowAbbreviate));
                                orderType.Append(" ");
                            }
                            if (mod.Qty > 1 || ReceiptFormat.ShowOneQty)
                            {
                                orderType.Append("˟" + mod.Qty);
                            }
                            if (ReceiptFormat.ShowPrice && mod.TotalAmt > 0)
                            {
                                orderType.Append(" (" + mod.TotalAmt.ToMoney() + ")");
                            }

                            orderType.Append(", ");

                            foreach (var special in mod.SpecialRequestList)
                            {
                                orderType.Append("- ");

                                foreach (var language in PRINTER.GetPrinterLanguages())
                                {
                                    orderType.Append(special.GetName(language));
                                    orderType.Append(" ");
                                }
                                if (ReceiptFormat.ShowPrice && special.Price > 0)
                                {
                                    orderType.Append($"({special.Price.ToMoney()})");
                                }
                                orderType.Append(", ");
                            }
                        }
                        // Trailing spaces and commas are trimmed, so "A ˟2, - B, " prints as "A
                        // ˟2, - B". With no modifiers, an empty line and spacing are still
                        // printed.
                        PrintText(orderType.ToString().Trim().Trim(','), ReceiptFormat.ModificationSize, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                        PrintVerticalSpacing();
                    }

                    // Item-level special requests get one line each in both modes, with a price
                    // when ShowPrice is on and the price is above 0.
                    foreach (SpecialRequestDetails special in rOrderDetail.SpecialRequestList)
                    {
                        orderType.Clear();
                        foreach (var language in PRINTER.GetPrinterLanguages())
                        {
                            orderType.Append(special.GetName(language));
                            orderType.Append(" ");
                        }
                        if (ReceiptFormat.ShowPrice && special.Price > 0)
                        {
                            orderType.Append($"({special.Price.ToMoney()})");
                        }
                        PrintText(orderType.ToString(), ReceiptFormat.ModificationSize, 0.9, 0.1, PRINTER.HasChinese() ? Language.CN : Language.EN);
                        PrintVerticalSpacing();
                    }

                    if (rOrderDetail.IsNotOriginalOrderType)
                    {
                        PrintTextLine($"※ {rOrderDetail.GetOrderTypeByName(PRINTER.GetPrinterLanguages())}", ReceiptFormat.ModificationSize, 0.9, 0.1);
                    }

                    if (!string.IsNullOrWhiteSpace(rOrderDetail.Comment))
                    {
                        PrintTextLine("ꜝꜝ " + rOrderDetail.Comment, ReceiptFormat.ModificationSize, 0.9, 0.1);
                    }
                    // CutOneByOne always ends after one block. Without SplitSameItems, the block
                    // is followed by a divider when DividedLine is on, and the loop ends either
                    // way. With SplitSameItems, every unit gets a block, each followed by a
                    // divider when DividedLine is on. Example: Qty 3 with splitting and dividers
                    // on and cutting off prints three blocks and three dividers.
                    if ((!ReceiptFormat.SplitSameItems && !ReceiptFormat.DividedLine) || ReceiptFormat.CutOneByOne)
                    {
                        break;
                    }
                    if (ReceiptFormat.DividedLine)
                    {
                        PrintSolidLine(1, 2);
                        if (!ReceiptFormat.SplitSameItems)
                        {
                            break;
                        }
                    }                    
                }
            }

            PrintVerticalSpacing(ReceiptFormat.FooterSpace);
        }
    }
}
