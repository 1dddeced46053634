/*
 * Holds tip suggestions read from JSON: four percentages and four fixed amounts. Once
 * deserialization ends, the positive amounts are gathered into a sorted list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PeripheralService.Models
{
    public class TipsSetting
    {
        public static readonly string[] Levels = new string[] { "Normal Service", "Good Service", "Great Service", "Amazing Service" };

        public decimal TipsThreshold { get; set; }
        public bool IsTipBeforeTax { get; set; }

        /// <summary>
        /// Private but marked for Json.NET, so the percentages are read from JSON and exposed only
        /// through the Int properties below.
        /// </summary>
        [JsonProperty]
        private decimal Tip1Perc { get; set; }
        [JsonProperty]
        private decimal Tip2Perc { get; set; }
        [JsonProperty]
        private decimal Tip3Perc { get; set; }
        [JsonProperty]
        private decimal Tip4Perc { get; set; }

        /// <summary>
        /// The cast truncates toward zero, so 15.75 becomes 15.
        /// </summary>
        public int Tip1PercInt { get { return (int)Tip1Perc; } }
        public int Tip2PercInt { get { return (int)Tip2Perc; } }
        public int Tip3PercInt { get { return (int)Tip3Perc; } }
        public int Tip4PercInt { get { return (int)Tip4Perc; } }
        public decimal Tip1Amt { get; set; }
        public decimal Tip2Amt { get; set; }
        public decimal Tip3Amt { get; set; }
        public decimal Tip4Amt { get; set; }

        public int ID { get; set; }

        public List<decimal> AmtTipsList = new List<decimal>();

        [OnDeserialized]
        public void OnDeserialized(StreamingContext context)
        {
            if (Tip1Amt > 0) AmtTipsList.Add(Tip1Amt);
            if (Tip2Amt > 0) AmtTipsList.Add(Tip2Amt);
            if (Tip3Amt > 0) AmtTipsList.Add(Tip3Amt);
            if (Tip4Amt > 0) AmtTipsList.Add(Tip4Amt);
            AmtTipsList.Sort();
        }
    }
}
