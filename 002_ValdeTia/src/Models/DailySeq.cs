/*
 * A running sequence number with the time it last changed, optionally tied to an order type.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class DailySeq
    {
        public int Id { get; set; }
        public int SeqNumber { get; set; }
        public int? OrderType { get; set; }
        public DateTime LastUpdate { get; set; }

    }
}
