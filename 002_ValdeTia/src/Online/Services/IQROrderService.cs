/*
 * Declares one parameterless entry point that starts a QR-order subscription and returns nothing
 * to callers.
 */
using ValdeTia.Constants;
using ValdeTia.Constants.Common;
using ValdeTia.Controllers;
using ValdeTia.Models;
using ValdeTia.Online.DAL;
using ValdeTia.Services;
using log4net;
using MongoDB.Bson;
using Newtonsoft.Json;

namespace ValdeTia.Online.Services {
    public interface IQROrderService {
        void SubscribeToQROrders();
    }
}
