/*
 * Builds a JSON-serializable record of a cake order's company, branch, order ID, status and UTC
 * creation time. Records come only from the factory method, which returns null for orders that
 * fail its filter. The setters are private, so the fields are set only by the factory's object
 * initializer or by Json.NET through the JsonProperty attributes.
 */
using ValdeTia.Models;
using Newtonsoft.Json;
using System;

namespace ValdeTia.Online.Models {
    public class CakeOrderTransaction {
        #region Body Contents

        [JsonProperty]
        public string CompanyId { get; private set; }

        [JsonProperty]
        public string BranchId { get; private set; }

        [JsonProperty]
        public string OrderId { get; private set; }

        [JsonProperty]
        public string OrderStatus { get; private set; }

        [JsonProperty]
        public DateTime CreationDate { get; private set; }

        #endregion

        public CakeOrderTransaction() {
            CreationDate = DateTime.Now.ToUniversalTime();
        }

        public static CakeOrderTransaction TryCreateTransaction(Order o) {
            // All four checks must pass, or the result is null: a non-blank customer ID, the
            // order's company equal to Globals.CompanyID, a status above 1, and a cake order.
            if (!string.IsNullOrWhiteSpace(o.CustomerID) && o.CompanyID == Globals.CompanyID && o.OrderStatus > 1 && o.IsCakeOrder) {
                // Only a status equal to Order.PAID becomes "Paid"; any other status above 1 is
                // recorded as "Void".
                return new CakeOrderTransaction() {
                    CompanyId = o.CompanyID,
                    BranchId = o.BranchID,
                    OrderId = o.ID,
                    OrderStatus = o.OrderStatus == Order.PAID ? "Paid" : "Void"
                };
            } else {
                return null;
            }
        }
    }
}
