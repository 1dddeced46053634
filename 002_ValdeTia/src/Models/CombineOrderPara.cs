/*
 * Request data for combining orders: a list of order ID strings and an int CombineBy value.
 */
using System.Collections.Generic;

namespace ValdeTia.Models
{
    public class CombineOrderPara
    {
        public List<string> OrderIDs { get; set; }
        public int CombineBy { get; set; }
    }
}
