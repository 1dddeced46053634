/*
 * Holds one payout record read from JSON: who made it, at which terminal and when, its payment
 * type, category, description, recipient and amount, and its edit and deletion state.
 */
using System;
using Newtonsoft.Json;

namespace PeripheralService.Models
{
    public class Payout
    {
        /// <summary>
        /// The [JsonProperty] attributes let Newtonsoft.Json fill these private setters during
        /// deserialization, while other code can only read the values.
        /// </summary>
        [JsonProperty]
        public string PayoutByName { get; private set; }

        [JsonProperty]
        public string Terminal { get; private set; }

        [JsonProperty]
        public DateTime PayoutTime { get; private set; }

        [JsonProperty]
        public PaymentTypeID PaymentTypeID { get; private set; }
     
        [JsonProperty]
        public int PayoutCategoryID { get; private set; }

        [JsonProperty]
        public string Description { get; private set; }
    
        [JsonProperty]
        public string PayoutTo { get; private set; }

        [JsonProperty]
        public decimal Amount { get; private set; }

        [JsonProperty]
        public string ModifiedBy { get; private set; }

        [JsonProperty]
        public DateTime LastModified { get; private set; }

        [JsonProperty]
        public bool IsDeleted { get; private set; }
    }
}
