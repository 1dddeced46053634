/*
 * Carries an online order status string and an int duration.
 */
namespace ValdeTia.Models
{
    public class OnlineOrderStatusUpdate
    {
        public string Status { get; set; }

        public int Duration { get; set; }


        /// <summary>
        /// Outside code can only create an empty instance and set the properties; the internal
        /// constructor sets both values at once.
        /// </summary>
        public OnlineOrderStatusUpdate() {

        }

        internal OnlineOrderStatusUpdate(string status, int duration)
        {
            this.Status = status;
            this.Duration = duration;
        }


    }
}
