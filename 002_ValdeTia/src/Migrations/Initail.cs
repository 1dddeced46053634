using System;
using ValdeTia.Models;
using Pomelo.EntityFrameworkCore.MySql.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190426233806_Initail")]
    public partial class Initail : Migration
    {
        /// <summary>
        /// Creates the initial schema: the tables of BuildTargetModel with their keys, indexes,
        /// foreign keys and seed rows. Down drops them again.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "attendance",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    Date = table.Column<DateTime>(nullable: false),
                    End = table.Column<DateTime>(nullable: true),
                    IsCompleted = table.Column<bool>(nullable: false),
                    IsLate = table.Column<bool>(nullable: false),
                    IsLeaveEarly = table.Column<bool>(nullable: false),
                    IsOTRequest = table.Column<bool>(nullable: false),
                    IsOverTime = table.Column<bool>(nullable: false),
                    LateMins = table.Column<double>(nullable: false),
                    Mins = table.Column<double>(nullable: false),
                    OtRequestStatus = table.Column<int>(nullable: false),
                    OverMins = table.Column<double>(nullable: false),
                    ShiftID = table.Column<string>(maxLength: 32, nullable: false),
                    ShiftTitle = table.Column<string>(maxLength: 45, nullable: true),
                    StaffID = table.Column<int>(nullable: false),
                    StaffTypeID = table.Column<int>(nullable: false),
                    Start = table.Column<DateTime>(nullable: true),
                    TempEnd = table.Column<DateTime>(nullable: true),
                    TempStart = table.Column<DateTime>(nullable: true),
                    Title = table.Column<string>(maxLength: 45, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_attendance", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "branch",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    City = table.Column<string>(maxLength: 45, nullable: true),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    Country = table.Column<string>(maxLength: 45, nullable: true),
                    Email = table.Column<string>(maxLength: 45, nullable: true),
                    Fax = table.Column<string>(maxLength: 45, nullable: true),
                    ImageID = table.Column<int>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 100, nullable: false),
                    Phone = table.Column<string>(maxLength: 45, nullable: false),
                    State = table.Column<string>(maxLength: 45, nullable: true),
                    Status = table.Column<int>(nullable: false),
                    Street = table.Column<string>(maxLength: 200, nullable: true),
                    Website = table.Column<string>(maxLength: 45, nullable: true),
                    Zip = table.Column<string>(maxLength: 45, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_branch", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "card_invoice",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    AddedBy = table.Column<int>(nullable: false),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    CanceledBy = table.Column<int>(nullable: true),
                    CardOrderID = table.Column<string>(maxLength: 32, nullable: false),
                    ChangeAmt = table.Column<decimal>(nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    InvoiceTime = table.Column<DateTime>(nullable: false),
                    ModifiedBy = table.Column<int>(nullable: true),
                    PaidAmt = table.Column<decimal>(nullable: false),
                    SubtotalAmt = table.Column<decimal>(nullable: false),
                    Terminal = table.Column<string>(maxLength: 32, nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_card_invoice", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "card_order",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    AddedBy = table.Column<int>(nullable: false),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    CanceledBy = table.Column<int>(nullable: true),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    ModifiedBy = table.Column<int>(nullable: true),
                    OrderTime = table.Column<DateTime>(nullable: false),
                    SubtotalAmt = table.Column<decimal>(nullable: false),
                    Terminal = table.Column<string>(maxLength: 32, nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_card_order", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "close_out_report_setting",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Advanced = table.Column<bool>(nullable: false),
                    BarPaymentBreakdown = table.Column<bool>(nullable: false),
                    CashPayment = table.Column<bool>(nullable: false),
                    CashPaymentBreakdown = table.Column<bool>(nullable: false),
                    CashierInfoSize = table.Column<int>(nullable: false),
                    CashierStationSize = table.Column<int>(nullable: false),
                    CelebrationCakes = table.Column<bool>(nullable: false),
                    CelebrationCakesBreakdown = table.Column<bool>(nullable: false),
                    CertificatePayment = table.Column<bool>(nullable: false),
                    CloseOutSummary = table.Column<bool>(nullable: false),
                    CombinedOrders = table.Column<bool>(nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    Compped = table.Column<bool>(nullable: false),
                    ComppedMeal = table.Column<bool>(nullable: false),
                    CreditCardPayment = table.Column<bool>(nullable: false),
                    CreditCardPaymentBreakdown = table.Column<bool>(nullable: false),
                    DeletedDishBreakdown = table.Column<bool>(nullable: false),
                    DeliveryPaymentBreakdown = table.Column<bool>(nullable: false),
                    DineInGroupTable = table.Column<bool>(nullable: false),
                    DineInPaymentBreakdown = table.Column<bool>(nullable: false),
                    Discount = table.Column<bool>(nullable: false),
                    DiscountBreakdown = table.Column<bool>(nullable: false),
                    FoodSales = table.Column<bool>(nullable: false),
                    FoodSalesSummary = table.Column<bool>(nullable: false),
                    GiftCardPayment = table.Column<bool>(nullable: false),
                    GiftCardSales = table.Column<bool>(nullable: false),
                    HeaderSpace = table.Column<int>(nullable: false),
                    HeaderText = table.Column<string>(nullable: true),
                    OnlinePaymentBreakdown = table.Column<bool>(nullable: false),
                    OrderSummary = table.Column<bool>(nullable: false),
                    OtherDetails = table.Column<bool>(nullable: false),
                    PaymentSummary = table.Column<bool>(nullable: false),
                    PayoutBreakdown = table.Column<bool>(nullable: false),
                    PickUpPaymentBreakdown = table.Column<bool>(nullable: false),
                    SalesBreakdown = table.Column<bool>(nullable: false),
                    SalesSummary = table.Column<bool>(nullable: false),
                    ShowCashierInfo = table.Column<bool>(nullable: false),
                    ShowCashierStation = table.Column<bool>(nullable: false),
                    ShowHeader = table.Column<bool>(nullable: false),
                    ShowLogo = table.Column<bool>(nullable: false),
                    ShowStoreInfo = table.Column<bool>(nullable: false),
                    ShowTimeOfActions = table.Column<bool>(nullable: false),
                    StationPayments = table.Column<bool>(nullable: false),
                    StoreInfoSize = table.Column<int>(nullable: false),
                    TableGuest = table.Column<bool>(nullable: false),
                    TakeOutPaymentBreakdown = table.Column<bool>(nullable: false),
                    TaxSummary = table.Column<bool>(nullable: false),
                    TimeOfActionSize = table.Column<int>(nullable: false),
                    TipSummary = table.Column<bool>(nullable: false),
                    TipsBreakdown = table.Column<bool>(nullable: false),
                    VoidOrderBreakdown = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_close_out_report_setting", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "company",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    City = table.Column<string>(maxLength: 45, nullable: true),
                    CompanyName = table.Column<string>(maxLength: 100, nullable: false),
                    Country = table.Column<string>(maxLength: 45, nullable: true),
                    Email = table.Column<string>(maxLength: 45, nullable: true),
                    FName = table.Column<string>(maxLength: 45, nullable: true),
                    Fax = table.Column<string>(maxLength: 45, nullable: true),
                    Headquarter = table.Column<string>(maxLength: 200, nullable: true),
                    ImageID = table.Column<int>(nullable: true),
                    LName = table.Column<string>(maxLength: 45, nullable: true),
                    Phone = table.Column<string>(maxLength: 45, nullable: true),
                    State = table.Column<string>(maxLength: 45, nullable: true),
                    Street = table.Column<string>(maxLength: 200, nullable: true),
                    Website = table.Column<string>(maxLength: 45, nullable: true),
                    Zip = table.Column<string>(maxLength: 45, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_company", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "composition",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CompanyId = table.Column<string>(maxLength: 32, nullable: false),
                    CompositionGroupID = table.Column<int>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false),
                    MenuCategoryID = table.Column<int>(nullable: false),
                    MenuItemID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_composition", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "credit_card_type",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_credit_card_type", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "daily_seq",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LastUpdate = table.Column<DateTime>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.ComputedColumn),
                    OrderType = table.Column<int>(nullable: true),
                    SeqNumber = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_daily_seq", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "image",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    ImageName = table.Column<string>(maxLength: 45, nullable: true),
                    ImageUrl = table.Column<string>(maxLength: 200, nullable: true),
                    OriImageName = table.Column<string>(maxLength: 200, nullable: true),
                    Type = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_image", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "inventory_item",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Barcode = table.Column<string>(maxLength: 100, nullable: true),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    InventoryGroupID = table.Column<int>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    ItemCode = table.Column<string>(maxLength: 100, nullable: true),
                    MenuItemID = table.Column<int>(nullable: true),
                    OrderIndex = table.Column<int>(nullable: false),
                    SaleToStockUnitRatio = table.Column<double>(nullable: false),
                    SaleUnitType = table.Column<string>(maxLength: 45, nullable: true),
                    StockUnitType = table.Column<string>(maxLength: 45, nullable: true),
                    VendorID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_inventory_item", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "kitchen_receipt",
                columns: table => new
                {
                    Id = table.Column<string>(maxLength: 32, nullable: false),
                    CashierInfoSize = table.Column<int>(nullable: false),
                    CutOneByOne = table.Column<bool>(nullable: false),
                    DividedLine = table.Column<bool>(nullable: false),
                    FooterSpace = table.Column<int>(nullable: false),
                    HeaderSpace = table.Column<int>(nullable: false),
                    ModificationSize = table.Column<int>(nullable: false),
                    OrderItemSize = table.Column<int>(nullable: false),
                    OrderNumberSize = table.Column<int>(nullable: false),
                    OrderTimeSize = table.Column<int>(nullable: false),
                    OrderTypeSize = table.Column<int>(nullable: false),
                    SeparateModification = table.Column<bool>(nullable: false),
                    ShowAbbreviate = table.Column<bool>(nullable: false),
                    ShowCashierInfo = table.Column<bool>(nullable: false),
                    ShowHeader = table.Column<bool>(nullable: false),
                    ShowNumberOfPpl = table.Column<bool>(nullable: false),
                    ShowOneQty = table.Column<bool>(nullable: false),
                    ShowOrderNumber = table.Column<bool>(nullable: false),
                    ShowOrderTime = table.Column<bool>(nullable: false),
                    ShowOrderType = table.Column<bool>(nullable: false),
                    ShowPrice = table.Column<bool>(nullable: false),
                    ShowTable = table.Column<bool>(nullable: false),
                    SplitSameItems = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_kitchen_receipt", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "label_format",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CompanyId = table.Column<string>(maxLength: 32, nullable: false),
                    DividedLine = table.Column<bool>(nullable: false),
                    ItemAbbreviate = table.Column<bool>(nullable: false),
                    LanguageLayout = table.Column<bool>(nullable: false),
                    ModifierAbbreviate = table.Column<bool>(nullable: false),
                    OrderNumberSize = table.Column<int>(nullable: false),
                    OrderTimeSize = table.Column<int>(nullable: false),
                    SeprateModifier = table.Column<bool>(nullable: false),
                    ShowBody = table.Column<bool>(nullable: false),
                    ShowHeader = table.Column<bool>(nullable: false),
                    ShowLogo = table.Column<bool>(nullable: false),
                    ShowNumberOfOrder = table.Column<bool>(nullable: false),
                    ShowOrderTime = table.Column<bool>(nullable: false),
                    ShowPrice = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_label_format", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "mapper__company__printer",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CompanyId = table.Column<string>(maxLength: 32, nullable: false),
                    IsEnabled = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    PrinterId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__company__printer", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "membership",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_membership", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "menu_category",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Active = table.Column<bool>(nullable: false),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    ColorCode = table.Column<string>(maxLength: 32, nullable: true),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    Icon = table.Column<string>(maxLength: 32, nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsForSelfOrder = table.Column<bool>(nullable: false),
                    IsInventoryCategory = table.Column<bool>(nullable: false),
                    IsNoPrinter = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    IsUsingNote = table.Column<bool>(nullable: false),
                    IsUsingPickUpDate = table.Column<bool>(nullable: false),
                    IsUsingSchedule = table.Column<bool>(nullable: false),
                    LocalVisible = table.Column<bool>(nullable: false),
                    MenuItemSorting = table.Column<int>(nullable: false),
                    OnlineVisible = table.Column<bool>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    SalesCategoryID = table.Column<int>(nullable: true),
                    Unicode = table.Column<string>(maxLength: 32, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_menu_category", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "menu_group",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Active = table.Column<bool>(nullable: false),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    ColorCode = table.Column<string>(maxLength: 32, nullable: true),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    Icon = table.Column<string>(maxLength: 32, nullable: false),
                    Is3LevelMenu = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsForSelfOrder = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    IsUsingSchedule = table.Column<bool>(nullable: false),
                    LocalVisible = table.Column<bool>(nullable: false),
                    OnlineVisible = table.Column<bool>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    Unicode = table.Column<string>(maxLength: 32, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_menu_group", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "modifier_group",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    Icon = table.Column<string>(maxLength: 32, nullable: false),
                    IsActive = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsDisplayAmt = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    MaxSelections = table.Column<int>(nullable: false),
                    MinSelections = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    Type = table.Column<string>(maxLength: 10, nullable: false),
                    Unicode = table.Column<string>(maxLength: 32, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_modifier_group", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "order_detail_display_format",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(maxLength: 45, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_detail_display_format", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "order_type",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Color = table.Column<string>(maxLength: 32, nullable: true),
                    Name = table.Column<string>(maxLength: 45, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_type", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "payment_type",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Color = table.Column<string>(maxLength: 45, nullable: true),
                    Name = table.Column<string>(maxLength: 45, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_payment_type", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "payout_category",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyId = table.Column<string>(maxLength: 32, nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    IsSystemRequired = table.Column<bool>(nullable: false),
                    IsTips = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    ParentId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_payout_category", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "pos_display_setting",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyId = table.Column<string>(maxLength: 32, nullable: false),
                    DisplayFontSize = table.Column<int>(nullable: false),
                    GroupSameProduct = table.Column<bool>(nullable: false),
                    OrderNumbers = table.Column<int>(nullable: false),
                    PayByGiftCard = table.Column<bool>(nullable: false),
                    PayByOthers = table.Column<bool>(nullable: false),
                    PayByVoucher = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_pos_display_setting", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "pos_other_setting",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    AllowPayout = table.Column<bool>(nullable: false),
                    AutoLogout = table.Column<int>(nullable: true),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyId = table.Column<string>(maxLength: 32, nullable: false),
                    ResetOrderNum = table.Column<bool>(nullable: false),
                    ThemeColor = table.Column<string>(maxLength: 32, nullable: true),
                    TimeClock = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_pos_other_setting", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "promotion",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    Description = table.Column<string>(nullable: true),
                    Enabled = table.Column<bool>(nullable: false),
                    EndDate = table.Column<DateTime>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPeriod = table.Column<bool>(nullable: false),
                    PValue = table.Column<decimal>(nullable: true),
                    StartDate = table.Column<DateTime>(nullable: true),
                    Type = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_promotion", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "sales_category",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    ParentId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_sales_category", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "sales_receipt",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CashierInfoSize = table.Column<int>(nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    DividedLine = table.Column<bool>(nullable: false),
                    FooterSpace = table.Column<int>(nullable: false),
                    FooterText = table.Column<string>(nullable: true),
                    FooterTextSize = table.Column<int>(nullable: false),
                    HeaderSpace = table.Column<int>(nullable: false),
                    HeaderText = table.Column<string>(nullable: true),
                    ModificationSize = table.Column<int>(nullable: false),
                    OrderItemSize = table.Column<int>(nullable: false),
                    OrderNumberSize = table.Column<int>(nullable: false),
                    OrderTimeSize = table.Column<int>(nullable: false),
                    PaymentStatusSize = table.Column<int>(nullable: false),
                    PaymentTypeSize = table.Column<int>(nullable: false),
                    SeparateModification = table.Column<bool>(nullable: false),
                    ShowAbbreviate = table.Column<bool>(nullable: false),
                    ShowBarcode = table.Column<bool>(nullable: false),
                    ShowCashierInfo = table.Column<bool>(nullable: false),
                    ShowFooter = table.Column<bool>(nullable: false),
                    ShowHeader = table.Column<bool>(nullable: false),
                    ShowLogo = table.Column<bool>(nullable: false),
                    ShowNumberOfPpl = table.Column<bool>(nullable: false),
                    ShowOffers = table.Column<bool>(nullable: false),
                    ShowOneQty = table.Column<bool>(nullable: false),
                    ShowOrder = table.Column<bool>(nullable: false),
                    ShowOrderNumber = table.Column<bool>(nullable: false),
                    ShowOrderTime = table.Column<bool>(nullable: false),
                    ShowPONumber = table.Column<bool>(nullable: false),
                    ShowPaymentInfo = table.Column<bool>(nullable: false),
                    ShowPaymentStatus = table.Column<bool>(nullable: false),
                    ShowPaymentType = table.Column<bool>(nullable: false),
                    ShowStoreInfo = table.Column<bool>(nullable: false),
                    ShowTable = table.Column<bool>(nullable: false),
                    ShowTips = table.Column<bool>(nullable: false),
                    SplitSameItems = table.Column<bool>(nullable: false),
                    StoreInfoSize = table.Column<int>(nullable: false),
                    SubtotalSize = table.Column<int>(nullable: false),
                    TableSize = table.Column<int>(nullable: false),
                    TipsSize = table.Column<int>(nullable: false),
                    TotalAmtSize = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_sales_receipt", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "shift_slot",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyId = table.Column<string>(maxLength: 32, nullable: false),
                    End = table.Column<DateTime>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: true),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    Start = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_shift_slot", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "staff",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Active = table.Column<bool>(nullable: false),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    City = table.Column<string>(maxLength: 45, nullable: true),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    CreatedDate = table.Column<DateTime>(nullable: true),
                    DOB = table.Column<DateTime>(nullable: true),
                    Email = table.Column<string>(maxLength: 45, nullable: true),
                    EmployeeCard = table.Column<string>(maxLength: 100, nullable: true),
                    FileID = table.Column<int>(nullable: true),
                    FirstName = table.Column<string>(maxLength: 45, nullable: true),
                    ImageID = table.Column<int>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsNeedClockIn = table.Column<bool>(nullable: false),
                    IsUsingFingerprint = table.Column<bool>(nullable: false),
                    LastName = table.Column<string>(maxLength: 45, nullable: true),
                    LastUpdate = table.Column<DateTime>(nullable: true),
                    NickName = table.Column<string>(maxLength: 45, nullable: true),
                    Note = table.Column<string>(nullable: true),
                    OnlineStatus = table.Column<bool>(nullable: false),
                    OtRate = table.Column<double>(nullable: false),
                    Phone = table.Column<string>(maxLength: 45, nullable: true),
                    PosPin = table.Column<string>(maxLength: 32, nullable: false),
                    PostalCode = table.Column<string>(maxLength: 45, nullable: true),
                    ReferBy = table.Column<string>(maxLength: 100, nullable: true),
                    SSN = table.Column<string>(maxLength: 32, nullable: true),
                    Salary = table.Column<decimal>(nullable: false),
                    SalaryType = table.Column<string>(nullable: true),
                    State = table.Column<string>(maxLength: 45, nullable: true),
                    Street = table.Column<string>(maxLength: 200, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_staff", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "staff_type",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    AccessSummary = table.Column<bool>(nullable: false),
                    CertificateSell = table.Column<bool>(nullable: false),
                    CloseOut = table.Column<bool>(nullable: false),
                    CloseOutHistory = table.Column<bool>(nullable: false),
                    ColorCode = table.Column<string>(maxLength: 32, nullable: true),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    CustomerInfo = table.Column<bool>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    DiscountAll = table.Column<bool>(nullable: false),
                    DiscountEmployee = table.Column<bool>(nullable: false),
                    EmployeeDiscount = table.Column<double>(nullable: false),
                    GiftCardSell = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    OpenDrawer = table.Column<bool>(nullable: false),
                    Payout = table.Column<bool>(nullable: false),
                    PriceOverride = table.Column<bool>(nullable: false),
                    ReopenOrders = table.Column<bool>(nullable: false),
                    TakeOrder = table.Column<bool>(nullable: false),
                    TerminalSetting = table.Column<bool>(nullable: false),
                    TimeInterval = table.Column<int>(nullable: false),
                    TipAdjust = table.Column<bool>(nullable: false),
                    TipAdjustBatchClose = table.Column<bool>(nullable: false),
                    TipAdjustRefund = table.Column<bool>(nullable: false),
                    VoidOrders = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_staff_type", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "sync_data",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Action = table.Column<string>(maxLength: 100, nullable: false),
                    Data = table.Column<byte[]>(type: "blob", nullable: false),
                    IsUploaded = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_sync_data", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "tax",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyId = table.Column<string>(maxLength: 32, nullable: false),
                    Description = table.Column<string>(nullable: true),
                    InclusiveTax = table.Column<bool>(nullable: false),
                    IsEnabled = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    Rate = table.Column<double>(nullable: false),
                    TaxNumber = table.Column<string>(maxLength: 45, nullable: true),
                    TaxSectionId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tax", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "tips_setting",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyId = table.Column<string>(maxLength: 32, nullable: false),
                    GratutityCondition = table.Column<int>(nullable: true),
                    GratutityPercentage = table.Column<double>(nullable: true),
                    IsTipBeforeTax = table.Column<bool>(nullable: false),
                    Tip1 = table.Column<double>(nullable: true),
                    Tip2 = table.Column<double>(nullable: true),
                    Tip3 = table.Column<double>(nullable: true),
                    Tip4 = table.Column<double>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tips_setting", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "variant_group",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    Icon = table.Column<string>(maxLength: 32, nullable: false),
                    IsActive = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsEnabled = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    Unicode = table.Column<string>(maxLength: 32, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_variant_group", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "void_reason",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    ParentId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_void_reason", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "branch_open_day",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    Day = table.Column<int>(nullable: false),
                    End = table.Column<DateTime>(nullable: true),
                    IsEnabled = table.Column<bool>(nullable: false),
                    Start = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_branch_open_day", x => x.Id);
                    table.ForeignKey(
                        name: "FK_branch_open_day_branch_BranchId",
                        column: x => x.BranchId,
                        principalTable: "branch",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "card_invoice_details",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    CardInvoiceID = table.Column<string>(maxLength: 32, nullable: false),
                    CardNum = table.Column<string>(nullable: true),
                    CardType = table.Column<int>(nullable: false),
                    CertificateID = table.Column<int>(nullable: true),
                    Qty = table.Column<int>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false),
                    TranType = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_card_invoice_details", x => x.ID);
                    table.ForeignKey(
                        name: "FK_card_invoice_details_card_invoice_CardInvoiceID",
                        column: x => x.CardInvoiceID,
                        principalTable: "card_invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__card_invoice__payment_type",
                columns: table => new
                {
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    PaymentTypeID = table.Column<int>(nullable: false),
                    CardInvoiceID = table.Column<string>(maxLength: 32, nullable: false),
                    Amt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__card_invoice__payment_type", x => new { x.CompanyID, x.PaymentTypeID, x.CardInvoiceID });
                    table.ForeignKey(
                        name: "FK_mapper__card_invoice__payment_type_card_invoice_CardInvoiceID",
                        column: x => x.CardInvoiceID,
                        principalTable: "card_invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "card_order_details",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    CardNum = table.Column<string>(maxLength: 100, nullable: true),
                    CardOrderID = table.Column<string>(maxLength: 32, nullable: false),
                    CardType = table.Column<int>(nullable: false),
                    CertificateID = table.Column<int>(nullable: true),
                    Qty = table.Column<int>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_card_order_details", x => x.ID);
                    table.ForeignKey(
                        name: "FK_card_order_details_card_order_CardOrderID",
                        column: x => x.CardOrderID,
                        principalTable: "card_order",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "composition_name",
                columns: table => new
                {
                    LanguageID = table.Column<int>(nullable: false),
                    CompositionID = table.Column<int>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_composition_name", x => new { x.LanguageID, x.CompositionID });
                    table.ForeignKey(
                        name: "FK_composition_name_composition_CompositionID",
                        column: x => x.CompositionID,
                        principalTable: "composition",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__branch__ad_image",
                columns: table => new
                {
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    ImageId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__branch__ad_image", x => new { x.BranchId, x.ImageId });
                    table.ForeignKey(
                        name: "FK_mapper__branch__ad_image_branch_BranchId",
                        column: x => x.BranchId,
                        principalTable: "branch",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__branch__ad_image_image_ImageId",
                        column: x => x.ImageId,
                        principalTable: "image",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "component",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CompositionID = table.Column<int>(nullable: false),
                    InventoryItemID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_component", x => x.Id);
                    table.ForeignKey(
                        name: "FK_component_composition_CompositionID",
                        column: x => x.CompositionID,
                        principalTable: "composition",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_component_inventory_item_InventoryItemID",
                        column: x => x.InventoryItemID,
                        principalTable: "inventory_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "cost_price",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    ActualStockQty = table.Column<double>(nullable: true),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    CurrentSaleQty = table.Column<double>(nullable: false),
                    CurrentStockQty = table.Column<double>(nullable: false),
                    InventoryItemID = table.Column<int>(nullable: false),
                    IsAlert = table.Column<bool>(nullable: false),
                    LastReportedDamaged = table.Column<double>(nullable: false),
                    LowStockQty = table.Column<double>(nullable: true),
                    MaxStockQty = table.Column<double>(nullable: true),
                    SaleUnitCost = table.Column<decimal>(nullable: false),
                    StockUnitCost = table.Column<decimal>(nullable: false),
                    TargetStockQty = table.Column<double>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_cost_price", x => x.ID);
                    table.ForeignKey(
                        name: "FK_cost_price_inventory_item_InventoryItemID",
                        column: x => x.InventoryItemID,
                        principalTable: "inventory_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__kitchen_receipt__language",
                columns: table => new
                {
                    KitchenReceiptId = table.Column<string>(maxLength: 32, nullable: false),
                    LanguageId = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__kitchen_receipt__language", x => new { x.KitchenReceiptId, x.LanguageId });
                    table.ForeignKey(
                        name: "FK_mapper__kitchen_receipt__language_kitchen_receipt_KitchenRec~",
                        column: x => x.KitchenReceiptId,
                        principalTable: "kitchen_receipt",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__label_item__language",
                columns: table => new
                {
                    LabelFormatId = table.Column<int>(nullable: false),
                    LanguageId = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_item__language", x => new { x.LabelFormatId, x.LanguageId });
                    table.ForeignKey(
                        name: "FK_mapper__label_item__language_label_format_LabelFormatId",
                        column: x => x.LabelFormatId,
                        principalTable: "label_format",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__label_modifier__language",
                columns: table => new
                {
                    LabelFormatId = table.Column<int>(nullable: false),
                    LanguageId = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_modifier__language", x => new { x.LabelFormatId, x.LanguageId });
                    table.ForeignKey(
                        name: "FK_mapper__label_modifier__language_label_format_LabelFormatId",
                        column: x => x.LabelFormatId,
                        principalTable: "label_format",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_catetory__printer",
                columns: table => new
                {
                    MenuCategoryID = table.Column<int>(nullable: false),
                    PrinterID = table.Column<int>(nullable: false),
                    ParentMenuCategoryId = table.Column<int>(nullable: true),
                    ParentPrinterId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_catetory__printer", x => new { x.MenuCategoryID, x.PrinterID });
                    table.ForeignKey(
                        name: "FK_mapper__menu_catetory__printer_mapper__company__printer_Prin~",
                        column: x => x.PrinterID,
                        principalTable: "mapper__company__printer",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "customer",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    Birthday = table.Column<DateTime>(nullable: true),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    Email = table.Column<string>(maxLength: 45, nullable: true),
                    FName = table.Column<string>(maxLength: 45, nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false),
                    LName = table.Column<string>(maxLength: 45, nullable: true),
                    LastActive = table.Column<DateTime>(nullable: true),
                    MembershipID = table.Column<int>(nullable: true),
                    Notes = table.Column<string>(nullable: true),
                    Points = table.Column<float>(nullable: false),
                    Spending = table.Column<float>(nullable: false),
                    Visits = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_customer", x => x.ID);
                    table.ForeignKey(
                        name: "FK_customer_branch_BranchID",
                        column: x => x.BranchID,
                        principalTable: "branch",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_customer_membership_MembershipID",
                        column: x => x.MembershipID,
                        principalTable: "membership",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "menu_category_name",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LanguageID = table.Column<int>(nullable: false),
                    LocalName = table.Column<string>(maxLength: 45, nullable: false),
                    MenuCategoryID = table.Column<int>(nullable: false),
                    OnlineName = table.Column<string>(maxLength: 45, nullable: true),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    ShortName = table.Column<string>(maxLength: 45, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_menu_category_name", x => x.ID);
                    table.ForeignKey(
                        name: "FK_menu_category_name_menu_category_MenuCategoryID",
                        column: x => x.MenuCategoryID,
                        principalTable: "menu_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "menu_item",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Active = table.Column<bool>(nullable: false),
                    Barcode = table.Column<string>(maxLength: 100, nullable: true),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    ColorCode = table.Column<string>(maxLength: 32, nullable: true),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    DefaultPrice = table.Column<decimal>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    ImageID = table.Column<int>(nullable: true),
                    InventoryType = table.Column<string>(maxLength: 10, nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsForSelfOrder = table.Column<bool>(nullable: false),
                    IsLinkedToCompostion = table.Column<bool>(nullable: false),
                    IsMultiPrice = table.Column<bool>(nullable: false),
                    IsOpenItem = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    IsUsingDesignFee = table.Column<bool>(nullable: false),
                    IsUsingNote = table.Column<bool>(nullable: false),
                    IsUsingPickUpDate = table.Column<bool>(nullable: false),
                    LocalVisible = table.Column<bool>(nullable: false),
                    MenuCategoryID = table.Column<int>(nullable: false),
                    Notes = table.Column<string>(nullable: true),
                    OnlineVisible = table.Column<bool>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    SKU = table.Column<string>(maxLength: 100, nullable: true),
                    SalesCategoryID = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_menu_item", x => x.ID);
                    table.ForeignKey(
                        name: "FK_menu_item_image_ImageID",
                        column: x => x.ImageID,
                        principalTable: "image",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                    table.ForeignKey(
                        name: "FK_menu_item_menu_category_MenuCategoryID",
                        column: x => x.MenuCategoryID,
                        principalTable: "menu_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu__menu_category",
                columns: table => new
                {
                    MenuID = table.Column<int>(nullable: false),
                    MenuCategoryID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentMenuCategoryId = table.Column<int>(nullable: true),
                    ParentMenuId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu__menu_category", x => new { x.MenuID, x.MenuCategoryID });
                    table.ForeignKey(
                        name: "FK_mapper__menu__menu_category_menu_category_MenuCategoryID",
                        column: x => x.MenuCategoryID,
                        principalTable: "menu_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu__menu_category_menu_group_MenuID",
                        column: x => x.MenuID,
                        principalTable: "menu_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "menu_name",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LanguageID = table.Column<int>(nullable: false),
                    LocalName = table.Column<string>(maxLength: 45, nullable: false),
                    MenuID = table.Column<int>(nullable: false),
                    OnlineName = table.Column<string>(maxLength: 45, nullable: true),
                    OrderIndex = table.Column<int>(nullable: false),
                    ShortName = table.Column<string>(maxLength: 45, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_menu_name", x => x.ID);
                    table.ForeignKey(
                        name: "FK_menu_name_menu_group_MenuID",
                        column: x => x.MenuID,
                        principalTable: "menu_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_category__modifyier_group",
                columns: table => new
                {
                    MenuCategoryID = table.Column<int>(nullable: false),
                    ModifierGroupID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentMenuCategoryId = table.Column<int>(nullable: true),
                    ParentModifierGroupId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_category__modifyier_group", x => new { x.MenuCategoryID, x.ModifierGroupID });
                    table.ForeignKey(
                        name: "FK_mapper__menu_category__modifyier_group_menu_category_MenuCat~",
                        column: x => x.MenuCategoryID,
                        principalTable: "menu_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu_category__modifyier_group_modifier_group_Modifi~",
                        column: x => x.ModifierGroupID,
                        principalTable: "modifier_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "modifier_group_name",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LanguageID = table.Column<int>(nullable: false),
                    LocalName = table.Column<string>(maxLength: 45, nullable: false),
                    ModifierGroupID = table.Column<int>(nullable: false),
                    OnlineName = table.Column<string>(maxLength: 45, nullable: true),
                    OrderIndex = table.Column<int>(nullable: false),
                    ShortName = table.Column<string>(maxLength: 45, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_modifier_group_name", x => x.ID);
                    table.ForeignKey(
                        name: "FK_modifier_group_name_modifier_group_ModifierGroupID",
                        column: x => x.ModifierGroupID,
                        principalTable: "modifier_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "modifier_item",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    Enabled = table.Column<bool>(nullable: false),
                    IsDefault = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsMandatory = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    ModifierGroupID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    Price = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_modifier_item", x => x.ID);
                    table.ForeignKey(
                        name: "FK_modifier_item_modifier_group_ModifierGroupID",
                        column: x => x.ModifierGroupID,
                        principalTable: "modifier_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__company__order_type",
                columns: table => new
                {
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    OrderTypeID = table.Column<int>(nullable: false),
                    IsEnabled = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__company__order_type", x => new { x.CompanyID, x.OrderTypeID });
                    table.ForeignKey(
                        name: "FK_mapper__company__order_type_order_type_OrderTypeID",
                        column: x => x.OrderTypeID,
                        principalTable: "order_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__company__payment_type",
                columns: table => new
                {
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    PaymentTypeID = table.Column<int>(nullable: false),
                    IsEnabled = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__company__payment_type", x => new { x.CompanyID, x.PaymentTypeID });
                    table.ForeignKey(
                        name: "FK_mapper__company__payment_type_payment_type_PaymentTypeID",
                        column: x => x.PaymentTypeID,
                        principalTable: "payment_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__branch__order_detail_display_format",
                columns: table => new
                {
                    PosDisplaySettingId = table.Column<int>(nullable: false),
                    OrderDetailDisplayFormatId = table.Column<int>(nullable: false),
                    OrderTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__branch__order_detail_display_format", x => new { x.PosDisplaySettingId, x.OrderDetailDisplayFormatId, x.OrderTypeId });
                    table.ForeignKey(
                        name: "FK_mapper__branch__order_detail_display_format_order_detail_dis~",
                        column: x => x.OrderDetailDisplayFormatId,
                        principalTable: "order_detail_display_format",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__branch__order_detail_display_format_pos_display_sett~",
                        column: x => x.PosDisplaySettingId,
                        principalTable: "pos_display_setting",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__pos__language",
                columns: table => new
                {
                    PosOtherSettingId = table.Column<int>(nullable: false),
                    LanguageId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__pos__language", x => new { x.PosOtherSettingId, x.LanguageId });
                    table.ForeignKey(
                        name: "FK_mapper__pos__language_pos_other_setting_PosOtherSettingId",
                        column: x => x.PosOtherSettingId,
                        principalTable: "pos_other_setting",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__promotion__menu_category",
                columns: table => new
                {
                    MenuCategoryID = table.Column<int>(nullable: false),
                    PromotionID = table.Column<int>(nullable: false),
                    ParentMenuCategoryId = table.Column<int>(nullable: true),
                    ParentPromotionId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__promotion__menu_category", x => new { x.MenuCategoryID, x.PromotionID });
                    table.ForeignKey(
                        name: "FK_mapper__promotion__menu_category_menu_category_MenuCategoryID",
                        column: x => x.MenuCategoryID,
                        principalTable: "menu_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__promotion__menu_category_promotion_PromotionID",
                        column: x => x.PromotionID,
                        principalTable: "promotion",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "promotion_day",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Day = table.Column<int>(nullable: false),
                    Enabled = table.Column<bool>(nullable: false),
                    EndTime = table.Column<DateTime>(nullable: true),
                    PromotionID = table.Column<int>(nullable: false),
                    StartTime = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_promotion_day", x => x.ID);
                    table.ForeignKey(
                        name: "FK_promotion_day_promotion_PromotionID",
                        column: x => x.PromotionID,
                        principalTable: "promotion",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "promotion_name",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LanguageID = table.Column<int>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    PromotionID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_promotion_name", x => x.ID);
                    table.ForeignKey(
                        name: "FK_promotion_name_promotion_PromotionID",
                        column: x => x.PromotionID,
                        principalTable: "promotion",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__sales_receipt__language",
                columns: table => new
                {
                    SalesReceiptID = table.Column<int>(nullable: false),
                    LanguageID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__sales_receipt__language", x => new { x.SalesReceiptID, x.LanguageID });
                    table.ForeignKey(
                        name: "FK_mapper__sales_receipt__language_sales_receipt_SalesReceiptID",
                        column: x => x.SalesReceiptID,
                        principalTable: "sales_receipt",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "invoice",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    BalanceAmt = table.Column<decimal>(nullable: false),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    ChangeAmt = table.Column<decimal>(nullable: false),
                    CloseTime = table.Column<DateTime>(nullable: true),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    CouponAmt = table.Column<decimal>(nullable: false),
                    CouponID = table.Column<int>(nullable: true),
                    CreatedBy = table.Column<int>(nullable: false),
                    CustomerID = table.Column<string>(maxLength: 32, nullable: true),
                    DeliveryFee = table.Column<decimal>(nullable: false),
                    DepositAmt = table.Column<decimal>(nullable: false),
                    InvoiceNum = table.Column<string>(maxLength: 10, nullable: true),
                    InvoiceTime = table.Column<DateTime>(nullable: false),
                    IsLastCheck = table.Column<bool>(nullable: false),
                    OrderBy = table.Column<int>(nullable: false),
                    OrderDiscountAmt = table.Column<decimal>(nullable: false),
                    OrderID = table.Column<string>(maxLength: 32, nullable: false),
                    OrderSeqNum = table.Column<int>(nullable: false),
                    OrderTypeID = table.Column<int>(nullable: false),
                    PaidAmt = table.Column<decimal>(nullable: false),
                    ServiceChargeAmt = table.Column<decimal>(nullable: false),
                    Status = table.Column<int>(nullable: false),
                    SubTotalAmt = table.Column<decimal>(nullable: false),
                    Terminal = table.Column<string>(maxLength: 45, nullable: false),
                    TipsAmt = table.Column<decimal>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false),
                    TotalCost = table.Column<decimal>(nullable: false),
                    TotalDiscountAmt = table.Column<decimal>(nullable: false),
                    TotalTaxAmt = table.Column<decimal>(nullable: false),
                    VoidReasonId = table.Column<int>(nullable: true),
                    VoidedBy = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice", x => x.ID);
                    table.ForeignKey(
                        name: "FK_invoice_branch_BranchID",
                        column: x => x.BranchID,
                        principalTable: "branch",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_invoice_staff_CreatedBy",
                        column: x => x.CreatedBy,
                        principalTable: "staff",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_invoice_order_type_OrderTypeID",
                        column: x => x.OrderTypeID,
                        principalTable: "order_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "payout",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Amount = table.Column<decimal>(nullable: false),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    Description = table.Column<string>(nullable: true),
                    PaymentTypeID = table.Column<int>(nullable: false),
                    PayoutBy = table.Column<int>(nullable: false),
                    PayoutCategoryID = table.Column<int>(nullable: false),
                    PayoutTime = table.Column<DateTime>(nullable: false),
                    PayoutTo = table.Column<string>(nullable: true),
                    Terminal = table.Column<string>(maxLength: 45, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_payout", x => x.ID);
                    table.ForeignKey(
                        name: "FK_payout_payment_type_PaymentTypeID",
                        column: x => x.PaymentTypeID,
                        principalTable: "payment_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_payout_staff_PayoutBy",
                        column: x => x.PayoutBy,
                        principalTable: "staff",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "employee_calendar_event",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    AllDay = table.Column<bool>(nullable: false),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    Color = table.Column<string>(maxLength: 200, nullable: true),
                    CustomValue = table.Column<bool>(nullable: false),
                    End = table.Column<DateTime>(nullable: false),
                    ShiftTypeID = table.Column<int>(nullable: false),
                    StaffID = table.Column<int>(nullable: false),
                    StaffTypeID = table.Column<int>(nullable: true),
                    Start = table.Column<DateTime>(nullable: false),
                    Title = table.Column<string>(maxLength: 45, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_employee_calendar_event", x => x.ID);
                    table.ForeignKey(
                        name: "FK_employee_calendar_event_staff_type_StaffTypeID",
                        column: x => x.StaffTypeID,
                        principalTable: "staff_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.SetNull);
                });

            migrationBuilder.CreateTable(
                name: "mapper__staff__staff_type",
                columns: table => new
                {
                    StaffId = table.Column<int>(nullable: false),
                    StaffTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__staff__staff_type", x => new { x.StaffId, x.StaffTypeId });
                    table.ForeignKey(
                        name: "FK_mapper__staff__staff_type_staff_type_StaffTypeId",
                        column: x => x.StaffTypeId,
                        principalTable: "staff_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "staff_permissions",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    AccessSummary = table.Column<bool>(nullable: false),
                    CertificateSell = table.Column<bool>(nullable: false),
                    CloseOut = table.Column<bool>(nullable: false),
                    CloseOutHistory = table.Column<bool>(nullable: false),
                    ColorCode = table.Column<string>(maxLength: 45, nullable: true),
                    CustomerInfo = table.Column<bool>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    DiscountAll = table.Column<bool>(nullable: false),
                    DiscountEmployee = table.Column<bool>(nullable: false),
                    EmployeeDiscount = table.Column<double>(nullable: false),
                    GiftCardSell = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    OpenDrawer = table.Column<bool>(nullable: false),
                    Payout = table.Column<bool>(nullable: false),
                    PriceOverride = table.Column<bool>(nullable: false),
                    ReopenOrders = table.Column<bool>(nullable: false),
                    StaffID = table.Column<int>(nullable: false),
                    StaffTypeID = table.Column<int>(nullable: false),
                    TakeOrder = table.Column<bool>(nullable: false),
                    TerminalSetting = table.Column<bool>(nullable: false),
                    TipAdjust = table.Column<bool>(nullable: false),
                    TipAdjustBatchClose = table.Column<bool>(nullable: false),
                    TipAdjustRefund = table.Column<bool>(nullable: false),
                    VoidOrders = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_staff_permissions", x => x.ID);
                    table.ForeignKey(
                        name: "FK_staff_permissions_staff_StaffID",
                        column: x => x.StaffID,
                        principalTable: "staff",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_staff_permissions_staff_type_StaffTypeID",
                        column: x => x.StaffTypeID,
                        principalTable: "staff_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_category__tax",
                columns: table => new
                {
                    MenuCategoryId = table.Column<int>(nullable: false),
                    TaxId = table.Column<int>(nullable: false),
                    ParentMenuCategoryId = table.Column<int>(nullable: true),
                    ParentTaxId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_category__tax", x => new { x.MenuCategoryId, x.TaxId });
                    table.ForeignKey(
                        name: "FK_mapper__menu_category__tax_tax_TaxId",
                        column: x => x.TaxId,
                        principalTable: "tax",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__tax__order_type",
                columns: table => new
                {
                    TaxId = table.Column<int>(nullable: false),
                    OrderTypeId = table.Column<int>(nullable: false),
                    ParentOrderTypeId = table.Column<int>(nullable: true),
                    ParentTaxId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__tax__order_type", x => new { x.TaxId, x.OrderTypeId });
                    table.ForeignKey(
                        name: "FK_mapper__tax__order_type_order_type_OrderTypeId",
                        column: x => x.OrderTypeId,
                        principalTable: "order_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__tax__order_type_tax_TaxId",
                        column: x => x.TaxId,
                        principalTable: "tax",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_category__variant_group",
                columns: table => new
                {
                    MenuCategoryID = table.Column<int>(nullable: false),
                    VariantGroupID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: true),
                    ParentMenuCategoryId = table.Column<int>(nullable: true),
                    ParentVariantGroupId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_category__variant_group", x => new { x.MenuCategoryID, x.VariantGroupID });
                    table.ForeignKey(
                        name: "FK_mapper__menu_category__variant_group_menu_category_MenuCateg~",
                        column: x => x.MenuCategoryID,
                        principalTable: "menu_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu_category__variant_group_variant_group_VariantGr~",
                        column: x => x.VariantGroupID,
                        principalTable: "variant_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "variant",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 32, nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsEnabled = table.Column<bool>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    VariantGroupID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_variant", x => x.ID);
                    table.ForeignKey(
                        name: "FK_variant_variant_group_VariantGroupID",
                        column: x => x.VariantGroupID,
                        principalTable: "variant_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "variant_group_name",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    FullName = table.Column<string>(maxLength: 45, nullable: false),
                    LanguageID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ShortName = table.Column<string>(maxLength: 45, nullable: true),
                    VariantGroupID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_variant_group_name", x => x.ID);
                    table.ForeignKey(
                        name: "FK_variant_group_name_variant_group_VariantGroupID",
                        column: x => x.VariantGroupID,
                        principalTable: "variant_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "component_cost_unit",
                columns: table => new
                {
                    ComponentId = table.Column<int>(nullable: false),
                    VariantId = table.Column<int>(nullable: false),
                    CostUnit = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_component_cost_unit", x => new { x.ComponentId, x.VariantId });
                    table.ForeignKey(
                        name: "FK_component_cost_unit_component_ComponentId",
                        column: x => x.ComponentId,
                        principalTable: "component",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "customer_address",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    City = table.Column<string>(maxLength: 100, nullable: true),
                    CustomerID = table.Column<string>(maxLength: 32, nullable: false),
                    Latitude = table.Column<double>(nullable: false),
                    Longitude = table.Column<double>(nullable: false),
                    PostalCode = table.Column<string>(maxLength: 10, nullable: true),
                    State = table.Column<string>(maxLength: 45, nullable: true),
                    Street = table.Column<string>(maxLength: 100, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_customer_address", x => x.ID);
                    table.ForeignKey(
                        name: "FK_customer_address_customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "customer",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "customer_phone",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CustomerID = table.Column<string>(maxLength: 32, nullable: false),
                    Extention = table.Column<string>(maxLength: 10, nullable: true),
                    Phone = table.Column<string>(maxLength: 20, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_customer_phone", x => x.ID);
                    table.ForeignKey(
                        name: "FK_customer_phone_customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "customer",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "order",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    BranchID = table.Column<string>(maxLength: 32, nullable: false),
                    ChangeAmt = table.Column<decimal>(nullable: false),
                    CheckInTime = table.Column<DateTime>(nullable: false),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    CompletedBy = table.Column<int>(nullable: true),
                    CouponAmt = table.Column<decimal>(nullable: false),
                    CouponID = table.Column<int>(nullable: true),
                    CreatedBy = table.Column<int>(nullable: false),
                    CustomerID = table.Column<string>(maxLength: 32, nullable: true),
                    DeliveryFee = table.Column<decimal>(nullable: false),
                    DepositAmt = table.Column<decimal>(nullable: false),
                    IsCakeOrder = table.Column<bool>(nullable: false),
                    Note = table.Column<string>(nullable: true),
                    NumOfGuest = table.Column<int>(nullable: false),
                    OrderDiscountAmt = table.Column<decimal>(nullable: false),
                    OrderStatus = table.Column<int>(nullable: false),
                    OrderTypeID = table.Column<int>(nullable: false),
                    PaidAmt = table.Column<decimal>(nullable: false),
                    PickupLocation = table.Column<string>(maxLength: 32, nullable: true),
                    SeqNum = table.Column<int>(nullable: false),
                    ServiceChargeAmt = table.Column<decimal>(nullable: false),
                    ServiceChargePercentage = table.Column<double>(nullable: true),
                    SplittedBy = table.Column<int>(nullable: true),
                    SubtotalAmt = table.Column<decimal>(nullable: false),
                    Terminal = table.Column<string>(maxLength: 45, nullable: false),
                    TipsAmt = table.Column<decimal>(nullable: false),
                    TipsPercentage = table.Column<double>(nullable: true),
                    ToGoTime = table.Column<DateTime>(nullable: true),
                    TotalAmt = table.Column<decimal>(nullable: false),
                    TotalCost = table.Column<decimal>(nullable: false),
                    TotalDiscountAmt = table.Column<decimal>(nullable: false),
                    TotalTaxAmt = table.Column<decimal>(nullable: false),
                    VoidReasonId = table.Column<int>(nullable: true),
                    VoidedBy = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order", x => x.ID);
                    table.ForeignKey(
                        name: "FK_order_branch_BranchID",
                        column: x => x.BranchID,
                        principalTable: "branch",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_order_staff_CreatedBy",
                        column: x => x.CreatedBy,
                        principalTable: "staff",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_order_customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "customer",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_order_order_type_OrderTypeID",
                        column: x => x.OrderTypeID,
                        principalTable: "order_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_order_void_reason_VoidReasonId",
                        column: x => x.VoidReasonId,
                        principalTable: "void_reason",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu__menu_item",
                columns: table => new
                {
                    MenuID = table.Column<int>(nullable: false),
                    MenuItemID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentMenuId = table.Column<int>(nullable: true),
                    ParentMenuItemId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu__menu_item", x => new { x.MenuID, x.MenuItemID });
                    table.ForeignKey(
                        name: "FK_mapper__menu__menu_item_menu_group_MenuID",
                        column: x => x.MenuID,
                        principalTable: "menu_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu__menu_item_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_item__modifyier_group",
                columns: table => new
                {
                    MenuItemID = table.Column<int>(nullable: false),
                    ModifierGroupID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentMenuItemId = table.Column<int>(nullable: true),
                    ParentModifierGroupId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_item__modifyier_group", x => new { x.MenuItemID, x.ModifierGroupID });
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__modifyier_group_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__modifyier_group_modifier_group_ModifierGr~",
                        column: x => x.ModifierGroupID,
                        principalTable: "modifier_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_item__printer",
                columns: table => new
                {
                    MenuItemID = table.Column<int>(nullable: false),
                    PrinterID = table.Column<int>(nullable: false),
                    ParentMenuItemId = table.Column<int>(nullable: true),
                    ParentPrinterId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_item__printer", x => new { x.MenuItemID, x.PrinterID });
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__printer_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__printer_mapper__company__printer_PrinterID",
                        column: x => x.PrinterID,
                        principalTable: "mapper__company__printer",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_item__tax",
                columns: table => new
                {
                    MenuItemId = table.Column<int>(nullable: false),
                    TaxId = table.Column<int>(nullable: false),
                    ParentMenuItemId = table.Column<int>(nullable: true),
                    ParentTaxId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_item__tax", x => new { x.MenuItemId, x.TaxId });
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__tax_menu_item_MenuItemId",
                        column: x => x.MenuItemId,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__tax_tax_TaxId",
                        column: x => x.TaxId,
                        principalTable: "tax",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_item__variant_group",
                columns: table => new
                {
                    MenuItemID = table.Column<int>(nullable: false),
                    VariantGroupID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: true),
                    ParentMenuItemId = table.Column<int>(nullable: true),
                    ParentVariantGroupId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_item__variant_group", x => new { x.MenuItemID, x.VariantGroupID });
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__variant_group_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__variant_group_variant_group_VariantGroupID",
                        column: x => x.VariantGroupID,
                        principalTable: "variant_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__promotion__menu_item",
                columns: table => new
                {
                    PromotionID = table.Column<int>(nullable: false),
                    MenuItemID = table.Column<int>(nullable: false),
                    ParentMenuItemId = table.Column<int>(nullable: true),
                    ParentPromotionId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__promotion__menu_item", x => new { x.PromotionID, x.MenuItemID });
                    table.ForeignKey(
                        name: "FK_mapper__promotion__menu_item_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__promotion__menu_item_promotion_PromotionID",
                        column: x => x.PromotionID,
                        principalTable: "promotion",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "menu_item_name",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LanguageID = table.Column<int>(nullable: false),
                    LocalName = table.Column<string>(maxLength: 45, nullable: false),
                    MenuItemID = table.Column<int>(nullable: false),
                    OnlineName = table.Column<string>(maxLength: 45, nullable: true),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    ShortName = table.Column<string>(maxLength: 45, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_menu_item_name", x => x.ID);
                    table.ForeignKey(
                        name: "FK_menu_item_name_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "menu_item_price",
                columns: table => new
                {
                    MenuItemID = table.Column<int>(nullable: false),
                    OrderTypeID = table.Column<int>(nullable: false),
                    VariantIds = table.Column<string>(maxLength: 45, nullable: false),
                    DesignFee = table.Column<decimal>(nullable: false),
                    IsDefault = table.Column<bool>(nullable: false),
                    ParentMenuItemId = table.Column<int>(nullable: true),
                    ParentOrderTypeId = table.Column<int>(nullable: true),
                    ParentVariantIds = table.Column<string>(nullable: true),
                    Price = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_menu_item_price", x => new { x.MenuItemID, x.OrderTypeID, x.VariantIds });
                    table.ForeignKey(
                        name: "FK_menu_item_price_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "modifier_item_name",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LanguageID = table.Column<int>(nullable: false),
                    LocalName = table.Column<string>(maxLength: 45, nullable: false),
                    ModifierItemID = table.Column<int>(nullable: false),
                    OnlineName = table.Column<string>(maxLength: 45, nullable: true),
                    OrderIndex = table.Column<int>(nullable: false),
                    ShortName = table.Column<string>(maxLength: 45, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_modifier_item_name", x => x.ID);
                    table.ForeignKey(
                        name: "FK_modifier_item_name_modifier_item_ModifierItemID",
                        column: x => x.ModifierItemID,
                        principalTable: "modifier_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "invoice_details",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    Comment = table.Column<string>(nullable: true),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    DesignFee = table.Column<decimal>(nullable: false),
                    InvoiceID = table.Column<string>(maxLength: 32, nullable: false),
                    IsUsingDesignFee = table.Column<bool>(nullable: false),
                    ItemCost = table.Column<decimal>(nullable: false),
                    MenuCategoryId = table.Column<int>(nullable: false),
                    MenuGroupId = table.Column<int>(nullable: true),
                    MenuItemID = table.Column<int>(nullable: false),
                    OrderDetailsId = table.Column<string>(maxLength: 32, nullable: false),
                    Price = table.Column<decimal>(nullable: false),
                    Qty = table.Column<int>(nullable: false),
                    SalesCategoryId = table.Column<int>(nullable: true),
                    SubTotalAmt = table.Column<decimal>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false),
                    TotalDiscountAmt = table.Column<decimal>(nullable: false),
                    TotalTaxAmt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_details", x => x.ID);
                    table.ForeignKey(
                        name: "FK_invoice_details_invoice_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_invoice_details_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "invoice_discount",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    DiscountBy = table.Column<int>(nullable: false),
                    DiscountID = table.Column<int>(nullable: true),
                    InvoiceID = table.Column<string>(maxLength: 32, nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Rate = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_discount", x => x.ID);
                    table.ForeignKey(
                        name: "FK_invoice_discount_invoice_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "invoice_tax_item",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    InvoiceID = table.Column<string>(maxLength: 32, nullable: false),
                    Name = table.Column<string>(nullable: true),
                    TaxID = table.Column<int>(nullable: false),
                    TaxRate = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_tax_item", x => x.ID);
                    table.ForeignKey(
                        name: "FK_invoice_tax_item_invoice_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__invoice__payment_type",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    CardNumber = table.Column<string>(nullable: true),
                    CertificateID = table.Column<int>(nullable: true),
                    CreditCardTypeId = table.Column<int>(nullable: true),
                    InvoiceID = table.Column<string>(maxLength: 32, nullable: false),
                    OrderAmt = table.Column<decimal>(nullable: false),
                    PaidAmt = table.Column<decimal>(nullable: false),
                    PaymentTypeID = table.Column<int>(nullable: false),
                    VoucherGroupID = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__invoice__payment_type", x => x.ID);
                    table.ForeignKey(
                        name: "FK_mapper__invoice__payment_type_invoice_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__invoice__payment_type_payment_type_PaymentTypeID",
                        column: x => x.PaymentTypeID,
                        principalTable: "payment_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "variant_name",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    FullName = table.Column<string>(maxLength: 45, nullable: false),
                    LanguageID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    ShortName = table.Column<string>(maxLength: 45, nullable: true),
                    VariantID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_variant_name", x => x.ID);
                    table.ForeignKey(
                        name: "FK_variant_name_variant_VariantID",
                        column: x => x.VariantID,
                        principalTable: "variant",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "order_details",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    AddedBy = table.Column<int>(nullable: false),
                    CanceledBy = table.Column<int>(nullable: true),
                    Comment = table.Column<string>(nullable: true),
                    CompanyID = table.Column<string>(maxLength: 32, nullable: false),
                    DeletedReason = table.Column<string>(nullable: true),
                    DesignFee = table.Column<decimal>(nullable: false),
                    IsCakeOrder = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsOpenItem = table.Column<bool>(nullable: false),
                    IsPrinted = table.Column<bool>(nullable: false),
                    IsUsingDesignFee = table.Column<bool>(nullable: false),
                    ItemCost = table.Column<decimal>(nullable: false),
                    MenuCategoryId = table.Column<int>(nullable: true),
                    MenuGroupId = table.Column<int>(nullable: true),
                    MenuItemID = table.Column<int>(nullable: false),
                    ModifiedBy = table.Column<int>(nullable: true),
                    OrderID = table.Column<string>(maxLength: 32, nullable: false),
                    Price = table.Column<decimal>(nullable: false),
                    PriceOverride = table.Column<decimal>(nullable: true),
                    PrintedTime = table.Column<DateTime>(nullable: true),
                    Qty = table.Column<int>(nullable: false),
                    SalesCategoryId = table.Column<int>(nullable: true),
                    Seat = table.Column<int>(nullable: true),
                    SubtotalAmt = table.Column<decimal>(nullable: false),
                    TaxAmt = table.Column<decimal>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false),
                    TotalDiscountAmt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_details", x => x.ID);
                    table.ForeignKey(
                        name: "FK_order_details_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_order_details_order_OrderID",
                        column: x => x.OrderID,
                        principalTable: "order",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "order_discount",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    DiscountBy = table.Column<int>(nullable: false),
                    DiscountID = table.Column<int>(nullable: true),
                    IsAmtDiscount = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: true),
                    OrderID = table.Column<string>(maxLength: 32, nullable: false),
                    Rate = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_discount", x => x.ID);
                    table.ForeignKey(
                        name: "FK_order_discount_order_OrderID",
                        column: x => x.OrderID,
                        principalTable: "order",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "order_tax_item",
                columns: table => new
                {
                    OrderID = table.Column<string>(maxLength: 32, nullable: false),
                    TaxID = table.Column<int>(nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: true),
                    TaxRate = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_tax_item", x => new { x.OrderID, x.TaxID });
                    table.ForeignKey(
                        name: "FK_order_tax_item_order_OrderID",
                        column: x => x.OrderID,
                        principalTable: "order",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "invoice_details_discount",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    DiscountBy = table.Column<int>(nullable: false),
                    DiscountID = table.Column<int>(nullable: true),
                    InvoiceDetailsID = table.Column<string>(maxLength: 32, nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Rate = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_details_discount", x => x.ID);
                    table.ForeignKey(
                        name: "FK_invoice_details_discount_invoice_details_InvoiceDetailsID",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "invoice_details_promotion",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    InvoiceDetailsID = table.Column<string>(maxLength: 32, nullable: false),
                    PromotionID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_details_promotion", x => x.ID);
                    table.ForeignKey(
                        name: "FK_invoice_details_promotion_invoice_details_InvoiceDetailsID",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_invoice_details_promotion_promotion_PromotionID",
                        column: x => x.PromotionID,
                        principalTable: "promotion",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "invoice_details_tax_item",
                columns: table => new
                {
                    InvoiceDetailsID = table.Column<string>(maxLength: 32, nullable: false),
                    TaxID = table.Column<int>(nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    TaxRate = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_details_tax_item", x => new { x.InvoiceDetailsID, x.TaxID });
                    table.ForeignKey(
                        name: "FK_invoice_details_tax_item_invoice_details_InvoiceDetailsID",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "invoice_details_variant",
                columns: table => new
                {
                    InvoiceDetailsID = table.Column<string>(maxLength: 32, nullable: false),
                    VariantID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_details_variant", x => new { x.InvoiceDetailsID, x.VariantID });
                    table.ForeignKey(
                        name: "FK_invoice_details_variant_invoice_details_InvoiceDetailsID",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_invoice_details_variant_variant_VariantID",
                        column: x => x.VariantID,
                        principalTable: "variant",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "invoice_modifier_details",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    InvoiceDetailsID = table.Column<string>(maxLength: 32, nullable: false),
                    ModifierItemID = table.Column<int>(nullable: false),
                    Qty = table.Column<int>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_modifier_details", x => x.ID);
                    table.ForeignKey(
                        name: "FK_invoice_modifier_details_invoice_details_InvoiceDetailsID",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_invoice_modifier_details_modifier_item_ModifierItemID",
                        column: x => x.ModifierItemID,
                        principalTable: "modifier_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "modifier_details",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 32, nullable: false),
                    ModifierItemID = table.Column<int>(nullable: false),
                    OrderDetailsID = table.Column<string>(maxLength: 32, nullable: false),
                    Qty = table.Column<int>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_modifier_details", x => x.ID);
                    table.ForeignKey(
                        name: "FK_modifier_details_modifier_item_ModifierItemID",
                        column: x => x.ModifierItemID,
                        principalTable: "modifier_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_modifier_details_order_details_OrderDetailsID",
                        column: x => x.OrderDetailsID,
                        principalTable: "order_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "order_details_discount",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    DiscountBy = table.Column<int>(nullable: false),
                    DiscountID = table.Column<int>(nullable: true),
                    IsAmtDiscount = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: true),
                    OrderDetailsID = table.Column<string>(maxLength: 32, nullable: false),
                    Rate = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_details_discount", x => x.ID);
                    table.ForeignKey(
                        name: "FK_order_details_discount_order_details_OrderDetailsID",
                        column: x => x.OrderDetailsID,
                        principalTable: "order_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "order_details_promotion",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    OrderDetailsID = table.Column<string>(maxLength: 32, nullable: false),
                    PromotionID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_details_promotion", x => x.ID);
                    table.ForeignKey(
                        name: "FK_order_details_promotion_order_details_OrderDetailsID",
                        column: x => x.OrderDetailsID,
                        principalTable: "order_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_order_details_promotion_promotion_PromotionID",
                        column: x => x.PromotionID,
                        principalTable: "promotion",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "order_details_tax_item",
                columns: table => new
                {
                    OrderDetailsID = table.Column<string>(maxLength: 32, nullable: false),
                    TaxID = table.Column<int>(nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: true),
                    TaxRate = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_details_tax_item", x => new { x.OrderDetailsID, x.TaxID });
                    table.ForeignKey(
                        name: "FK_order_details_tax_item_order_details_OrderDetailsID",
                        column: x => x.OrderDetailsID,
                        principalTable: "order_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "order_details_variant",
                columns: table => new
                {
                    OrderDetailsID = table.Column<string>(maxLength: 32, nullable: false),
                    VariantID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_details_variant", x => new { x.OrderDetailsID, x.VariantID });
                    table.ForeignKey(
                        name: "FK_order_details_variant_order_details_OrderDetailsID",
                        column: x => x.OrderDetailsID,
                        principalTable: "order_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_order_details_variant_variant_VariantID",
                        column: x => x.VariantID,
                        principalTable: "variant",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.InsertData(
                table: "daily_seq",
                columns: new[] { "Id", "OrderType", "SeqNumber" },
                values: new object[] { 1, null, 0 });

            migrationBuilder.InsertData(
                table: "order_detail_display_format",
                columns: new[] { "Id", "Name" },
                values: new object[,]
                {
                    { 1, "Invoice #" },
                    { 2, "Name" },
                    { 3, "Price" },
                    { 4, "Phone" },
                    { 5, "Address" }
                });

            migrationBuilder.InsertData(
                table: "order_type",
                columns: new[] { "ID", "Color", "Name" },
                values: new object[,]
                {
                    { 1, "#8EC894", "Delivery" },
                    { 2, "#64ACAE", "ToGo" },
                    { 3, "#72B5A5", "Walk In" },
                    { 4, "#80BF9D", "Bar" },
                    { 5, "#9CD28C", "Stay" }
                });

            migrationBuilder.InsertData(
                table: "payment_type",
                columns: new[] { "ID", "Color", "Name" },
                values: new object[,]
                {
                    { 1, "#9CD28C", "Cash" },
                    { 2, "#57A3B7", "Voucher" },
                    { 3, "#8EC894", "Credit Card" },
                    { 4, "#72B5A5", "Certificate" },
                    { 5, "#8DC5A7", "Gift Card" }
                });

            migrationBuilder.CreateIndex(
                name: "IX_branch_open_day_BranchId",
                table: "branch_open_day",
                column: "BranchId");

            migrationBuilder.CreateIndex(
                name: "IX_card_invoice_details_CardInvoiceID",
                table: "card_invoice_details",
                column: "CardInvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_card_order_details_CardOrderID",
                table: "card_order_details",
                column: "CardOrderID");

            migrationBuilder.CreateIndex(
                name: "IX_component_CompositionID",
                table: "component",
                column: "CompositionID");

            migrationBuilder.CreateIndex(
                name: "IX_component_InventoryItemID",
                table: "component",
                column: "InventoryItemID");

            migrationBuilder.CreateIndex(
                name: "IX_composition_name_CompositionID",
                table: "composition_name",
                column: "CompositionID");

            migrationBuilder.CreateIndex(
                name: "IX_cost_price_InventoryItemID",
                table: "cost_price",
                column: "InventoryItemID");

            migrationBuilder.CreateIndex(
                name: "IX_customer_BranchID",
                table: "customer",
                column: "BranchID");

            migrationBuilder.CreateIndex(
                name: "IX_customer_MembershipID",
                table: "customer",
                column: "MembershipID");

            migrationBuilder.CreateIndex(
                name: "IX_customer_address_CustomerID",
                table: "customer_address",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_customer_phone_CustomerID",
                table: "customer_phone",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_employee_calendar_event_StaffTypeID",
                table: "employee_calendar_event",
                column: "StaffTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_BranchID",
                table: "invoice",
                column: "BranchID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_CreatedBy",
                table: "invoice",
                column: "CreatedBy");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_OrderTypeID",
                table: "invoice",
                column: "OrderTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_InvoiceID",
                table: "invoice_details",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_MenuItemID",
                table: "invoice_details",
                column: "MenuItemID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_discount_InvoiceDetailsID",
                table: "invoice_details_discount",
                column: "InvoiceDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_promotion_InvoiceDetailsID",
                table: "invoice_details_promotion",
                column: "InvoiceDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_promotion_PromotionID",
                table: "invoice_details_promotion",
                column: "PromotionID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_variant_VariantID",
                table: "invoice_details_variant",
                column: "VariantID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_discount_InvoiceID",
                table: "invoice_discount",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_modifier_details_InvoiceDetailsID",
                table: "invoice_modifier_details",
                column: "InvoiceDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_modifier_details_ModifierItemID",
                table: "invoice_modifier_details",
                column: "ModifierItemID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_tax_item_InvoiceID",
                table: "invoice_tax_item",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__branch__ad_image_ImageId",
                table: "mapper__branch__ad_image",
                column: "ImageId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__branch__order_detail_display_format_OrderDetailDispl~",
                table: "mapper__branch__order_detail_display_format",
                column: "OrderDetailDisplayFormatId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__card_invoice__payment_type_CardInvoiceID",
                table: "mapper__card_invoice__payment_type",
                column: "CardInvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__company__order_type_OrderTypeID",
                table: "mapper__company__order_type",
                column: "OrderTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__company__payment_type_PaymentTypeID",
                table: "mapper__company__payment_type",
                column: "PaymentTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__invoice__payment_type_InvoiceID",
                table: "mapper__invoice__payment_type",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__invoice__payment_type_PaymentTypeID",
                table: "mapper__invoice__payment_type",
                column: "PaymentTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu__menu_category_MenuCategoryID",
                table: "mapper__menu__menu_category",
                column: "MenuCategoryID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu__menu_item_MenuItemID",
                table: "mapper__menu__menu_item",
                column: "MenuItemID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_category__modifyier_group_ModifierGroupID",
                table: "mapper__menu_category__modifyier_group",
                column: "ModifierGroupID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_category__tax_TaxId",
                table: "mapper__menu_category__tax",
                column: "TaxId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_category__variant_group_VariantGroupID",
                table: "mapper__menu_category__variant_group",
                column: "VariantGroupID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_catetory__printer_PrinterID",
                table: "mapper__menu_catetory__printer",
                column: "PrinterID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_item__modifyier_group_ModifierGroupID",
                table: "mapper__menu_item__modifyier_group",
                column: "ModifierGroupID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_item__printer_PrinterID",
                table: "mapper__menu_item__printer",
                column: "PrinterID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_item__tax_TaxId",
                table: "mapper__menu_item__tax",
                column: "TaxId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_item__variant_group_VariantGroupID",
                table: "mapper__menu_item__variant_group",
                column: "VariantGroupID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__promotion__menu_category_PromotionID",
                table: "mapper__promotion__menu_category",
                column: "PromotionID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__promotion__menu_item_MenuItemID",
                table: "mapper__promotion__menu_item",
                column: "MenuItemID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__staff__staff_type_StaffTypeId",
                table: "mapper__staff__staff_type",
                column: "StaffTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__tax__order_type_OrderTypeId",
                table: "mapper__tax__order_type",
                column: "OrderTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_menu_category_name_MenuCategoryID",
                table: "menu_category_name",
                column: "MenuCategoryID");

            migrationBuilder.CreateIndex(
                name: "IX_menu_item_ImageID",
                table: "menu_item",
                column: "ImageID");

            migrationBuilder.CreateIndex(
                name: "IX_menu_item_MenuCategoryID",
                table: "menu_item",
                column: "MenuCategoryID");

            migrationBuilder.CreateIndex(
                name: "IX_menu_item_name_MenuItemID",
                table: "menu_item_name",
                column: "MenuItemID");

            migrationBuilder.CreateIndex(
                name: "IX_menu_name_MenuID",
                table: "menu_name",
                column: "MenuID");

            migrationBuilder.CreateIndex(
                name: "IX_modifier_details_ModifierItemID",
                table: "modifier_details",
                column: "ModifierItemID");

            migrationBuilder.CreateIndex(
                name: "IX_modifier_details_OrderDetailsID",
                table: "modifier_details",
                column: "OrderDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_modifier_group_name_ModifierGroupID",
                table: "modifier_group_name",
                column: "ModifierGroupID");

            migrationBuilder.CreateIndex(
                name: "IX_modifier_item_ModifierGroupID",
                table: "modifier_item",
                column: "ModifierGroupID");

            migrationBuilder.CreateIndex(
                name: "IX_modifier_item_name_ModifierItemID",
                table: "modifier_item_name",
                column: "ModifierItemID");

            migrationBuilder.CreateIndex(
                name: "IX_order_BranchID",
                table: "order",
                column: "BranchID");

            migrationBuilder.CreateIndex(
                name: "IX_order_CreatedBy",
                table: "order",
                column: "CreatedBy");

            migrationBuilder.CreateIndex(
                name: "IX_order_CustomerID",
                table: "order",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_order_OrderTypeID",
                table: "order",
                column: "OrderTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_order_VoidReasonId",
                table: "order",
                column: "VoidReasonId");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_MenuItemID",
                table: "order_details",
                column: "MenuItemID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_OrderID",
                table: "order_details",
                column: "OrderID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_discount_OrderDetailsID",
                table: "order_details_discount",
                column: "OrderDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_promotion_OrderDetailsID",
                table: "order_details_promotion",
                column: "OrderDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_promotion_PromotionID",
                table: "order_details_promotion",
                column: "PromotionID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_variant_VariantID",
                table: "order_details_variant",
                column: "VariantID");

            migrationBuilder.CreateIndex(
                name: "IX_order_discount_OrderID",
                table: "order_discount",
                column: "OrderID");

            migrationBuilder.CreateIndex(
                name: "IX_payout_PaymentTypeID",
                table: "payout",
                column: "PaymentTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_payout_PayoutBy",
                table: "payout",
                column: "PayoutBy");

            migrationBuilder.CreateIndex(
                name: "IX_promotion_day_PromotionID",
                table: "promotion_day",
                column: "PromotionID");

            migrationBuilder.CreateIndex(
                name: "IX_promotion_name_PromotionID",
                table: "promotion_name",
                column: "PromotionID");

            migrationBuilder.CreateIndex(
                name: "IX_staff_permissions_StaffID",
                table: "staff_permissions",
                column: "StaffID");

            migrationBuilder.CreateIndex(
                name: "IX_staff_permissions_StaffTypeID",
                table: "staff_permissions",
                column: "StaffTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_variant_VariantGroupID",
                table: "variant",
                column: "VariantGroupID");

            migrationBuilder.CreateIndex(
                name: "IX_variant_group_name_VariantGroupID",
                table: "variant_group_name",
                column: "VariantGroupID");

            migrationBuilder.CreateIndex(
                name: "IX_variant_name_VariantID",
                table: "variant_name",
                column: "VariantID");
        }
    }
}
