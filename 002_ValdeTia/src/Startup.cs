/*
 * Sets up the OWIN host's Web API when the host starts. It builds one HttpConfiguration, turns on
 * attribute routing, limits formatting to JSON with camelCase names and reference tracking, and
 * fills a Unity container with interface-to-implementation mappings for the repositories and the
 * online and QR order services. That container becomes Web API's dependency resolver before the
 * configuration joins the OWIN pipeline. Swagger is added only under a debugger or when
 * Globals.Swagger is set. The two order services are resolved early, and their subscriptions start
 * as the last step.
 */
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using Owin;
using Swashbuckle.Application;
using System;
using System.Collections.Generic;
using System.Net.Http.Formatting;
using System.Web.Http;
using System.Web.Http.Dependencies;
using System.Web.UI;
using Unity;
using Unity.Resolution;
using ValdeTia.IRepository;
using Unity.Lifetime;
using ValdeTia.Online.Services;

namespace ValdeTia
{
    /// <summary>
    /// Holds no state of its own. What Configuration builds stays reachable through the Web API
    /// pipeline and the two order services it subscribes.
    /// </summary>
    public class Startup
    {
        // entry point
        public void Configuration(IAppBuilder appBuilder)
        {
            // Routes, formatters, the dependency resolver and Swagger are all applied to this
            // single object, which UseWebApi hands to the OWIN pipeline.
            HttpConfiguration config = new HttpConfiguration();
            // attribute routing
            config.MapHttpAttributeRoutes();
            // json services
            config.Formatters.Clear();
            // Clearing first leaves this JSON formatter as the only one, so responses are written
            // as JSON.
            config.Formatters.Add(new JsonMediaTypeFormatter());
            // CamelCase turns a property such as Title into "title".
            // PreserveReferencesHandling.Objects gives each object an "$id" and writes later
            // repeats of the same object as "$ref", so cycles become references instead of errors.
            // Clients therefore see these extra fields.
            config.Formatters.JsonFormatter.SerializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            };
            config.Formatters.Remove(config.Formatters.XmlFormatter);

            // Web API dependency injection
            var container = new UnityContainer();
            //Register Interface to Unity
            container.RegisterType<IOrderRepository, Repository.OrderRepository>(new TransientLifetimeManager());
            // HierarchicalLifetimeManager keeps one instance per container and per child
            // container. The order repository above is transient instead and gets a new instance
            // on every resolve.
            container.RegisterType<IInvoiceRepository, Repository.InvoiceRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPayoutCategoryRepository, Repository.PayoutCategoryRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPosSettingRepository, Repository.PosSettingRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IShiftSlotRepository, Repository.ShiftSlotRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IShiftRepository, Repository.ShiftRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ITipsSettingRepository, Repository.TipsSettingRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IBranchRepository, Repository.BranchRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICompanyRepository, Repository.CompanyRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ISalesReceiptRepository, Repository.SalesReceiptRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPackerReceiptRepository, Repository.PackerReceiptRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IImageRepository, Repository.ImageRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IInventoryItemRepository, Repository.InventoryItemRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IKitchenReceiptRepository, Repository.KitchenReceiptRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ILabelFormatRepository, Repository.LabelFormatRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IVoidReasonRepository, Repository.VoidReasonRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPayoutRepository, Repository.PayoutRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IMenuRepository, Repository.MenuRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IMenuCategoryRepository, Repository.MenuCategoryRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IMenuItemRepository, Repository.MenuItemRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IStaffRepository, Repository.StaffRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IOrderTypeRepository, Repository.OrderTypeRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPaymentTypeRepository, Repository.PaymentTypeRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IMenuCategoryRepository, Repository.MenuCategoryRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICompositionRepository, Repository.CompositionRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ISyncDataRepository, Repository.SyncDataRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IDataRepository, Repository.DataRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ISelfOrderRepository, Repository.SelfOrderRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IModifierGroupRepository, Repository.ModifierGroupRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IVariantGroupRepository, Repository.VariantGroupRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPromotionRepository, Repository.PromotionRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ITaxRepository, Repository.TaxRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ITaxSectionRepository, Repository.TaxSectionRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPrinterRepository, Repository.PrinterRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IStaffTypeRepository, Repository.StaffTypeRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IAttendanceRepository, Repository.AttendanceRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPosDailySummaryRepository, Repository.PosDailySummaryRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICloseOutReportSettingRepository, Repository.CloseOutReportSettingRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICardOrderRepository, Repository.CardOrderRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICardInvoiceRepository, Repository.CardInvoiceRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICloseOutRepository, Repository.CloseOutRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IVersionRepository, Repository.VersionRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICreditCardTransactionRepository, Repository.CreditCardTransactionRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IFloorSectionRepository, Repository.FloorSectionRespository>(new HierarchicalLifetimeManager());
            container.RegisterType<IFloorSectionTableTypeRepository, Repository.FloorSectionTableTypeRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IFloorSectionTableRepository, Repository.FloorSectionTableRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPrinterSettingRepository, Repository.PrinterSettingRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICertificateRepository, Repository.CertificateRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ICoordinateRepository, Repository.CoordinateRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ISalesCategoryRepository, Repository.SalesCategoryRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IPaymentRepository, Repository.PaymentRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<IDiscountRepository, Repository.DiscountRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ISurchargeRepository, Repository.SurchargeRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ISuggestionsRepository, Repository.SuggestionsRepository>(new HierarchicalLifetimeManager());
            // Repositories here take a SolmerenDbContext, which has no registration in this
            // container. Unity builds it as an unregistered concrete type with a transient
            // lifetime, so each newly created repository gets its own context.
            container.RegisterType<IOnlineOrderRepository, Repository.OnlineOrderRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<ISpecialRequestRepository, Repository.SpecialRequestRepository>(new HierarchicalLifetimeManager());
            container.RegisterType<INotificationRepository, Repository.NotificationRepository>(new HierarchicalLifetimeManager());
            // Both order services use the hierarchical lifetime. Because they are resolved below
            // from the root container, that root keeps these instances for as long as it lives.
            container.RegisterType<IOnlineOrderService, OnlineOrderService>(new HierarchicalLifetimeManager());
            container.RegisterType<IQROrderService, QROrderService>(new HierarchicalLifetimeManager());
            container.RegisterType<ILogRepository, Repository.LogRepository>(new HierarchicalLifetimeManager());

            // register all your components with the container here
            // it is NOT necessary to register your controllers

            var orderService = container.Resolve<IOnlineOrderService>();
            // Resolving here, before the container is wrapped as the resolver, fixes which
            // instances later have their subscriptions started.
            var qrOrderService = container.Resolve<IQROrderService>();

            // Web API asks this resolver for controllers and their constructor dependencies.
            // Controllers need no registration because Unity can build unregistered concrete
            // classes itself.
            config.DependencyResolver = new UnityResolver(container);
            // middleware
            appBuilder.UseWebApi(config);

            // Swagger is registered only when a debugger is attached or Globals.Swagger is true.
            // It goes onto the same configuration object after UseWebApi.
            if (System.Diagnostics.Debugger.IsAttached || Globals.Swagger)
            {
                SwaggerConfig.Register(config);
            }

            // The subscriptions run synchronously inside Configuration, the QR one only after the
            // online one returns, and both after the API is in the pipeline. If either throws, the
            // exception leaves Configuration.
            orderService.SubscribeToOnlineOrders();
            qrOrderService.SubscribeToQROrders();

        }
    }
}
