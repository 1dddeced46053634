/*
 * Serves api/datas: POST replaces the store data shared through ReceiptBuilder.StoreData, logs its
 * counts, then links each printer to its virtual receipt and receipt format. GET returns the data
 * currently stored.
 */
using System;
using System.Linq;
using System.Web.Http;
using PeripheralService.Models;
using PeripheralService.ReceiptPrinting;
using PeripheralService.ReceiptPrinting.Formats;

namespace PeripheralService.Controller
{
    [RoutePrefix("api/datas")]
    public class DataController : ApiController
    {
        [Route(""), HttpPost]
        public CommonResponse SetData([FromBody] InitData data)
        {
            // The shared data is replaced before logging or linking, so a later exception still
            // leaves the new data in place.
            ReceiptBuilder.StoreData = data;
            MainForm.Log.Info($"{data.MenuItems.Count()} Menu Items Loaded");
            MainForm.Log.Info($"{data.Printers.Count()} Printers Loaded");

            if (data.HasLogo)
            {
                MainForm.Log.Info($"Logo of size {data.Logo.Length} found");
            }
            else
            {
                MainForm.Log.Info($"No logo found");
            }

            foreach(Printer p in ReceiptBuilder.StoreData.Printers)
            {
                if (p.VirtualReceipt == null)
                {
                    // The virtual receipt is looked up by VirtualReceiptID only when the posted
                    // printer lacks one. Format is resolved from it next, so this step must come
                    // first.
                    p.VirtualReceipt = ReceiptBuilder.StoreData.GetVirtualReceipt(p.VirtualReceiptID);
                }
                p.Format = ReceiptBuilder.StoreData.GetReceiptFormat(p.VirtualReceipt);
            }
            return CommonResponse.SUCCESS(null);
        }

        [Route(""), HttpGet]
        public CommonResponse GetData()
        {
            return CommonResponse.SUCCESS(ReceiptBuilder.StoreData);
        }
    }
}
