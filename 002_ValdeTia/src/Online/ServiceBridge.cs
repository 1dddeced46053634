/*
 * Sends an order as a JSON POST body to a print endpoint on the local machine and reports whether
 * the endpoint answered with HTTP 200.
 */
using ValdeTia.Models;
using Apache.NMS.ActiveMQ.Commands;
using ValdeTia.Online.Models;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;


namespace ValdeTia.Online
{
    public class ServiceBridge
    {
        private static readonly RestClient BridgeAPI = new RestClient("http://localhost:5001");

        public async static Task<bool> PrintKitchen(Order o)
        {
            var Req = new RestRequest("api/print/send", Method.POST);

            var payload = JsonConvert.SerializeObject(o);

            Req.AddParameter("application/json; charset=utf-8", payload, ParameterType.RequestBody);
            Req.RequestFormat = RestSharp.DataFormat.Json;
            var res = await BridgeAPI.ExecuteAsync(Req).ConfigureAwait(false);
            if (res.StatusCode == System.Net.HttpStatusCode.OK)
            {
                ApiService._log.Debug($"Send Kitchen Success: {o.ID}");
                return true;
            }
            // Any status other than 200 returns false and logs the whole serialized order, not
            // just its ID.
            ApiService._log.Error($"Failed to Send Kitchen: {payload}");
            return false;


        }


    }
}
