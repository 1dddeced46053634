/*
 * Runs one send pass. Orders the repository reports as scheduled are posted as JSON to a local
 * print endpoint, and the online ones among them are marked InProgress with 30. Then orders
 * returned for the configured missed-order time are marked Missed. Each stage logs exceptions
 * thrown inside its try block rather than rethrowing them.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Threading.Tasks;
using ValdeTia.Online.Services;

namespace ValdeTia.Services
{
    /// <summary>
    /// If an order is due then send it. This will place orders into kt/pt print queue
    /// </summary>
    public class SendService : ISendService
    {
        private readonly IOrderRepository _OrderRepository;
        /// <summary>
        /// A single static client, shared by all instances, pointed at port 5001 on the local
        /// machine.
        /// </summary>
        private static readonly RestClient PeripheralService = new RestClient("http://localhost:5001");

        public SendService(IOrderRepository orderRepository)
        {
            this._OrderRepository = orderRepository;
        }

        /// <summary>
        /// Scheduled sending runs first, and the missed-order pass follows it.
        /// </summary>
        public void DoSend()
        {
            this.DoScheduledSend();
            this.DoMissedOrders();
        }

        private void DoScheduledSend()
        {
            try
            {
                var orders = this._OrderRepository.GetScheduledOrders();

                foreach (var so in orders)
                {
                    ApiService._log.Debug("Sending order: " + so.Order.ID);
                    // Send is not awaited, so the status update below runs before the print
                    // request finishes and whatever its outcome.
                    this.Send(so.Order);

                    if (so.Order.IsOnlineOrder)
                    {
                        // mark as acknowledged
                        _ = this._OrderRepository.UpdateOnlineOrderStatusNoCheck(so.OrderID, new OnlineOrderStatusUpdate("InProgress", 30));
                    }
                }
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Press F to Pay Respects", ex);
            }
        }

        private void DoMissedOrders()
        {
            // This fetch sits outside the try, so an exception here propagates to DoSend's caller.
            var orders = this._OrderRepository.GetMissedOrders(Globals.OnlineMissedOrderTime);

            try
            {
                if (orders.Count > 0)
                {
                    foreach(var o in orders)
                    {
                        ApiService._log.Debug("Missed order: " + o.ID);
                        if (this._OrderRepository.UpdateOnlineOrderStatusNoCheck(o.ID, new OnlineOrderStatusUpdate("Missed", 0)))
                        {
                            ApiService._log.Error($"Failed to mark order {o.ID} as missed");
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ApiService._log.Error("Press X to Doubt", ex);
            }
        }

        private async void Send(Order o)
        {
            try
            {
                // The order is serialized with default Json.NET settings, not the camel-case
                // settings, and sent as the raw request body.
                var request = new RestRequest("api/print/send", Method.POST);
                request.AddParameter("application/json; charset=utf-8", JsonConvert.SerializeObject(o), ParameterType.RequestBody);
                request.RequestFormat = DataFormat.Json;

                IRestResponse response = await PeripheralService.ExecuteAsync(request).ConfigureAwait(false);

                // Only 200 counts as success; any other status, including other 2xx codes, is
                // logged as a failure.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    ApiService._log.Debug("Sent order " + o.ID);
                    return; // success no further action necessary
                }

                ApiService._log.Error("Failed to send order: " + o.ID);
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to send order: " + o.ID, ex);
            }
        }
    }
}
