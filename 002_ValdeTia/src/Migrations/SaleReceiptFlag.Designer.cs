using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20191108181324_SaleReceiptFlag")]
    partial class SaleReceiptFlag
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            modelBuilder.Entity("ValdeTia.Models.Attendance", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<DateTime>("Date");

                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsCompleted");

                    b.Property<bool>("IsLate");

                    b.Property<bool>("IsLeaveEarly");

                    b.Property<bool>("IsOTRequest");

                    b.Property<bool>("IsOverTime");

                    b.Property<double>("LateMins");

                    b.Property<double>("Mins");

                    b.Property<int>("OtRequestStatus");

                    b.Property<double>("OverMins");

                    b.Property<string>("ShiftID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("ShiftTitle")
                        .HasMaxLength(45);

                    b.Property<int>("StaffID");

                    b.Property<int>("StaffTypeID");

                    b.Property<DateTime?>("Start");

                    b.Property<DateTime?>("TempEnd");

                    b.Property<DateTime?>("TempStart");

                    b.Property<string>("Title")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.ToTable("attendance");
                });

            modelBuilder.Entity("ValdeTia.Models.BatchCloseTime", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastBatchCloseTime");

                    b.Property<string>("TerminalIP");

                    b.HasKey("Id");

                    b.ToTable("batch_close_time");
                });

            modelBuilder.Entity("ValdeTia.Models.Branch", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<DateTime>("AutoCloseOutTime");

                    b.Property<string>("City")
                        .HasMaxLength(45);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("Country")
                        .HasMaxLength(45);

                    b.Property<bool>("DoAutoCloseout");

                    b.Property<string>("Email")
                        .HasMaxLength(45);

                    b.Property<string>("Fax")
                        .HasMaxLength(45);

                    b.Property<int?>("ImageID");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsParent");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("Phone")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("State")
                        .HasMaxLength(45);

                    b.Property<int>("Status");

                    b.Property<string>("Street")
                        .HasMaxLength(200);

                    b.Property<string>("Website")
                        .HasMaxLength(45);

                    b.Property<string>("Zip")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.ToTable("branch");
                });

            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int>("Day");

                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsEnabled");

                    b.Property<DateTime?>("Start");

                    b.HasKey("Id");

                    b.HasIndex("BranchId");

                    b.ToTable("branch_open_day");
                });

            modelBuilder.Entity("ValdeTia.Models.CardInvoice", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<int>("AddedBy");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int?>("CanceledBy");

                    b.Property<string>("CardOrderID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("ChangeAmt");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<DateTime>("InvoiceTime");

                    b.Property<int?>("ModifiedBy");

                    b.Property<decimal>("PaidAmt");

                    b.Property<decimal>("SubtotalAmt");

                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("TotalAmt");

                    b.HasKey("ID");

                    b.ToTable("card_invoice");
                });

            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<decimal>("Amt");

                    b.Property<string>("CardInvoiceID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CardNum");

                    b.Property<int>("CardType");

                    b.Property<int?>("CertificateID");

                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.Property<int>("TranType");

                    b.HasKey("ID");

                    b.HasIndex("CardInvoiceID");

                    b.ToTable("card_invoice_details");
                });

            modelBuilder.Entity("ValdeTia.Models.CardOrder", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<int>("AddedBy");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int?>("CanceledBy");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int?>("ModifiedBy");

                    b.Property<DateTime>("OrderTime");

                    b.Property<decimal>("SubtotalAmt");

                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("TotalAmt");

                    b.HasKey("ID");

                    b.ToTable("card_order");
                });

            modelBuilder.Entity("ValdeTia.Models.CardOrderDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<decimal>("Amt");

                    b.Property<string>("CardNum")
                        .HasMaxLength(100);

                    b.Property<string>("CardOrderID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int>("CardType");

                    b.Property<int?>("CertificateID");

                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.HasKey("ID");

                    b.HasIndex("CardOrderID");

                    b.ToTable("card_order_details");
                });

            modelBuilder.Entity("ValdeTia.Models.CloseOutReportSetting", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Advanced");

                    b.Property<bool>("BarPaymentBreakdown");

                    b.Property<bool>("CashPayment");

                    b.Property<bool>("CashPaymentBreakdown");

                    b.Property<int>("CashierInfoSize");

                    b.Property<int>("CashierStationSize");

                    b.Property<bool>("CelebrationCakes");

                    b.Property<bool>("CelebrationCakesBreakdown");

                    b.Property<bool>("CertificatePayment");

                    b.Property<bool>("CloseOutSummary");

                    b.Property<bool>("CombinedOrders");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("Compped");

                    b.Property<bool>("ComppedMeal");

                    b.Property<bool>("CreditCardPayment");

                    b.Property<bool>("CreditCardPaymentBreakdown");

                    b.Property<bool>("DeletedDishBreakdown");

                    b.Property<bool>("DeliveryPaymentBreakdown");

                    b.Property<bool>("DineInGroupTable");

                    b.Property<bool>("DineInPaymentBreakdown");

                    b.Property<bool>("Discount");

                    b.Property<bool>("DiscountBreakdown");

                    b.Property<bool>("FoodSales");

                    b.Property<bool>("FoodSalesSummary");

                    b.Property<bool>("GiftCardPayment");

                    b.Property<bool>("GiftCardSales");

                    b.Property<int>("HeaderSpace");

                    b.Property<string>("HeaderText");

                    b.Property<bool>("OnlinePaymentBreakdown");

                    b.Property<bool>("OrderSummary");

                    b.Property<bool>("OtherDetails");

                    b.Property<bool>("PaymentSummary");

                    b.Property<bool>("PayoutBreakdown");

                    b.Property<bool>("PickUpPaymentBreakdown");

                    b.Property<bool>("SalesBreakdown");

                    b.Property<bool>("SalesCategory");

                    b.Property<bool>("SalesSummary");

                    b.Property<bool>("ShowCashierInfo");

                    b.Property<bool>("ShowCashierStation");

                    b.Property<bool>("ShowHeader");

                    b.Property<bool>("ShowLogo");

                    b.Property<bool>("ShowStoreInfo");

                    b.Property<bool>("ShowTimeOfActions");

                    b.Property<bool>("StationPayments");

                    b.Property<int>("StoreInfoSize");

                    b.Property<bool>("TableGuest");

                    b.Property<bool>("TakeOutPaymentBreakdown");

                    b.Property<bool>("TaxSummary");

                    b.Property<int>("TimeOfActionSize");

                    b.Property<bool>("TipSummary");

                    b.Property<bool>("TipsBreakdown");

                    b.Property<bool>("UnpaidOrder");

                    b.Property<bool>("VoidOrderBreakdown");

                    b.HasKey("ID");

                    b.ToTable("close_out_report_setting");
                });

            modelBuilder.Entity("ValdeTia.Models.CloseOutTime", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastCloseOutTime");

                    b.HasKey("Id");

                    b.ToTable("close_out_time");
                });

            modelBuilder.Entity("ValdeTia.Models.Company", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<string>("City")
                        .HasMaxLength(45);

                    b.Property<string>("CompanyName")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("Country")
                        .HasMaxLength(45);

                    b.Property<string>("Email")
                        .HasMaxLength(45);

                    b.Property<string>("FName")
                        .HasMaxLength(45);

                    b.Property<string>("Fax")
                        .HasMaxLength(45);

                    b.Property<string>("Headquarter")
                        .HasMaxLength(200);

                    b.Property<int?>("ImageID");

                    b.Property<string>("LName")
                        .HasMaxLength(45);

                    b.Property<string>("Phone")
                        .HasMaxLength(45);

                    b.Property<string>("State")
                        .HasMaxLength(45);

                    b.Property<string>("Street")
                        .HasMaxLength(200);

                    b.Property<string>("Website")
                        .HasMaxLength(45);

                    b.Property<string>("Zip")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.ToTable("company");
                });

            modelBuilder.Entity("ValdeTia.Models.Component", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("CompositionID");

                    b.Property<int>("InventoryItemID");

                    b.HasKey("Id");

                    b.HasIndex("CompositionID");

                    b.HasIndex("InventoryItemID");

                    b.ToTable("component");
                });

            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    b.Property<int>("ComponentId");

                    b.Property<int>("VariantId");

                    b.Property<double>("CostUnit");

                    b.HasKey("ComponentId", "VariantId");

                    b.ToTable("component_cost_unit");
                });

            modelBuilder.Entity("ValdeTia.Models.Composition", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int>("CompositionGroupID");

                    b.Property<string>("Description");

                    b.Property<bool>("IsDeleted");

                    b.Property<int>("MenuCategoryID");

                    b.Property<int>("MenuItemID");

                    b.Property<int>("OrderIndex");

                    b.HasKey("ID");

                    b.ToTable("composition");
                });

            modelBuilder.Entity("ValdeTia.Models.CompositionName", b =>
                {
                    b.Property<int>("LanguageID");

                    b.Property<int>("CompositionID");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("LanguageID", "CompositionID");

                    b.HasIndex("CompositionID");

                    b.ToTable("composition_name");
                });

            modelBuilder.Entity("ValdeTia.Models.CostPrice", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<double?>("ActualStockQty");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<double>("CurrentSaleQty");

                    b.Property<double>("CurrentStockQty");

                    b.Property<int>("InventoryItemID");

                    b.Property<bool>("IsAlert");

                    b.Property<double>("LastReportedDamaged");

                    b.Property<double?>("LowStockQty");

                    b.Property<double?>("MaxStockQty");

                    b.Property<decimal>("SaleUnitCost");

                    b.Property<decimal>("StockUnitCost");

                    b.Property<double?>("TargetStockQty");

                    b.HasKey("ID");

                    b.HasIndex("InventoryItemID");

                    b.ToTable("cost_price");
                });

            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("AuthCode")
                        .HasMaxLength(45);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CardNum")
                        .HasMaxLength(45);

                    b.Property<string>("CardType")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("CardTypeID");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int>("CreditTerminalType");

                    b.Property<string>("ECRRefNum")
                        .HasMaxLength(45);

                    b.Property<string>("ExpDate")
                        .HasMaxLength(45);

                    b.Property<string>("InvoiceId")
                        .HasMaxLength(36);

                    b.Property<string>("InvoiceNumber")
                        .HasMaxLength(10);

                    b.Property<int>("InvoiceType");

                    b.Property<bool>("IsBatchClosed");

                    b.Property<string>("NameOnCard")
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    b.Property<string>("PaymentId")
                        .HasMaxLength(36);

                    b.Property<string>("PosName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("RefNum")
                        .HasMaxLength(45);

                    b.Property<decimal>("SaleAmount");

                    b.Property<string>("Signature");

                    b.Property<int>("StaffId");

                    b.Property<string>("Status")
                        .HasMaxLength(45);

                    b.Property<int>("StatusID");

                    b.Property<decimal>("TaxAmount");

                    b.Property<string>("TerminalIP")
                        .HasMaxLength(45);

                    b.Property<string>("TerminalPort")
                        .HasMaxLength(45);

                    b.Property<decimal>("TipAmount");

                    b.Property<decimal>("TotalAmount");

                    b.Property<DateTime>("TransactionTime");

                    b.HasKey("Id");

                    b.HasIndex("PaymentId");

                    b.ToTable("credit_card_transaction");
                });

            modelBuilder.Entity("ValdeTia.Models.CreditCardType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("Id");

                    b.ToTable("credit_card_type");
                });

            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<DateTime?>("Birthday");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyID")
                        .HasMaxLength(36);

                    b.Property<DateTime>("CreateDate");

                    b.Property<string>("Email")
                        .HasMaxLength(45);

                    b.Property<string>("FName")
                        .HasMaxLength(45);

                    b.Property<bool>("IsDeleted");

                    b.Property<string>("LName")
                        .HasMaxLength(45);

                    b.Property<DateTime?>("LastActive");

                    b.Property<int?>("MembershipID");

                    b.Property<string>("Notes");

                    b.Property<float>("Points");

                    b.Property<float>("Spending");

                    b.Property<int>("Visits");

                    b.HasKey("ID");

                    b.HasIndex("BranchID");

                    b.HasIndex("MembershipID");

                    b.ToTable("customer");
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("City")
                        .HasMaxLength(100);

                    b.Property<string>("CustomerID")
                        .HasMaxLength(36);

                    b.Property<double>("Latitude");

                    b.Property<double>("Longitude");

                    b.Property<string>("PostalCode")
                        .HasMaxLength(10);

                    b.Property<string>("State")
                        .HasMaxLength(45);

                    b.Property<string>("Street")
                        .HasMaxLength(100);

                    b.HasKey("ID");

                    b.HasIndex("CustomerID");

                    b.ToTable("customer_address");
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerPhone", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CustomerID")
                        .HasMaxLength(36);

                    b.Property<string>("Extention")
                        .HasMaxLength(10);

                    b.Property<string>("Phone")
                        .HasMaxLength(20);

                    b.HasKey("ID");

                    b.HasIndex("CustomerID");

                    b.ToTable("customer_phone");
                });

            modelBuilder.Entity("ValdeTia.Models.DailySeq", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastUpdate");

                    b.Property<int?>("OrderType");

                    b.Property<int>("SeqNumber");

                    b.HasKey("Id");

                    b.ToTable("daily_seq");

                    b.HasData(
                        new { Id = 1, LastUpdate = new DateTime(2019, 5, 17, 6, 0, 0, 0, DateTimeKind.Unspecified), SeqNumber = 0 }
                    );
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSection", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("Color");

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<double>("Height");

                    b.Property<string>("Name")
                        .IsRequired();

                    b.Property<int>("OrderIndex");

                    b.Property<double>("Width");

                    b.HasKey("Id");

                    b.ToTable("floor_section");
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionDecoration", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<string>("Color");

                    b.Property<double>("Height");

                    b.Property<string>("Name");

                    b.Property<int>("Rotation");

                    b.Property<string>("SectionId")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("SectionObjectId");

                    b.Property<double>("Width");

                    b.Property<double>("X");

                    b.Property<double>("Y");

                    b.HasKey("Id");

                    b.HasIndex("SectionId");

                    b.HasIndex("SectionObjectId");

                    b.ToTable("floor_section_decoration");
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionObject", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<string>("Color");

                    b.Property<string>("ImageName");

                    b.Property<bool>("IsTable");

                    b.Property<string>("Shape");

                    b.Property<int>("TypeId");

                    b.HasKey("Id");

                    b.HasIndex("TypeId");

                    b.ToTable("floor_section_object");

                    b.HasData(
                        new { Id = 1, Color = "", ImageName = "table1.png", IsTable = true, Shape = "square", TypeId = 1 },
                        new { Id = 5, Color = "", ImageName = "table1.png", IsTable = true, Shape = "square", TypeId = 1 },
                        new { Id = 6, Color = "", ImageName = "table2.png", IsTable = true, Shape = "square", TypeId = 1 },
                        new { Id = 7, Color = "", ImageName = "table3.png", IsTable = true, Shape = "square", TypeId = 1 },
                        new { Id = 8, Color = "", ImageName = "table4.png", IsTable = true, Shape = "square", TypeId = 1 },
                        new { Id = 9, Color = "", ImageName = "table5.png", IsTable = true, Shape = "square", TypeId = 1 },
                        new { Id = 11, Color = "#000", ImageName = "", IsTable = true, Shape = "square", TypeId = 1 },
                        new { Id = 12, Color = "#000", ImageName = "", IsTable = true, Shape = "circle", TypeId = 1 },
                        new { Id = 13, Color = "", ImageName = "chair1.png", IsTable = true, Shape = "square", TypeId = 4 },
                        new { Id = 14, Color = "", ImageName = "chair2.png", IsTable = true, Shape = "square", TypeId = 4 },
                        new { Id = 15, Color = "", ImageName = "door1.png", IsTable = false, Shape = "square", TypeId = 2 },
                        new { Id = 16, Color = "", ImageName = "door2.png", IsTable = false, Shape = "square", TypeId = 2 },
                        new { Id = 17, Color = "", ImageName = "bar1.png", IsTable = false, Shape = "square", TypeId = 3 },
                        new { Id = 18, Color = "", ImageName = "bar2.png", IsTable = false, Shape = "square", TypeId = 3 },
                        new { Id = 19, Color = "", ImageName = "bar3.png", IsTable = false, Shape = "square", TypeId = 3 },
                        new { Id = 20, Color = "#000", ImageName = "", IsTable = false, Shape = "square", TypeId = 3 },
                        new { Id = 21, Color = "", ImageName = "decor1.png", IsTable = false, Shape = "square", TypeId = 5 },
                        new { Id = 22, Color = "", ImageName = "decor2.png", IsTable = false, Shape = "square", TypeId = 5 }
                    );
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionObjectType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("floor_section_object_type");
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionTable", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("Color");

                    b.Property<double>("Height");

                    b.Property<bool>("IsLocked");

                    b.Property<string>("Name")
                        .HasMaxLength(200);

                    b.Property<int>("Rotation");

                    b.Property<DateTime?>("SeatTime");

                    b.Property<int>("Seats");

                    b.Property<string>("SectionId")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("SectionObjectId");

                    b.Property<int>("TableStatus");

                    b.Property<string>("TableTypeId");

                    b.Property<double>("Width");

                    b.Property<double>("X");

                    b.Property<double>("Y");

                    b.HasKey("Id");

                    b.HasIndex("SectionId");

                    b.HasIndex("SectionObjectId");

                    b.HasIndex("TableTypeId");

                    b.ToTable("floor_section_table");
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionTableType", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("floor_section_table_type");
                });

            modelBuilder.Entity("ValdeTia.Models.Image", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("ImageName")
                        .HasMaxLength(45);

                    b.Property<string>("ImageUrl")
                        .HasMaxLength(200);

                    b.Property<string>("OriImageName")
                        .HasMaxLength(200);

                    b.Property<int>("Type");

                    b.HasKey("ID");

                    b.ToTable("image");
                });

            modelBuilder.Entity("ValdeTia.Models.InventoryItem", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Barcode")
                        .HasMaxLength(100);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int?>("InventoryGroupID");

                    b.Property<bool>("IsDeleted");

                    b.Property<string>("ItemCode")
                        .HasMaxLength(100);

                    b.Property<int?>("MenuItemID");

                    b.Property<int>("OrderIndex");

                    b.Property<double>("SaleToStockUnitRatio");

                    b.Property<string>("SaleUnitType")
                        .HasMaxLength(45);

                    b.Property<string>("StockUnitType")
                        .HasMaxLength(45);

                    b.Property<int?>("VendorID");

                    b.HasKey("ID");

                    b.ToTable("inventory_item");
                });

            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("BalanceAmt");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<decimal>("ChangeAmt");

                    b.Property<DateTime?>("CloseTime");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<decimal>("CouponAmt");

                    b.Property<int?>("CouponID");

                    b.Property<decimal>("CouponRate");

                    b.Property<int>("CreatedBy");

                    b.Property<string>("CustomerAddress")
                        .HasMaxLength(200);

                    b.Property<string>("CustomerID")
                        .HasMaxLength(36);

                    b.Property<string>("CustomerName")
                        .HasMaxLength(100);

                    b.Property<string>("CustomerPhone")
                        .HasMaxLength(20);

                    b.Property<decimal>("DeliveryFee");

                    b.Property<decimal>("DepositAmt");

                    b.Property<string>("InvoiceNum")
                        .HasMaxLength(10);

                    b.Property<DateTime>("InvoiceTime");

                    b.Property<bool>("IsAmtCoupon");

                    b.Property<bool>("IsCakeOrder");

                    b.Property<bool>("IsLastCheck");

                    b.Property<bool>("IsReprint");

                    b.Property<int>("OrderBy");

                    b.Property<decimal>("OrderDiscountAmt");

                    b.Property<string>("OrderID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int>("OrderSeqNum");

                    b.Property<int>("OrderTypeID");

                    b.Property<decimal>("PaidAmt");

                    b.Property<string>("PickupLocation");

                    b.Property<int>("PrintedCount");

                    b.Property<decimal>("ServiceChargeAmt");

                    b.Property<int>("Status");

                    b.Property<decimal>("SubTotalAmt");

                    b.Property<string>("TableID")
                        .HasMaxLength(45);

                    b.Property<string>("TableName")
                        .HasMaxLength(200);

                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<decimal>("TipsAmt");

                    b.Property<DateTime?>("ToGoTime");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalCost");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.Property<decimal>("TotalTaxAmt");

                    b.Property<int?>("VoidReasonId");

                    b.Property<int?>("VoidedBy");

                    b.Property<decimal>("Weight");

                    b.HasKey("ID");

                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("OrderTypeID");

                    b.ToTable("invoice");
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("Comment");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<decimal>("DesignFee");

                    b.Property<string>("InvoiceID")
                        .HasMaxLength(36);

                    b.Property<bool>("IsUsingDesignFee");

                    b.Property<decimal>("ItemCost");

                    b.Property<int>("MenuCategoryId");

                    b.Property<int?>("MenuGroupId");

                    b.Property<int>("MenuItemID");

                    b.Property<string>("OrderDetailsId")
                        .HasMaxLength(36);

                    b.Property<decimal>("Price");

                    b.Property<int>("Qty");

                    b.Property<int?>("SalesCategoryId");

                    b.Property<int>("Status");

                    b.Property<decimal>("SubTotalAmt");

                    b.Property<decimal>("TaxAmt");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.HasIndex("MenuItemID");

                    b.ToTable("invoice_details");
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<int>("DiscountBy");

                    b.Property<int?>("DiscountID");

                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<string>("Name");

                    b.Property<double>("Rate");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceDetailsID");

                    b.ToTable("invoice_details_discount");
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<string>("Description");

                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("PromotionID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceDetailsID");

                    b.HasIndex("PromotionID");

                    b.ToTable("invoice_details_promotion");
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("TaxID");

                    b.Property<decimal>("Amt");

                    b.Property<string>("Name");

                    b.Property<double>("TaxRate");

                    b.HasKey("InvoiceDetailsID", "TaxID");

                    b.ToTable("invoice_details_tax_item");
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("InvoiceDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("invoice_details_variant");
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDiscount", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<int>("DiscountBy");

                    b.Property<int?>("DiscountID");

                    b.Property<string>("InvoiceID")
                        .HasMaxLength(36);

                    b.Property<string>("Name");

                    b.Property<double>("Rate");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.ToTable("invoice_discount");
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("ModifierItemID");

                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceDetailsID");

                    b.HasIndex("ModifierItemID");

                    b.ToTable("invoice_modifier_details");
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<string>("InvoiceID")
                        .HasMaxLength(36);

                    b.Property<string>("Name");

                    b.Property<int>("TaxID");

                    b.Property<double>("TaxRate");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.ToTable("invoice_tax_item");
                });

            modelBuilder.Entity("ValdeTia.Models.KitchenReceipt", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<int>("CashierInfoSize");

                    b.Property<string>("CompanyID")
                        .HasMaxLength(36);

                    b.Property<bool>("CutOneByOne");

                    b.Property<bool>("DividedLine");

                    b.Property<int>("FooterSpace");

                    b.Property<int>("HeaderSpace");

                    b.Property<int>("ModificationSize");

                    b.Property<int>("OrderItemSize");

                    b.Property<int>("OrderNumberSize");

                    b.Property<bool>("OrderRemark");

                    b.Property<int>("OrderRemarkSize");

                    b.Property<int>("OrderTimeSize");

                    b.Property<int>("OrderTypeSize");

                    b.Property<bool>("SeparateModification");

                    b.Property<bool>("ShowAbbreviate");

                    b.Property<bool>("ShowCashierInfo");

                    b.Property<bool>("ShowHeader");

                    b.Property<bool>("ShowNumberOfPpl");

                    b.Property<bool>("ShowOneQty");

                    b.Property<bool>("ShowOrderNumber");

                    b.Property<bool>("ShowOrderTime");

                    b.Property<bool>("ShowOrderType");

                    b.Property<bool>("ShowPrice");

                    b.Property<bool>("ShowTable");

                    b.Property<bool>("SplitSameItems");

                    b.HasKey("Id");

                    b.ToTable("kitchen_receipt");
                });

            modelBuilder.Entity("ValdeTia.Models.LabelFormat", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("DividedLine");

                    b.Property<bool>("ItemAbbreviate");

                    b.Property<bool>("LanguageLayout");

                    b.Property<bool>("ModifierAbbreviate");

                    b.Property<int>("OrderNumberSize");

                    b.Property<int>("OrderTimeSize");

                    b.Property<bool>("SeprateModifier");

                    b.Property<bool>("ShowBody");

                    b.Property<bool>("ShowHeader");

                    b.Property<bool>("ShowLogo");

                    b.Property<bool>("ShowNumberOfOrder");

                    b.Property<bool>("ShowOrderTime");

                    b.Property<bool>("ShowOrderType");

                    b.Property<bool>("ShowPrice");

                    b.HasKey("Id");

                    b.ToTable("label_format");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    b.Property<string>("BranchId")
                        .HasMaxLength(36);

                    b.Property<int>("ImageId");

                    b.HasKey("BranchId", "ImageId");

                    b.HasIndex("ImageId");

                    b.ToTable("mapper__branch__ad_image");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("PosDisplaySettingId");

                    b.Property<int>("OrderDetailDisplayFormatId");

                    b.Property<int>("OrderTypeId");

                    b.HasKey("PosDisplaySettingId", "OrderDetailDisplayFormatId", "OrderTypeId");

                    b.HasIndex("OrderDetailDisplayFormatId");

                    b.ToTable("mapper__branch__order_detail_display_format");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b =>
                {
                    b.Property<string>("CompanyID")
                        .HasMaxLength(36);

                    b.Property<int>("PaymentTypeID");

                    b.Property<string>("CardInvoiceID")
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.HasKey("CompanyID", "PaymentTypeID", "CardInvoiceID");

                    b.HasIndex("CardInvoiceID");

                    b.ToTable("mapper__card_invoice__payment_type");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b =>
                {
                    b.Property<string>("CompanyID")
                        .HasMaxLength(36);

                    b.Property<int>("OrderTypeID");

                    b.Property<bool>("IsEnabled");

                    b.HasKey("CompanyID", "OrderTypeID");

                    b.HasIndex("OrderTypeID");

                    b.ToTable("mapper__company__order_type");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_PaymentType", b =>
                {
                    b.Property<string>("CompanyID")
                        .HasMaxLength(36);

                    b.Property<int>("PaymentTypeID");

                    b.Property<bool>("IsEnabled");

                    b.HasKey("CompanyID", "PaymentTypeID");

                    b.HasIndex("PaymentTypeID");

                    b.ToTable("mapper__company__payment_type");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperFloorTable_Order", b =>
                {
                    b.Property<string>("TableId")
                        .HasMaxLength(45);

                    b.Property<decimal>("AmountDue");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("FloorSectionTableId");

                    b.Property<bool>("IsLocked");

                    b.Property<string>("OrderId");

                    b.Property<int>("PartySize");

                    b.Property<DateTime>("ReleaseTime");

                    b.Property<double>("SeatDuration");

                    b.Property<DateTime>("SeatTime");

                    b.Property<int>("SeqNum");

                    b.Property<int>("StaffId");

                    b.Property<string>("TableType");

                    b.HasKey("TableId");

                    b.HasIndex("FloorSectionTableId");

                    b.ToTable("mapper__floor_table__order");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("CardNumber");

                    b.Property<int?>("CertificateID");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int?>("CreditCardTypeId");

                    b.Property<string>("InvoiceID")
                        .HasMaxLength(36);

                    b.Property<bool>("IsDeposit");

                    b.Property<bool>("IsVoided");

                    b.Property<decimal>("OrderAmt");

                    b.Property<decimal>("PaidAmt");

                    b.Property<int>("PaymentTypeID");

                    b.Property<decimal>("TipsAmt");

                    b.Property<int?>("VoucherGroupID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.HasIndex("PaymentTypeID");

                    b.ToTable("mapper__invoice__payment_type");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_ModifierGroup", b =>
                {
                    b.Property<int>("MenuCategoryID");

                    b.Property<int>("ModifierGroupID");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentMenuCategoryId");

                    b.Property<int?>("ParentModifierGroupId");

                    b.HasKey("MenuCategoryID", "ModifierGroupID");

                    b.HasIndex("ModifierGroupID");

                    b.ToTable("mapper__menu_category__modifyier_group");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Tax", b =>
                {
                    b.Property<int>("MenuCategoryId");

                    b.Property<int>("TaxId");

                    b.Property<int?>("ParentMenuCategoryId");

                    b.Property<int?>("ParentTaxId");

                    b.HasKey("MenuCategoryId", "TaxId");

                    b.HasIndex("TaxId");

                    b.ToTable("mapper__menu_category__tax");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_VariantGroup", b =>
                {
                    b.Property<int>("MenuCategoryID");

                    b.Property<int>("VariantGroupID");

                    b.Property<int?>("OrderIndex");

                    b.Property<int?>("ParentMenuCategoryId");

                    b.Property<int?>("ParentVariantGroupId");

                    b.HasKey("MenuCategoryID", "VariantGroupID");

                    b.HasIndex("VariantGroupID");

                    b.ToTable("mapper__menu_category__variant_group");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_ModifierGroup", b =>
                {
                    b.Property<int>("MenuItemID");

                    b.Property<int>("ModifierGroupID");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentMenuItemId");

                    b.Property<int?>("ParentModifierGroupId");

                    b.HasKey("MenuItemID", "ModifierGroupID");

                    b.HasIndex("ModifierGroupID");

                    b.ToTable("mapper__menu_item__modifyier_group");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Printer", b =>
                {
                    b.Property<int>("MenuItemID");

                    b.Property<string>("PrinterID");

                    b.Property<int?>("ParentMenuItemId");

                    b.Property<int?>("ParentPrinterId");

                    b.HasKey("MenuItemID", "PrinterID");

                    b.HasIndex("PrinterID");

                    b.ToTable("mapper__menu_item__printer");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Tax", b =>
                {
                    b.Property<int>("MenuItemId");

                    b.Property<int>("TaxId");

                    b.Property<int?>("ParentMenuItemId");

                    b.Property<int?>("ParentTaxId");

                    b.HasKey("MenuItemId", "TaxId");

                    b.HasIndex("TaxId");

                    b.ToTable("mapper__menu_item__tax");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_VariantGroup", b =>
                {
                    b.Property<int>("MenuItemID");

                    b.Property<int>("VariantGroupID");

                    b.Property<int?>("OrderIndex");

                    b.Property<int?>("ParentMenuItemId");

                    b.Property<int?>("ParentVariantGroupId");

                    b.HasKey("MenuItemID", "VariantGroupID");

                    b.HasIndex("VariantGroupID");

                    b.ToTable("mapper__menu_item__variant_group");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuCategory", b =>
                {
                    b.Property<int>("MenuID");

                    b.Property<int>("MenuCategoryID");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentMenuCategoryId");

                    b.Property<int?>("ParentMenuId");

                    b.HasKey("MenuID", "MenuCategoryID");

                    b.HasIndex("MenuCategoryID");

                    b.ToTable("mapper__menu__menu_category");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuItem", b =>
                {
                    b.Property<int>("MenuID");

                    b.Property<int>("MenuItemID");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentMenuId");

                    b.Property<int?>("ParentMenuItemId");

                    b.HasKey("MenuID", "MenuItemID");

                    b.HasIndex("MenuItemID");

                    b.ToTable("mapper__menu__menu_item");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    b.Property<int>("PosOtherSettingId");

                    b.Property<int>("LanguageId");

                    b.HasKey("PosOtherSettingId", "LanguageId");

                    b.ToTable("mapper__pos__language");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_Language", b =>
                {
                    b.Property<string>("PrinterID");

                    b.Property<int>("LanguageID");

                    b.Property<int>("OrderIndex");

                    b.HasKey("PrinterID", "LanguageID");

                    b.ToTable("mapper__printer__language");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_OrderType", b =>
                {
                    b.Property<string>("PrinterID");

                    b.Property<int>("OrderTypeID");

                    b.HasKey("PrinterID", "OrderTypeID");

                    b.ToTable("mapper__printer__order_type");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuCategory", b =>
                {
                    b.Property<int>("MenuCategoryID");

                    b.Property<int>("PromotionID");

                    b.Property<int?>("ParentMenuCategoryId");

                    b.Property<int?>("ParentPromotionId");

                    b.HasKey("MenuCategoryID", "PromotionID");

                    b.HasIndex("PromotionID");

                    b.ToTable("mapper__promotion__menu_category");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuItem", b =>
                {
                    b.Property<int>("PromotionID");

                    b.Property<int>("MenuItemID");

                    b.Property<int?>("ParentMenuItemId");

                    b.Property<int?>("ParentPromotionId");

                    b.HasKey("PromotionID", "MenuItemID");

                    b.HasIndex("MenuItemID");

                    b.ToTable("mapper__promotion__menu_item");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    b.Property<int>("StaffId");

                    b.Property<int>("StaffTypeId");

                    b.HasKey("StaffId", "StaffTypeId");

                    b.HasIndex("StaffTypeId");

                    b.ToTable("mapper__staff__staff_type");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperTax_OrderType", b =>
                {
                    b.Property<int>("TaxId");

                    b.Property<int>("OrderTypeId");

                    b.Property<int?>("ParentOrderTypeId");

                    b.Property<int?>("ParentTaxId");

                    b.HasKey("TaxId", "OrderTypeId");

                    b.HasIndex("OrderTypeId");

                    b.ToTable("mapper__tax__order_type");
                });

            modelBuilder.Entity("ValdeTia.Models.Membership", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.ToTable("membership");
                });

            modelBuilder.Entity("ValdeTia.Models.Menu", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("ColorCode")
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Icon")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("Is3LevelMenu");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsForSelfOrder");

                    b.Property<bool>("IsParent");

                    b.Property<bool>("IsUsingSchedule");

                    b.Property<bool>("LocalVisible");

                    b.Property<bool>("OnlineVisible");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<string>("Unicode")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.HasKey("ID");

                    b.ToTable("menu_group");
                });

            modelBuilder.Entity("ValdeTia.Models.MenuCategory", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("ColorCode")
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Icon")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsForSelfOrder");

                    b.Property<bool>("IsInventoryCategory");

                    b.Property<bool>("IsNoPrinter");

                    b.Property<bool>("IsParent");

                    b.Property<bool>("IsUsingNote");

                    b.Property<bool>("IsUsingPickUpDate");

                    b.Property<bool>("IsUsingSchedule");

                    b.Property<bool>("LocalVisible");

                    b.Property<int>("MenuItemSorting");

                    b.Property<bool>("OnlineVisible");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<int?>("SalesCategoryID");

                    b.Property<string>("Unicode")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.HasKey("ID");

                    b.ToTable("menu_category");
                });

            modelBuilder.Entity("ValdeTia.Models.MenuCategoryName", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("LanguageID");

                    b.Property<string>("LocalName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("MenuCategoryID");

                    b.Property<string>("OnlineName")
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<string>("ShortName")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("MenuCategoryID");

                    b.ToTable("menu_category_name");
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItem", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active");

                    b.Property<string>("Barcode")
                        .HasMaxLength(100);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("ColorCode")
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<decimal?>("DefaultPrice");

                    b.Property<string>("Description");

                    b.Property<int?>("ImageID");

                    b.Property<string>("InventoryType")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsForSelfOrder");

                    b.Property<bool>("IsLinkedToCompostion");

                    b.Property<bool>("IsMultiPrice");

                    b.Property<bool>("IsOpenItem");

                    b.Property<bool>("IsParent");

                    b.Property<bool>("IsUsingDesignFee");

                    b.Property<bool>("IsUsingNote");

                    b.Property<bool>("IsUsingPickUpDate");

                    b.Property<bool>("LocalVisible");

                    b.Property<int?>("MenuCategoryID");

                    b.Property<string>("Notes");

                    b.Property<bool>("OnlineVisible");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<string>("SKU")
                        .HasMaxLength(100);

                    b.Property<int?>("SalesCategoryID");

                    b.Property<string>("UnitType");

                    b.Property<bool>("UseScale");

                    b.HasKey("ID");

                    b.HasIndex("ImageID");

                    b.HasIndex("MenuCategoryID");

                    b.ToTable("menu_item");
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItemName", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("LanguageID");

                    b.Property<string>("LocalName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("MenuItemID");

                    b.Property<string>("OnlineName")
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<string>("ShortName")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("MenuItemID");

                    b.ToTable("menu_item_name");
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b =>
                {
                    b.Property<int>("MenuItemID");

                    b.Property<int>("OrderTypeID");

                    b.Property<string>("VariantIds")
                        .HasMaxLength(45);

                    b.Property<decimal>("DesignFee");

                    b.Property<bool>("IsDefault");

                    b.Property<int?>("ParentMenuItemId");

                    b.Property<int?>("ParentOrderTypeId");

                    b.Property<string>("ParentVariantIds");

                    b.Property<decimal>("Price");

                    b.HasKey("MenuItemID", "OrderTypeID", "VariantIds");

                    b.ToTable("menu_item_price");
                });

            modelBuilder.Entity("ValdeTia.Models.MenuName", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("LanguageID");

                    b.Property<string>("LocalName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("MenuID");

                    b.Property<string>("OnlineName")
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    b.Property<string>("ShortName")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("MenuID");

                    b.ToTable("menu_name");
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<int>("ModifierItemID");

                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.HasKey("ID");

                    b.HasIndex("ModifierItemID");

                    b.HasIndex("OrderDetailsID");

                    b.ToTable("modifier_details");
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierGroup", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Icon")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("IsActive");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsDisplayAmt");

                    b.Property<bool>("IsParent");

                    b.Property<int>("MaxSelections");

                    b.Property<int>("MinSelections");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<string>("Type")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.Property<string>("Unicode")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.HasKey("ID");

                    b.ToTable("modifier_group");
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierGroupName", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("LanguageID");

                    b.Property<string>("LocalName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("ModifierGroupID");

                    b.Property<string>("OnlineName")
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    b.Property<string>("ShortName")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("ModifierGroupID");

                    b.ToTable("modifier_group_name");
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierItem", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("Enabled");

                    b.Property<bool>("IsDefault");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsMandatory");

                    b.Property<bool>("IsParent");

                    b.Property<int>("ModifierGroupID");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<decimal>("Price");

                    b.HasKey("ID");

                    b.HasIndex("ModifierGroupID");

                    b.ToTable("modifier_item");
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierItemName", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("LanguageID");

                    b.Property<string>("LocalName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("ModifierItemID");

                    b.Property<string>("OnlineName")
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    b.Property<string>("ShortName")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("ModifierItemID");

                    b.ToTable("modifier_item_name");
                });

            modelBuilder.Entity("ValdeTia.Models.Order", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("ChangeAmt");

                    b.Property<DateTime>("CheckInTime");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int?>("CompletedBy");

                    b.Property<decimal>("CouponAmt");

                    b.Property<int?>("CouponID");

                    b.Property<decimal>("CouponRate");

                    b.Property<int>("CreatedBy");

                    b.Property<string>("CustomerAddress")
                        .HasMaxLength(200);

                    b.Property<string>("CustomerID")
                        .HasMaxLength(36);

                    b.Property<string>("CustomerName")
                        .HasMaxLength(100);

                    b.Property<string>("CustomerPhone")
                        .HasMaxLength(20);

                    b.Property<decimal>("DeliveryFee");

                    b.Property<decimal>("DepositAmt");

                    b.Property<bool>("IsAmtCoupon");

                    b.Property<bool>("IsCakeOrder");

                    b.Property<bool>("IsReprint");

                    b.Property<string>("Note");

                    b.Property<int>("NumOfGuest");

                    b.Property<decimal>("OrderDiscountAmt");

                    b.Property<int>("OrderStatus");

                    b.Property<int>("OrderTypeID");

                    b.Property<decimal>("PaidAmt");

                    b.Property<string>("PickupLocation")
                        .HasMaxLength(32);

                    b.Property<int>("PrintedCount");

                    b.Property<int>("SeqNum");

                    b.Property<decimal>("ServiceChargeAmt");

                    b.Property<double?>("ServiceChargePercentage");

                    b.Property<int?>("SplittedBy");

                    b.Property<decimal>("SubtotalAmt");

                    b.Property<string>("TableID")
                        .HasMaxLength(45);

                    b.Property<string>("TableName")
                        .HasMaxLength(100);

                    b.Property<bool>("TaxExempt");

                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<decimal>("TipsAmt");

                    b.Property<double?>("TipsPercentage");

                    b.Property<DateTime?>("ToGoTime");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalCost");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.Property<decimal>("TotalTaxAmt");

                    b.Property<int?>("VoidReasonId");

                    b.Property<int?>("VoidedBy");

                    b.Property<decimal>("Weight");

                    b.HasKey("ID");

                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("CustomerID");

                    b.HasIndex("OrderTypeID");

                    b.HasIndex("VoidReasonId");

                    b.ToTable("order");
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("order_detail_display_format");

                    b.HasData(
                        new { Id = 1, Name = "Invoice #" },
                        new { Id = 2, Name = "Name" },
                        new { Id = 3, Name = "Price" },
                        new { Id = 4, Name = "Phone" },
                        new { Id = 5, Name = "Address" },
                        new { Id = 6, Name = "Chickin Time" },
                        new { Id = 7, Name = "Cashier" }
                    );
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<int>("AddedBy");

                    b.Property<int?>("CanceledBy");

                    b.Property<string>("Comment");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("DeletedReason");

                    b.Property<decimal>("DesignFee");

                    b.Property<bool>("IsCakeOrder");

                    b.Property<bool>("IsOpenItem");

                    b.Property<bool>("IsUsingDesignFee");

                    b.Property<decimal>("ItemCost");

                    b.Property<int?>("MenuCategoryId");

                    b.Property<int?>("MenuGroupId");

                    b.Property<int>("MenuItemID");

                    b.Property<int?>("ModifiedBy");

                    b.Property<string>("OrderID")
                        .HasMaxLength(36);

                    b.Property<decimal>("Price");

                    b.Property<decimal?>("PriceOverride");

                    b.Property<DateTime?>("PrintedTime");

                    b.Property<int>("Qty");

                    b.Property<int?>("SalesCategoryId");

                    b.Property<int?>("Seat");

                    b.Property<int>("Status");

                    b.Property<decimal>("SubtotalAmt");

                    b.Property<decimal>("TaxAmt");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.HasKey("ID");

                    b.HasIndex("MenuItemID");

                    b.HasIndex("OrderID");

                    b.ToTable("order_details");
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<int>("DiscountBy");

                    b.Property<int?>("DiscountID");

                    b.Property<bool>("IsAmtDiscount");

                    b.Property<string>("Name")
                        .HasMaxLength(45);

                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<double>("Rate");

                    b.HasKey("ID");

                    b.HasIndex("OrderDetailsID");

                    b.ToTable("order_details_discount");
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<string>("Description");

                    b.Property<string>("OrderDetailsID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int>("PromotionID");

                    b.HasKey("ID");

                    b.HasIndex("OrderDetailsID");

                    b.HasIndex("PromotionID");

                    b.ToTable("order_details_promotion");
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b =>
                {
                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("TaxID");

                    b.Property<decimal>("Amt");

                    b.Property<string>("Name")
                        .HasMaxLength(45);

                    b.Property<double>("TaxRate");

                    b.HasKey("OrderDetailsID", "TaxID");

                    b.ToTable("order_details_tax_item");
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("OrderDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("order_details_variant");
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<int>("DiscountBy");

                    b.Property<int?>("DiscountID");

                    b.Property<bool>("IsAmtDiscount");

                    b.Property<string>("Name")
                        .HasMaxLength(45);

                    b.Property<string>("OrderID")
                        .HasMaxLength(36);

                    b.Property<double>("Rate");

                    b.HasKey("ID");

                    b.HasIndex("OrderID");

                    b.ToTable("order_discount");
                });

            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b =>
                {
                    b.Property<string>("OrderID")
                        .HasMaxLength(36);

                    b.Property<int>("TaxID");

                    b.Property<decimal>("Amt");

                    b.Property<string>("Name")
                        .HasMaxLength(45);

                    b.Property<double>("TaxRate");

                    b.HasKey("OrderID", "TaxID");

                    b.ToTable("order_tax_item");
                });

            modelBuilder.Entity("ValdeTia.Models.OrderType", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Color")
                        .HasMaxLength(32);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.ToTable("order_type");

                    b.HasData(
                        new { ID = 1, Color = "#8EC894", Name = "Delivery" },
                        new { ID = 2, Color = "#64ACAE", Name = "Pickup" },
                        new { ID = 3, Color = "#72B5A5", Name = "ToGo" },
                        new { ID = 4, Color = "#80BF9D", Name = "Bar" },
                        new { ID = 5, Color = "#9CD28C", Name = "Stay" }
                    );
                });

            modelBuilder.Entity("ValdeTia.Models.PaymentType", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Color")
                        .HasMaxLength(45);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.ToTable("payment_type");

                    b.HasData(
                        new { ID = 1, Color = "#9CD28C", Name = "Cash" },
                        new { ID = 2, Color = "#57A3B7", Name = "Voucher" },
                        new { ID = 3, Color = "#8EC894", Name = "Credit Card" },
                        new { ID = 4, Color = "#72B5A5", Name = "Certificate" },
                        new { ID = 5, Color = "#8DC5A7", Name = "Gift Card" }
                    );
                });

            modelBuilder.Entity("ValdeTia.Models.Payout", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("Amount");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Description");

                    b.Property<int>("PaymentTypeID");

                    b.Property<int>("PayoutBy");

                    b.Property<int>("PayoutCategoryID");

                    b.Property<DateTime>("PayoutTime");

                    b.Property<string>("PayoutTo");

                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("PaymentTypeID");

                    b.HasIndex("PayoutBy");

                    b.ToTable("payout");
                });

            modelBuilder.Entity("ValdeTia.Models.PayoutCategory", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsParent");

                    b.Property<bool>("IsSystemRequired");

                    b.Property<bool>("IsTips");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int?>("ParentId");

                    b.HasKey("Id");

                    b.ToTable("payout_category");
                });

            modelBuilder.Entity("ValdeTia.Models.PosDisplaySetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Alipay");

                    b.Property<bool>("Amex");

                    b.Property<bool>("ApplePay");

                    b.Property<bool>("Bar");

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("ClockIn");

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("CreditCardTypes");

                    b.Property<bool>("Delivery");

                    b.Property<bool>("DineIn");

                    b.Property<bool>("Discover");

                    b.Property<int>("DisplayFontSize");

                    b.Property<bool>("DriveThru");

                    b.Property<bool>("EditFloorPlan");

                    b.Property<bool>("GooglePay");

                    b.Property<bool>("GroupSameProduct");

                    b.Property<bool>("Mastercard");

                    b.Property<bool>("NoSale");

                    b.Property<bool>("OrderBySeat");

                    b.Property<int>("OrderNumbers");

                    b.Property<bool>("PayByGiftCard");

                    b.Property<bool>("PayByOthers");

                    b.Property<bool>("PayByVoucher");

                    b.Property<bool>("PickUp");

                    b.Property<bool>("SkipTablePin");

                    b.Property<int>("SlideshowSpeed");

                    b.Property<bool>("Stay");

                    b.Property<bool>("ToGo");

                    b.Property<bool>("Venmo");

                    b.Property<bool>("Visa");

                    b.Property<bool>("Wechat");

                    b.HasKey("Id");

                    b.ToTable("pos_display_setting");
                });

            modelBuilder.Entity("ValdeTia.Models.PosHomeSetting", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchID");

                    b.Property<string>("Color");

                    b.Property<int>("TypeId");

                    b.Property<int>("X");

                    b.Property<int>("Y");

                    b.HasKey("ID");

                    b.ToTable("pos_home_setting");
                });

            modelBuilder.Entity("ValdeTia.Models.PosOtherSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AllowPayout");

                    b.Property<int?>("AutoLogout");

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("ResetOrderNum");

                    b.Property<string>("ThemeColor")
                        .HasMaxLength(32);

                    b.Property<int>("TimeClock");

                    b.HasKey("Id");

                    b.ToTable("pos_other_setting");
                });

            modelBuilder.Entity("ValdeTia.Models.Printer", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int?>("Copies");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("VirtualReceiptID");

                    b.HasKey("ID");

                    b.HasIndex("VirtualReceiptID");

                    b.ToTable("printer");
                });

            modelBuilder.Entity("ValdeTia.Models.PrinterSetting", b =>
                {
                    b.Property<string>("BranchID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AutoSalesReceipt");

                    b.HasKey("BranchID");

                    b.ToTable("printer_setting");
                });

            modelBuilder.Entity("ValdeTia.Models.Promotion", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("BuyAmt");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Description");

                    b.Property<DateTime?>("EndDate");

                    b.Property<int>("GetAmt");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsDollar");

                    b.Property<bool>("IsSchedule");

                    b.Property<decimal?>("PValue");

                    b.Property<DateTime?>("StartDate");

                    b.Property<int>("Type");

                    b.HasKey("ID");

                    b.ToTable("promotion");
                });

            modelBuilder.Entity("ValdeTia.Models.PromotionDay", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("Day");

                    b.Property<bool>("Enabled");

                    b.Property<DateTime?>("EndTime");

                    b.Property<int>("PromotionID");

                    b.Property<DateTime?>("StartTime");

                    b.HasKey("ID");

                    b.HasIndex("PromotionID");

                    b.ToTable("promotion_day");
                });

            modelBuilder.Entity("ValdeTia.Models.PromotionName", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("LanguageID");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    b.Property<int>("PromotionID");

                    b.HasKey("ID");

                    b.HasIndex("PromotionID");

                    b.ToTable("promotion_name");
                });

            modelBuilder.Entity("ValdeTia.Models.SalesCategory", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsParent");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int?>("ParentId");

                    b.HasKey("ID");

                    b.ToTable("sales_category");
                });

            modelBuilder.Entity("ValdeTia.Models.SalesReceipt", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("CashierInfoSize");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("DividedLine");

                    b.Property<int>("FooterSpace");

                    b.Property<string>("FooterText");

                    b.Property<int>("FooterTextSize");

                    b.Property<int>("HeaderSpace");

                    b.Property<string>("HeaderText");

                    b.Property<int>("ModificationSize");

                    b.Property<int>("OrderItemSize");

                    b.Property<int>("OrderNumberSize");

                    b.Property<bool>("OrderRemark");

                    b.Property<int>("OrderRemarkSize");

                    b.Property<int>("OrderTimeSize");

                    b.Property<int>("PaymentStatusSize");

                    b.Property<int>("PaymentTypeSize");

                    b.Property<bool>("SeparateModification");

                    b.Property<bool>("ShowAbbreviate");

                    b.Property<bool>("ShowBarcode");

                    b.Property<bool>("ShowCashierInfo");

                    b.Property<bool>("ShowFooter");

                    b.Property<bool>("ShowHeader");

                    b.Property<bool>("ShowLogo");

                    b.Property<bool>("ShowModGroupName");

                    b.Property<bool>("ShowNumberOfPpl");

                    b.Property<bool>("ShowOffers");

                    b.Property<bool>("ShowOneQty");

                    b.Property<bool>("ShowOrder");

                    b.Property<bool>("ShowOrderNumber");

                    b.Property<bool>("ShowOrderTime");

                    b.Property<bool>("ShowPONumber");

                    b.Property<bool>("ShowPaymentInfo");

                    b.Property<bool>("ShowPaymentStatus");

                    b.Property<bool>("ShowPaymentType");

                    b.Property<bool>("ShowStoreInfo");

                    b.Property<bool>("ShowTable");

                    b.Property<bool>("ShowTips");

                    b.Property<bool>("SplitSameItems");

                    b.Property<int>("StoreInfoSize");

                    b.Property<int>("SubtotalSize");

                    b.Property<int>("TableSize");

                    b.Property<int>("TipsSize");

                    b.Property<int>("TotalAmtSize");

                    b.HasKey("ID");

                    b.ToTable("sales_receipt");
                });

            modelBuilder.Entity("ValdeTia.Models.Shift", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<bool>("AllDay");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Color")
                        .HasMaxLength(200);

                    b.Property<bool>("CustomValue");

                    b.Property<DateTime>("End");

                    b.Property<int>("ShiftTypeID");

                    b.Property<int>("StaffID");

                    b.Property<int?>("StaffTypeID");

                    b.Property<DateTime>("Start");

                    b.Property<string>("Title")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("StaffTypeID");

                    b.ToTable("employee_calendar_event");
                });

            modelBuilder.Entity("ValdeTia.Models.ShiftSlot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<DateTime>("End");

                    b.Property<bool>("IsParent");

                    b.Property<string>("Name")
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<DateTime>("Start");

                    b.HasKey("Id");

                    b.ToTable("shift_slot");
                });

            modelBuilder.Entity("ValdeTia.Models.Staff", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("City")
                        .HasMaxLength(45);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<DateTime?>("CreatedDate");

                    b.Property<DateTime?>("DOB");

                    b.Property<string>("Email")
                        .HasMaxLength(45);

                    b.Property<string>("EmployeeCard")
                        .HasMaxLength(100);

                    b.Property<int?>("FileID");

                    b.Property<string>("FirstName")
                        .HasMaxLength(45);

                    b.Property<int?>("ImageID");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsNeedClockIn");

                    b.Property<bool>("IsSelfOrderUser");

                    b.Property<bool>("IsSuperUser");

                    b.Property<bool>("IsUsingFingerprint");

                    b.Property<string>("LastName")
                        .HasMaxLength(45);

                    b.Property<DateTime?>("LastUpdate");

                    b.Property<string>("NickName")
                        .HasMaxLength(45);

                    b.Property<string>("Note");

                    b.Property<bool>("OnlineStatus");

                    b.Property<double>("OtRate");

                    b.Property<string>("Phone")
                        .HasMaxLength(45);

                    b.Property<string>("PosPin")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("PostalCode")
                        .HasMaxLength(45);

                    b.Property<string>("ReferBy")
                        .HasMaxLength(100);

                    b.Property<string>("SSN")
                        .HasMaxLength(32);

                    b.Property<decimal>("Salary");

                    b.Property<string>("SalaryType");

                    b.Property<string>("State")
                        .HasMaxLength(45);

                    b.Property<string>("Street")
                        .HasMaxLength(200);

                    b.HasKey("ID");

                    b.ToTable("staff");
                });

            modelBuilder.Entity("ValdeTia.Models.StaffType", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AccessSummary");

                    b.Property<bool>("ApproveOT");

                    b.Property<bool>("CertificateSell");

                    b.Property<bool>("ChangeServer");

                    b.Property<bool>("CloseOut");

                    b.Property<bool>("CloseOutHistory");

                    b.Property<string>("ColorCode")
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("CustomerInfo");

                    b.Property<string>("Description");

                    b.Property<bool>("DiscountAll");

                    b.Property<bool>("DiscountEmployee");

                    b.Property<double>("EmployeeDiscount");

                    b.Property<bool>("FloorPlanEdit");

                    b.Property<bool>("GiftCardSell");

                    b.Property<bool>("HouseComp");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsForSelfOrderUser");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<bool>("OpenDrawer");

                    b.Property<bool>("Payout");

                    b.Property<bool>("PriceOverride");

                    b.Property<bool>("ReopenOrders");

                    b.Property<bool>("TakeOrder");

                    b.Property<bool>("TaxExempt");

                    b.Property<bool>("TerminalSetting");

                    b.Property<int>("TimeInterval");

                    b.Property<bool>("TipAdjust");

                    b.Property<bool>("TipAdjustBatchClose");

                    b.Property<bool>("TipAdjustRefund");

                    b.Property<bool>("ViewAllTransactions");

                    b.Property<bool>("ViewTransactions");

                    b.Property<bool>("VoidOrders");

                    b.Property<bool>("VoidTransactions");

                    b.HasKey("ID");

                    b.ToTable("staff_type");
                });

            modelBuilder.Entity("ValdeTia.Models.SyncData", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Action")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<byte[]>("Data")
                        .IsRequired()
                        .HasColumnType("MEDIUMBLOB");

                    b.Property<bool>("IsUploaded");

                    b.Property<DateTime?>("LastUpdate")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate();

                    b.HasKey("Id");

                    b.ToTable("sync_data");
                });

            modelBuilder.Entity("ValdeTia.Models.Tax", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Description");

                    b.Property<bool>("InclusiveTax");

                    b.Property<bool>("IsEnabled");

                    b.Property<bool>("IsParent");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<double>("Rate");

                    b.Property<string>("TaxNumber")
                        .HasMaxLength(45);

                    b.Property<int>("TaxSectionId");

                    b.HasKey("Id");

                    b.ToTable("tax");
                });

            modelBuilder.Entity("ValdeTia.Models.TipsSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int?>("GratutityCondition");

                    b.Property<double?>("GratutityPercentage");

                    b.Property<bool>("IsTipBeforeTax");

                    b.Property<double?>("Tip1");

                    b.Property<double?>("Tip2");

                    b.Property<double?>("Tip3");

                    b.Property<double?>("Tip4");

                    b.HasKey("Id");

                    b.ToTable("tips_setting");
                });

            modelBuilder.Entity("ValdeTia.Models.Variant", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsEnabled");

                    b.Property<bool>("IsParent");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<int>("VariantGroupID");

                    b.HasKey("ID");

                    b.HasIndex("VariantGroupID");

                    b.ToTable("variant");
                });

            modelBuilder.Entity("ValdeTia.Models.VariantGroup", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Icon")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("IsActive");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsEnabled");

                    b.Property<bool>("IsParent");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<string>("Unicode")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.HasKey("ID");

                    b.ToTable("variant_group");
                });

            modelBuilder.Entity("ValdeTia.Models.VariantGroupName", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("FullName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("LanguageID");

                    b.Property<int>("OrderIndex");

                    b.Property<string>("ShortName")
                        .HasMaxLength(45);

                    b.Property<int>("VariantGroupID");

                    b.HasKey("ID");

                    b.HasIndex("VariantGroupID");

                    b.ToTable("variant_group_name");
                });

            modelBuilder.Entity("ValdeTia.Models.VariantName", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("FullName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("LanguageID");

                    b.Property<int>("OrderIndex");

                    b.Property<string>("ShortName")
                        .HasMaxLength(45);

                    b.Property<int>("VariantID");

                    b.HasKey("ID");

                    b.HasIndex("VariantID");

                    b.ToTable("variant_name");
                });

            modelBuilder.Entity("ValdeTia.Models.Version", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Number")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("version");

                    b.HasData(
                        new { Id = 1, Number = "0.9.6" }
                    );
                });

            modelBuilder.Entity("ValdeTia.Models.VirtualReceipt", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CloseOutReportID");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("KitchenReceiptID");

                    b.Property<string>("LabelFormatID");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int?>("OrderIndex");

                    b.Property<int>("ReceiptTypeID");

                    b.Property<string>("SalesReceiptID");

                    b.HasKey("ID");

                    b.ToTable("virtual_receipt");
                });

            modelBuilder.Entity("ValdeTia.Models.VoidReason", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsParent");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int?>("ParentId");

                    b.HasKey("ID");

                    b.ToTable("void_reason");
                });

            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    b.HasOne("ValdeTia.Models.Branch", null)
                        .WithMany("OpenDays")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.CardInvoice", null)
                        .WithMany("DetailsList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CardOrderDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.CardOrder", null)
                        .WithMany("DetailsList")
                        .HasForeignKey("CardOrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Component", b =>
                {
                    b.HasOne("ValdeTia.Models.Composition", null)
                        .WithMany("ComponentList")
                        .HasForeignKey("CompositionID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.InventoryItem", "InventoryItem")
                        .WithMany()
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    b.HasOne("ValdeTia.Models.Component", null)
                        .WithMany("CostUnits")
                        .HasForeignKey("ComponentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CompositionName", b =>
                {
                    b.HasOne("ValdeTia.Models.Composition", null)
                        .WithMany("NameList")
                        .HasForeignKey("CompositionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CostPrice", b =>
                {
                    b.HasOne("ValdeTia.Models.InventoryItem", null)
                        .WithMany("CostPriceList")
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b =>
                {
                    b.HasOne("ValdeTia.Models.MapperInvoice_PaymentType", null)
                        .WithMany("CreditCardTransactions")
                        .HasForeignKey("PaymentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Membership", "Membership")
                        .WithMany("Customers")
                        .HasForeignKey("MembershipID");
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    b.HasOne("ValdeTia.Models.Customer", null)
                        .WithMany("Addresses")
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerPhone", b =>
                {
                    b.HasOne("ValdeTia.Models.Customer", null)
                        .WithMany("PhoneNumbers")
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionDecoration", b =>
                {
                    b.HasOne("ValdeTia.Models.FloorSection", null)
                        .WithMany("DecorationList")
                        .HasForeignKey("SectionId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.FloorSectionObject", "SectionObject")
                        .WithMany()
                        .HasForeignKey("SectionObjectId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionObject", b =>
                {
                    b.HasOne("ValdeTia.Models.FloorSectionObjectType", "SectionObjectType")
                        .WithMany()
                        .HasForeignKey("TypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionTable", b =>
                {
                    b.HasOne("ValdeTia.Models.FloorSection", null)
                        .WithMany("TableList")
                        .HasForeignKey("SectionId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.FloorSectionObject", "SectionObject")
                        .WithMany()
                        .HasForeignKey("SectionObjectId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.FloorSectionTableType", "TableType")
                        .WithMany()
                        .HasForeignKey("TableTypeId");
                });

            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.Staff", "Staff")
                        .WithMany()
                        .HasForeignKey("CreatedBy")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.Invoice", null)
                        .WithMany("DetailsList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b =>
                {
                    b.HasOne("ValdeTia.Models.InvoiceDetails", null)
                        .WithMany("DiscountList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b =>
                {
                    b.HasOne("ValdeTia.Models.InvoiceDetails", null)
                        .WithMany("PromotionList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b =>
                {
                    b.HasOne("ValdeTia.Models.InvoiceDetails", null)
                        .WithMany("TaxList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    b.HasOne("ValdeTia.Models.InvoiceDetails", null)
                        .WithMany("VariantList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Variant", "Variant")
                        .WithMany()
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDiscount", b =>
                {
                    b.HasOne("ValdeTia.Models.Invoice", null)
                        .WithMany("DiscountList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.InvoiceDetails", null)
                        .WithMany("ModifierList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b =>
                {
                    b.HasOne("ValdeTia.Models.Invoice", null)
                        .WithMany("TaxList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    b.HasOne("ValdeTia.Models.Branch", null)
                        .WithMany("AdImages")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderDetailDisplayFormat", "OrderDetailDisplayFormat")
                        .WithMany()
                        .HasForeignKey("OrderDetailDisplayFormatId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.PosDisplaySetting", null)
                        .WithMany("OrderDetailDisplayFormats")
                        .HasForeignKey("PosDisplaySettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b =>
                {
                    b.HasOne("ValdeTia.Models.CardInvoice", null)
                        .WithMany("PaymentList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_PaymentType", b =>
                {
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperFloorTable_Order", b =>
                {
                    b.HasOne("ValdeTia.Models.FloorSectionTable", null)
                        .WithMany("OrderList")
                        .HasForeignKey("FloorSectionTableId");

                    b.HasOne("ValdeTia.Models.FloorSectionTable", "FloorTable")
                        .WithMany()
                        .HasForeignKey("TableId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b =>
                {
                    b.HasOne("ValdeTia.Models.Invoice", null)
                        .WithMany("PaymentList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_ModifierGroup", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.ModifierGroup", "ModifierGroup")
                        .WithMany()
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Tax", b =>
                {
                    b.HasOne("ValdeTia.Models.Tax", "Tax")
                        .WithMany()
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_VariantGroup", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.VariantGroup", "VariantGroup")
                        .WithMany()
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_ModifierGroup", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany("ModifierGroups")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.ModifierGroup", "ModifierGroup")
                        .WithMany()
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Printer", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem", null)
                        .WithMany("Printers")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Printer", "PrinterMulti")
                        .WithMany()
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Tax", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem", null)
                        .WithMany("Taxes")
                        .HasForeignKey("MenuItemId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Tax", "Tax")
                        .WithMany()
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_VariantGroup", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany("VariantGroups")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.VariantGroup", "VariantGroup")
                        .WithMany()
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuCategory", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Menu", null)
                        .WithMany("MenuCategories")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuItem", b =>
                {
                    b.HasOne("ValdeTia.Models.Menu", null)
                        .WithMany("MenuItems")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    b.HasOne("ValdeTia.Models.PosOtherSetting", null)
                        .WithMany("Languages")
                        .HasForeignKey("PosOtherSettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_Language", b =>
                {
                    b.HasOne("ValdeTia.Models.Printer", null)
                        .WithMany("Languages")
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_OrderType", b =>
                {
                    b.HasOne("ValdeTia.Models.Printer", null)
                        .WithMany("OrderTypes")
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuCategory", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany("MenuCategories")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuItem", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany("PromotionList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany("MenuItems")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    b.HasOne("ValdeTia.Models.Staff", null)
                        .WithMany("PermissionsList")
                        .HasForeignKey("StaffId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperTax_OrderType", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Tax", null)
                        .WithMany("ExcludedOrderTypes")
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuCategoryName", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuCategory", null)
                        .WithMany("NameList")
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItem", b =>
                {
                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageID")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.HasOne("ValdeTia.Models.MenuCategory", null)
                        .WithMany("MenuItems")
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItemName", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem", null)
                        .WithMany("NameList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem", null)
                        .WithMany("PriceList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuName", b =>
                {
                    b.HasOne("ValdeTia.Models.Menu", null)
                        .WithMany("NameList")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.OrderDetails", null)
                        .WithMany("ModifierList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierGroupName", b =>
                {
                    b.HasOne("ValdeTia.Models.ModifierGroup", null)
                        .WithMany("NameList")
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierItem", b =>
                {
                    b.HasOne("ValdeTia.Models.ModifierGroup", null)
                        .WithMany("ModifierItems")
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierItemName", b =>
                {
                    b.HasOne("ValdeTia.Models.ModifierItem", null)
                        .WithMany("NameList")
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Order", b =>
                {
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.Staff", "CreatedStaff")
                        .WithMany()
                        .HasForeignKey("CreatedBy")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.VoidReason", "VoidReason")
                        .WithMany()
                        .HasForeignKey("VoidReasonId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.Order", null)
                        .WithMany("DetailsList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderDetails", null)
                        .WithMany("DiscountList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderDetails", null)
                        .WithMany("PromotionList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderDetails", null)
                        .WithMany("TaxList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderDetails", null)
                        .WithMany("VariantList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Variant", "Variant")
                        .WithMany()
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b =>
                {
                    b.HasOne("ValdeTia.Models.Order", null)
                        .WithMany("DiscountList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b =>
                {
                    b.HasOne("ValdeTia.Models.Order", null)
                        .WithMany("TaxList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Payout", b =>
                {
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Staff", "PayoutByStaff")
                        .WithMany()
                        .HasForeignKey("PayoutBy")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Printer", b =>
                {
                    b.HasOne("ValdeTia.Models.VirtualReceipt", "VirtualReceipt")
                        .WithMany()
                        .HasForeignKey("VirtualReceiptID");
                });

            modelBuilder.Entity("ValdeTia.Models.PromotionDay", b =>
                {
                    b.HasOne("ValdeTia.Models.Promotion", null)
                        .WithMany("DayList")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.PromotionName", b =>
                {
                    b.HasOne("ValdeTia.Models.Promotion", null)
                        .WithMany("NameList")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Shift", b =>
                {
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("ValdeTia.Models.Variant", b =>
                {
                    b.HasOne("ValdeTia.Models.VariantGroup", null)
                        .WithMany("VariantList")
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.VariantGroupName", b =>
                {
                    b.HasOne("ValdeTia.Models.VariantGroup", null)
                        .WithMany("NameList")
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.VariantName", b =>
                {
                    b.HasOne("ValdeTia.Models.Variant", null)
                        .WithMany("NameList")
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
