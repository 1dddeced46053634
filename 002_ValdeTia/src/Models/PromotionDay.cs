/*
 * One weekday row of a promotion's schedule, with an optional start and end time and an enabled
 * switch.
 */
using System;

namespace ValdeTia.Models
{
    public class PromotionDay
    {
        public int ID { get; set; }
        public int PromotionID { get; set; }

        /// <summary>
        /// 0: Sunday, 1: Monday ... 6:Satruday
        /// </summary>
        public int Day { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public bool Enabled { get; set; }
    }
}
