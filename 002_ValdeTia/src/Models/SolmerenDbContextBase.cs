/*
 * Declares the EF Core entity sets that a derived context shares, one DbSet property per table, so
 * EF Core finds each entity type when it builds the model. It also adds VariantName to the model
 * with column limits set in code. The constructors only pass options through to DbContext, so a
 * derived context decides how the provider is configured.
 */
using Microsoft.EntityFrameworkCore;
using ValdeTia.Models;
using ValdeTia.Online.Models.OnlineOrder;

namespace EvtaRo
{
    /// <summary>
    /// Base of SolmerenDbContext: the tables the repositories reach by name. A table without a
    /// ToTable mapping in SolmerenDbContext takes the name of its set here.
    /// </summary>
    public abstract class SolmerenDbContextBase : DbContext
    {
        /// <summary>
        /// With no options passed, EF Core needs the provider set in an OnConfiguring override
        /// before the context can run a query.
        /// </summary>
        protected SolmerenDbContextBase() : base() { }
        /// <summary>
        /// The options are typed for DbContext itself, not for the derived context, so callers must
        /// build DbContextOptions&lt;DbContext&gt;.
        /// </summary>
        protected SolmerenDbContextBase(DbContextOptions<DbContext> options) : base(options) { }

        public DbSet<Attendance> TableAttendance { get; set; }
        public DbSet<AttendanceSettings> TableAttendanceSettings { get; set; }
        public DbSet<BatchCloseTime> TableBatchCloseTime { get; set; }
        public DbSet<Branch> TableBranch { get; set; }
        /// <summary>
        /// The set name and entity type differ here: PaymentTypeSort rows are reached as
        /// TableBranchPaymentTypes, and that set name becomes the table name when no ToTable
        /// mapping is given.
        /// </summary>
        public DbSet<PaymentTypeSort> TableBranchPaymentTypes { get; set; }
        public DbSet<CardInvoice> TableCardInvoice { get; set; }
        public DbSet<Certificate> TableCertificate { get; set; }
        public DbSet<CloseOutReportSetting> TableCloseOutReportSetting { get; set; }
        public DbSet<CloseOutTime> TableCloseOutTime { get; set; }
        public DbSet<Company> TableCompany { get; set; }
        public DbSet<Composition> TableComposition { get; set; }
        public DbSet<CreditCardTransaction> TableCreditCardTransaction { get; set; }
        public DbSet<CustomPaymentType> TableCustomPaymentTypes { get; set; }
        public DbSet<DailySeq> TableDailySeq { get; set; }
        public DbSet<DiscountSetting> TableDiscountSetting { get; set; }
        public DbSet<FloorSection> TableFloorSection { get; set; }
        public DbSet<FloorSectionTable> TableFloorSectionTable { get; set; }
        public DbSet<FloorSectionTableType> TableFloorSectionTableType { get; set; }
        public DbSet<Image> TableImage { get; set; }
        public DbSet<InventoryItem> TableInventoryItem { get; set; }
        public DbSet<Invoice> TableInvoice { get; set; }
        public DbSet<KitchenReceipt> TableKitchenReceipt { get; set; }
        public DbSet<LabelFormat> TableLabelFormat { get; set; }
        public DbSet<MapperCompany_OrderType> TableMapperCompany_OrderType { get; set; }
        public DbSet<MapperCompany_PaymentType> TableMapperCompany_PaymentType { get; set; }
        public DbSet<MapperFloorTable_Order> TableMapperFloorTable_Order { get; set; }
        public DbSet<Menu> TableMenu { get; set; }
        public DbSet<MenuCategory> TableMenuCategory { get; set; }
        public DbSet<MenuItem> TableMenuItem { get; set; }
        public DbSet<ModifierGroup> TableModifierGroup { get; set; }
        /// <summary>
        /// A DTO class from ValdeTia.DTO is mapped as an entity here, so its properties become
        /// columns like any model's.
        /// </summary>
        public DbSet<ValdeTia.DTO.NotificationDTO> TableNotification { get; set; }
        public DbSet<OnlineOrderPayment> TableOnlineOrderPayment { get; set; }
        public DbSet<Order> TableOrder { get; set; }
        public DbSet<PackerReceipt> TablePackerReceipt { get; set; }
        public DbSet<Payout> TablePayout { get; set; }
        public DbSet<PayoutCategory> TablePayoutCategory { get; set; }
        public DbSet<PosDeliverySetting> TablePosDeliverySetting { get; set; }
        public DbSet<PosDisplaySetting> TablePosDisplaySetting { get; set; }
        public DbSet<PosHomeSetting> TablePosHomeSetting { get; set; }
        public DbSet<PosOtherSetting> TablePosOtherSetting { get; set; }
        public DbSet<Printer> TablePrinter { get; set; }
        public DbSet<PrinterSetting> TablePrinterSetting { get; set; }
        public DbSet<Promotion> TablePromotion { get; set; }
        public DbSet<SalesCategory> TableSalesCategory { get; set; }
        public DbSet<SalesReceipt> TableSalesReceipt { get; set; }
        public DbSet<ScheduledOrder> TableScheduledOrder { get; set; }
        /// <summary>
        /// KioskADImage rows are reached through a set named for self-order images, so the type
        /// name and the table name differ.
        /// </summary>
        public DbSet<KioskADImage> TableSelfOrderImage { get; set; }
        public DbSet<SelfOrderSetting> TableSelfOrderSetting { get; set; }
        public DbSet<Shift> TableShift { get; set; }
        public DbSet<SpecialRequestPrefix> TableSpecialRequestPrefix { get; set; }
        public DbSet<Staff> TableStaff { get; set; }
        public DbSet<StaffType> TableStaffType { get; set; }
        public DbSet<Suggestions> TableSuggestions { get; set; }
        public DbSet<SurchargeSetting> TableSurchargeSetting { get; set; }
        /// <summary>
        /// SyncData and SyncDataNew are separate entity types, each with its own set and table.
        /// </summary>
        public DbSet<SyncData> TableSyncData { get; set; }
        public DbSet<SyncDataNew> TableSyncDataNew { get; set; }
        public DbSet<Tax> TableTax { get; set; }
        public DbSet<TaxSection> TableTaxSection { get; set; }
        public DbSet<Terminal> TableTerminal { get; set; }
        public DbSet<TimeRange> TableTimeRange { get; set; }
        public DbSet<TipsSetting> TableTipsSetting { get; set; }
        public DbSet<VariantGroup> TableVariantGroup { get; set; }
        public DbSet<VirtualReceipt> TableVirtualReceipt { get; set; }
        public DbSet<VoidReason> TableVoidReason { get; set; }

        /// <summary>
        /// Entity&lt;VariantName&gt; adds VariantName to the model even though no set in this class
        /// exposes it.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base configuration runs first, and the VariantName rules are added on top of it.
            base.OnModelCreating(modelBuilder);

            // VariantName is PeripheralService's class, which carries no column attributes.
            modelBuilder.Entity<VariantName>(o =>
            {
                // These are the limits VariantGroupName declares by attribute: FullName is
                // non-null with at most 45 characters.
                o.Property(x => x.FullName).IsRequired().HasMaxLength(45);
                // ShortName gets only a length limit, so it stays nullable.
                o.Property(x => x.ShortName).HasMaxLength(45);
            });
        }
    }
}
