/*
 * Holds a gift card's number, balance, issue and last refill dates, and whether it has been
 * activated.
 */
using System;

namespace PeripheralService.Models
{
    public class GiftCard
    {
        public string CardNumber { get; set; }
        public decimal Balance { get; set; }
        public DateTime IssuedDate { get; set; }
        public DateTime LastRefill { get; set; }
        public bool IsActivated { get; set; }

    }
}
