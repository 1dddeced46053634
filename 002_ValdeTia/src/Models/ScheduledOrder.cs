/*
 * Pairs an order id with the time it is to be sent.
 */
using Newtonsoft.Json;
using System;

namespace ValdeTia.Models
{
    public class ScheduledOrder
    {
	    public string OrderID { get; set; }

	    public DateTime SendTime { get; set; }
	    public virtual Order Order { get; set; }
    }
}
