using ValdeTia.Models;
using Newtonsoft.Json;
using System;

namespace ValdeTia.Online.Models {
    /// <summary>
    /// A reward points record of a customer's paid or voided order, synced as "REWARD".
    /// </summary>
    public class RewardOrderTransaction {
        #region Body Contents

        [JsonProperty]
        public string CompanyId { get; private set; }

        [JsonProperty]
        public string BranchId { get; private set; }

        [JsonProperty]
        public string OrderId { get; private set; }

        [JsonProperty]
        public string CustomerId { get; private set; }

        [JsonProperty]
        public decimal Amount { get; private set; }

        [JsonProperty]
        public bool IsVoid { get; private set; }

        [JsonProperty]
        public DateTime CreationDate { get; private set; }

        #endregion

        public RewardOrderTransaction() {
            CreationDate = DateTime.Now.ToUniversalTime();
        }

        /// <summary>
        /// Returns null unless the order has a customer and belongs to the current company.
        /// </summary>
        public static RewardOrderTransaction TryCreateTransaction(Order o, bool isVoid) {
            if (!string.IsNullOrWhiteSpace(o.CustomerID) && o.CompanyID == Globals.CompanyID) {
                return new RewardOrderTransaction() {
                    CompanyId = o.CompanyID,
                    BranchId = o.BranchID,
                    OrderId = o.ID,
                    CustomerId = o.CustomerID,
                    Amount = o.TotalAmt,
                    IsVoid = isVoid
                };
            }
            return null;
        }
    }
}
