/*
 * Builds a JSON-serializable gift card transaction record. It holds company, card number, order
 * ID, amount, an integer status and a UTC creation time. The static factory fills the record in a
 * single call.
 */
using ValdeTia.Models;
using Newtonsoft.Json;
using System;

namespace ValdeTia.Online.Models {
    public class GiftCardTransaction {
        #region Body Contents

        [JsonProperty]
        public string CompanyId { get; private set; }

        [JsonProperty]
        public string CardNumber { get; private set; }

        [JsonProperty]
        public string OrderId { get; private set; }

        [JsonProperty]
        public decimal Amount { get; private set; }

        [JsonProperty]
        public int TransactionStatus { get; private set; }

        [JsonProperty]
        public DateTime CreationDate { get; private set; }

        #endregion

        public GiftCardTransaction() {
            // The constructor runs before the factory's initializer, so CreationDate is the moment
            // the object is built, in UTC.
            CreationDate = DateTime.Now.ToUniversalTime();
        }

        /// <summary>
        /// Copies the arguments into a new instance without checking any of them, so this never
        /// returns null whatever the inputs are.
        /// </summary>
        public static GiftCardTransaction TryCreateTransaction(string companyId, string cardNumber, string orderId, decimal amount, int status) {
            return new GiftCardTransaction() {
                CompanyId = companyId,
                CardNumber = cardNumber,
                OrderId = orderId,
                Amount = amount,
                TransactionStatus = status
            };
        }
    }
}
