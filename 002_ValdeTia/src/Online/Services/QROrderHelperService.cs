/*
 * Gives QR ordering simple calls over the order, invoice, floor-table and settings repositories.
 * Each method forwards to one repository, logs the outcome through ApiService._log, and turns the
 * repository response into a bool or an Order. The repositories are passed to the constructor and
 * are the only state the methods share.
 */
using ValdeTia.Models;
using ValdeTia.Toast.Services;


namespace ValdeTia.Online.Services
{
    public class QROrderHelperService : IQROrderHelperService
    {
        private readonly ValdeTia.IRepository.IOrderRepository _OrderRepository;
        private readonly ValdeTia.IRepository.IInvoiceRepository _InvoiceRepository;
        private readonly ValdeTia.IRepository.IFloorSectionTableRepository _FloorSectionTableRepository;
        private readonly ValdeTia.IRepository.IPosSettingRepository _PosSettingRepository;

        public QROrderHelperService(ValdeTia.IRepository.IOrderRepository orderRepository,
            ValdeTia.IRepository.IInvoiceRepository invoiceRepository,
            ValdeTia.IRepository.IFloorSectionTableRepository floorSectionTableRepository,
            ValdeTia.IRepository.IPosSettingRepository posSettingRepository)
        {
            _OrderRepository = orderRepository;
            _InvoiceRepository = invoiceRepository;
            _FloorSectionTableRepository = floorSectionTableRepository;
            _PosSettingRepository = posSettingRepository;
        }

        /// <summary>
        /// Returns null when the lookup fails. It also returns null when Data is not an Order,
        /// because the as cast yields null, so callers cannot tell the two cases apart.
        /// </summary>
        public ValdeTia.Models.Order GetOrder(string orderID)
        {
            var response = _OrderRepository.GetOrder(orderID);
            if (response.IsSuccessful() && response.Data != null)
            {
                return response.Data as ValdeTia.Models.Order;
            }

            return null;
        }

        public bool SeatTable(ValdeTia.Models.Order o, ValdeTia.Models.MapperFloorTable_Order mapper)
        {
            var response = _FloorSectionTableRepository.SeatTable(o, mapper);
            if (response.IsSuccessful())
            {
                ApiService._log.Debug("QR seat success");
                return true;
            }
            else
            {
                ApiService._log.Error("Failed to seat QR order " + response.Message + response.Data?.ToString());
            }

            return false;
        }

        public bool UpdateOrder(ValdeTia.Models.Order o, bool doPublish)
        {
            // The label "QR Order" is passed first and o.ID is used as the key. doPublish is
            // passed on unchanged.
            var response = _OrderRepository.UpdateOrder("QR Order", o.ID, o, doPublish);
            if (response.IsSuccessful())
            {
                ApiService._log.Debug("QR order success");
                return true;
            }
            else
            {
                ApiService._log.Error("Failed to save QR order " + response.Message + response.Data?.ToString());
            }

            return false;
        }

        public bool CreateInvoice(ValdeTia.Models.OrderInvoice oi)
        {
            var response = _InvoiceRepository.CreateInvoice("QR Order", oi, true);
            if (response.IsSuccessful())
            {
                // The table is cleared only after the invoice has been saved. Null settings or a
                // null AutoCleanTable count as off. The result of ClearOrder is not checked, so
                // the method still returns true if clearing fails.
                if(_PosSettingRepository.GetOtherSettings()?.AutoCleanTable ?? false)
                {
                    _FloorSectionTableRepository.ClearOrder(oi.Order.ID);
                }
                ApiService._log.Debug("QR invoice success");
                return true;
            }
            else
            {
                ApiService._log.Error("Failed to save QR invoice " + response.Message + response.Data?.ToString());
            }

            return false;
        }
    }
}
