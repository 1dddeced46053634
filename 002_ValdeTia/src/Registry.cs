/*
 * Builds three independent Unity containers, one each for sync, sending and QR-order work, each
 * mapping repository interfaces and one service interface to concrete classes. Because the
 * containers are separate, a type registered in several of them, such as OrderRepository, gets one
 * shared instance per container rather than one for the process.
 */
using Unity;
using Unity.Lifetime;
using ValdeTia.Online.Services;
using ValdeTia.Repository;
using ValdeTia.IRepository;
using ValdeTia.Services;

namespace ValdeTia
{
    public class Registry
    {
        /// <summary>
        /// The property returns a new lifetime manager on each read, as Unity needs a distinct
        /// manager instance per registration; each registration thus resolves to one instance for
        /// the life of its container.
        /// </summary>
        private static ContainerControlledLifetimeManager Singleton => new ContainerControlledLifetimeManager();
        public static UnityContainer BuildSyncContainer()
        {
            var container = new UnityContainer();

            container.RegisterType<IAttendanceRepository, AttendanceRepository>(Singleton);
            container.RegisterType<IBranchRepository, BranchRepository>(Singleton);
            container.RegisterType<ICardInvoiceRepository, CardInvoiceRepository>(Singleton);
            container.RegisterType<ICardOrderRepository, CardOrderRepository>(Singleton);
            container.RegisterType<ICloseOutRepository, CloseOutRepository>(Singleton);
            container.RegisterType<ICreditCardTransactionRepository, CreditCardTransactionRepository>(Singleton);
            container.RegisterType<IInvoiceRepository, InvoiceRepository>(Singleton);
            container.RegisterType<IOrderRepository, OrderRepository>(Singleton);
            container.RegisterType<IPayoutRepository, PayoutRepository>(Singleton);
            container.RegisterType<ISyncDataRepository, SyncDataRepository>(Singleton);

            container.RegisterType<ISyncService, SyncService>(Singleton);

            return container;
        }
        public static UnityContainer BuildSendContainer()
        {
            var container = new UnityContainer();


            container.RegisterType<IOrderRepository, OrderRepository>(Singleton);

            container.RegisterType<ISendService, SendService>(Singleton);

            return container;
        }

        public static UnityContainer BuildQROrderContainer()
        {
            var container = new UnityContainer();

            // Unlike the send container, this one also supplies invoice, POS-setting and
            // floor-table repositories.
            container.RegisterType<IOrderRepository, OrderRepository>(Singleton);
            container.RegisterType<IInvoiceRepository, InvoiceRepository>(Singleton);
            container.RegisterType<IPosSettingRepository, PosSettingRepository>(Singleton);
            container.RegisterType<IFloorSectionTableRepository, FloorSectionTableRepository>(Singleton);

            container.RegisterType<IQROrderHelperService, QROrderHelperService>(Singleton);

            return container;
        }
    }
}
