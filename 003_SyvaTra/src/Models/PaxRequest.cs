/*
 * Extends POSLink's PaymentRequest so that ToString yields its Json.NET serialization.
 */
using Newtonsoft.Json;
using POSLink;

namespace SyvaTra.Models
{
    public class PaxRequest : PaymentRequest
    {
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
