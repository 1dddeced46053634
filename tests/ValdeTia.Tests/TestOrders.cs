/*
 * Builds the JSON bodies the tests post for orders, invoices and payments, with amounts derived so
 * that the totals agree with a 10% tax. Order computes each detail line and sums the order from
 * those lines. Invoice divides the order's totals by the split count and attaches one Payment.
 * With copies an order with some fields changed, for a resend.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ValdeTia.Tests
{
    /// <summary>
    /// Orders and invoices as the POS sends them, on the menu of Data/init-data.json (tax 10%).
    /// </summary>
    internal static class TestOrders
    {
        /// <summary>
        /// Default items as (menu item, quantity, unit price): the line subtotals are 10.00 and
        /// 9.00, so an order of them has subtotal 19.00, tax 1.90 and total 20.90.
        /// </summary>
        public static readonly (int Item, int Qty, decimal Price)[] BurgerAndFries = { (1, 1, 10.00m), (2, 2, 4.50m) };

        /// <summary>A unique order ID, so tests on the shared database never meet.</summary>
        public static string NewId(string prefix) => $"{prefix}-{Guid.NewGuid():N}".Substring(0, prefix.Length + 9);

        /// <summary>
        /// Detail lines get the IDs id-0, id-1 and so on in list order; item 3 is given category 2
        /// and every other item category 1. Line tax is a tenth of Qty × Price and the line total
        /// is 1.1 times it, so (2, 2, 4.50m) gives 9.00, 0.90 and 9.90. A null table is sent as a
        /// null TableID.
        /// </summary>
        public static JObject Order(string id, (int Item, int Qty, decimal Price)[] items = null, int staff = 1, int orderType = 5, string table = null)
        {
            var details = (items ?? BurgerAndFries).Select((x, i) => new JObject
            {
                ["ID"] = $"{id}-{i}",
                ["CompanyID"] = "c1",
                ["OrderTypeID"] = orderType,
                ["Qty"] = x.Qty,
                ["Price"] = x.Price,
                ["SubtotalAmt"] = x.Qty * x.Price,
                ["TaxAmt"] = x.Qty * x.Price / 10,
                ["TotalAmt"] = x.Qty * x.Price * 1.1m,
                ["MenuItemID"] = x.Item,
                ["MenuCategoryId"] = x.Item == 3 ? 2 : 1,
                ["OrderTime"] = "2026-01-01T12:00:00",
                ["AddedBy"] = staff,
                ["Status"] = 1,
                ["TaxList"] = new JArray(new JObject { ["TaxID"] = 1, ["Name"] = "Sales Tax", ["TaxRate"] = 10, ["Amt"] = x.Qty * x.Price / 10 })
            }).ToList();
            // The order's subtotal is the sum of its lines; its tax and total are then derived
            // from that sum rather than summed line by line.
            var subtotal = details.Sum(x => (decimal)x["SubtotalAmt"]);
            return new JObject
            {
                ["ID"] = id,
                ["CompanyID"] = "c1",
                ["BranchID"] = "b1",
                ["OrderTypeID"] = orderType,
                ["OrderStatus"] = 1,
                ["NumOfGuest"] = 2,
                ["CreatedBy"] = staff,
                ["Terminal"] = "1",
                ["TableID"] = table,
                ["CheckInTime"] = "2026-01-01T12:00:00",
                ["LastModified"] = "2026-01-01T12:00:00",
                ["SubtotalAmt"] = subtotal,
                ["TotalTaxAmt"] = subtotal / 10,
                ["TotalAmt"] = subtotal * 1.1m,
                ["TaxList"] = new JArray(new JObject { ["TaxID"] = 1, ["Name"] = "Sales Tax", ["TaxRate"] = 10, ["Amt"] = subtotal / 10 }),
                ["DetailsList"] = new JArray(details)
            };
        }

        /// <summary>
        /// One invoice of the order, paid with one payment; split is (index, total), the whole
        /// order when total is 1.
        /// </summary>
        public static JObject Invoice(string id, JObject order, decimal paid, int paymentType = 1, int splitIndex = 0, int splitTotal = 1)
        {
            // Each split gets an equal share, so 20.90 over 2 splits is 10.45 each. Status is 2
            // when paid covers the share and 1 otherwise, and ChangeAmt is any excess: paying 25
            // on the whole 20.90 gives 4.10. Split invoices carry no detail lines, while a
            // whole-order invoice copies each order line under the ID invoiceId-lineId.
            var total = (decimal)order["TotalAmt"] / splitTotal;
            return new JObject
            {
                ["ID"] = id,
                ["CompanyID"] = "c1",
                ["BranchID"] = "b1",
                ["OrderID"] = order["ID"],
                ["InvoiceTime"] = "2026-01-01T13:00:00",
                ["Status"] = paid >= total ? 2 : 1,
                ["CreatedBy"] = 1,
                ["OrderBy"] = 1,
                ["Terminal"] = "1",
                ["OrderTypeID"] = order["OrderTypeID"],
                ["SubTotalAmt"] = (decimal)order["SubtotalAmt"] / splitTotal,
                ["TotalTaxAmt"] = (decimal)order["TotalTaxAmt"] / splitTotal,
                ["TotalAmt"] = total,
                ["PaidAmt"] = paid,
                ["ChangeAmt"] = Math.Max(paid - total, 0),
                ["SplitIndex"] = splitIndex,
                ["SplitTotal"] = splitTotal,
                ["SplitType"] = splitTotal > 1 ? 1 : 0,
                ["LastModified"] = "2026-01-01T13:00:00",
                ["DetailsList"] = splitTotal > 1 ? new JArray() : new JArray(order["DetailsList"].Select(d => new JObject
                {
                    ["ID"] = $"{id}-{d["ID"]}",
                    ["OrderDetailsId"] = d["ID"],
                    ["CompanyID"] = "c1",
                    ["BranchId"] = "b1",
                    ["Qty"] = d["Qty"],
                    ["Price"] = d["Price"],
                    ["SubtotalAmt"] = d["SubtotalAmt"],
                    ["TotalAmt"] = d["TotalAmt"],
                    ["MenuItemID"] = d["MenuItemID"],
                    ["MenuCategoryId"] = d["MenuCategoryId"],
                    ["OrderTypeID"] = d["OrderTypeID"],
                    ["OrderTime"] = d["OrderTime"],
                    ["InvoiceTime"] = "2026-01-01T13:00:00"
                })),
                ["PaymentList"] = new JArray(Payment($"{id}-p", id, paymentType, total, paid))
            };
        }

        /// <summary>
        /// One payment record; tips default to zero, and OrderAmt is the share it pays for, which
        /// Invoice passes in.
        /// </summary>
        public static JObject Payment(string id, string invoiceId, int paymentType, decimal orderAmt, decimal paid, decimal tips = 0) => new JObject
        {
            ["ID"] = id,
            ["InvoiceID"] = invoiceId,
            ["PaymentTypeID"] = paymentType,
            ["OrderAmt"] = orderAmt,
            ["PaidAmt"] = paid,
            ["TipsAmt"] = tips,
            ["CompanyID"] = "c1",
            ["BranchId"] = "b1",
            ["StaffName"] = "Alice"
        };

        /// <summary>The order with other values set, as the POS sends it again.</summary>
        public static JObject With(this JObject order, object values)
        {
            // Works on a deep copy, so the original order stays usable in the same test.
            var copy = (JObject)order.DeepClone();
            // Arrays in values replace the order's arrays whole instead of being merged item by
            // item, while nested objects and scalars are merged field by field.
            copy.Merge(JObject.FromObject(values), new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
            return copy;
        }
    }
}
