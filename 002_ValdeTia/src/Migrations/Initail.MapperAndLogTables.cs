/*
 * Builds the initial MySQL schema for SolmerenDbContext as one EF Core migration. Up creates fifty
 * tables, holding request and exception logs, log-file day tracking, and lookup and configuration
 * tables for bills, customers, discounts, gift vouchers, printers, labels, languages and menus. It
 * links them with sixteen foreign keys, all set to Restrict, and then adds the indexes. Down drops
 * the same fifty tables, each dependent before the table it points at. EF records the Migration
 * attribute's id in its history table once Up has run, and Down is the step a rollback past this
 * migration runs.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190426233806_Initail")]
    public partial class Initail : Migration
    {
        /// <summary>
        /// Each principal table is created before any table whose foreign key points at it, and the
        /// indexes come only after every table exists. Moving a dependent CreateTable above its
        /// principal would make its constraint name a table that isn't there yet. MySQL commits
        /// each CREATE TABLE as it runs, so if a later step fails, the tables made before it stay
        /// in place while the migration is not recorded as applied.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The ID is auto-increment and every other column is nullable, so a row can be written
            // with whatever request details are at hand. AddInfo, RequestBody and ResponseBody
            // have no maxLength, so they map to a text type rather than a sized varchar.
            // SystemIDF, ApiName and TerminalID are non-unicode and capped at 100 or 500
            // characters.
            migrationBuilder.CreateTable(
                name: "solmeren_api_log",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    UseDate = table.Column<DateTime>(nullable: true),
                    SystemIDF = table.Column<string>(unicode: false, maxLength: 100, nullable: true),
                    ApiName = table.Column<string>(unicode: false, maxLength: 500, nullable: true),
                    TerminalID = table.Column<string>(unicode: false, maxLength: 500, nullable: true),
                    CompanyID = table.Column<int>(nullable: true),
                    AddInfo = table.Column<string>(nullable: true),
                    RequestBody = table.Column<string>(nullable: true),
                    ResponseBody = table.Column<string>(nullable: true),
                    StatusCode = table.Column<int>(nullable: true),
                    StatusDescription = table.Column<string>(unicode: false, maxLength: 100, nullable: true)
                },
                constraints: table =>
                {
                    // Only ID is constrained. Nothing makes UseDate, ApiName or TerminalID unique,
                    // so repeated calls to the same API produce separate rows.
                    table.PrimaryKey("PK_solmeren_api_log", x => x.ID);
                });

            // Id has no value-generation annotation, so the database does not assign it. Code
            // inserting a status must supply Id itself, and inserting an Id that already exists
            // fails on the primary key.
            migrationBuilder.CreateTable(
                name: "bill_status",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    StatusNameEn = table.Column<string>(maxLength: 400, nullable: true),
                    StatusNameTh = table.Column<string>(maxLength: 400, nullable: true),
                    StatusCode = table.Column<int>(nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    // StatusCode is a separate nullable int beside Id, and the schema neither ties
                    // the two together nor makes StatusCode unique.
                    table.PrimaryKey("PK_bill_status", x => x.Id);
                });

            // excepion_log repeats the first eight columns of solmeren_api_log with the same types
            // and lengths, without the response and status columns. Keep the shared columns in
            // step when changing either table.
            migrationBuilder.CreateTable(
                name: "excepion_log",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    UseDate = table.Column<DateTime>(nullable: true),
                    SystemIDF = table.Column<string>(unicode: false, maxLength: 100, nullable: true),
                    ApiName = table.Column<string>(unicode: false, maxLength: 500, nullable: true),
                    TerminalID = table.Column<string>(unicode: false, maxLength: 500, nullable: true),
                    CompanyID = table.Column<int>(nullable: true),
                    AddInfo = table.Column<string>(nullable: true),
                    RequestBody = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_excepion_log", x => x.ID);
                });

            // label_format is the principal for three foreign keys created later in Up, from
            // mapper__label_format_option, mapper__label_item_modifier and
            // mapper__label_modifier_detail. So it is created before them and dropped after them
            // in Down. It is a different table from mapper__label_format below, which no foreign
            // key references.
            migrationBuilder.CreateTable(
                name: "label_format",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LableFormatName = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_label_format", x => x.Id);
                });

            // The whole DateTime in Date is the key, so there is one row per distinct value. Two
            // values on the same day with different times count as different keys.
            migrationBuilder.CreateTable(
                name: "log_file_day",
                columns: table => new
                {
                    Date = table.Column<DateTime>(nullable: false),
                    MaxFileLen = table.Column<long>(nullable: true),
                    IsPass = table.Column<byte>(nullable: true),
                    Timeat = table.Column<DateTime>(type: "timestamp", unicode: false, rowVersion: true, nullable: true),
                    ProcDate = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    // Timeat is flagged as a row version with an explicit timestamp store type,
                    // unlike ProcDate, which keeps the default DateTime mapping.
                    table.PrimaryKey("PK_log_file_day", x => x.Date);
                });

            // The table holds only a Date key, so it is a set of distinct DateTime values.
            // Inserting a value that is already present fails on the primary key.
            migrationBuilder.CreateTable(
                name: "log_file_day_temp",
                columns: table => new
                {
                    Date = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_log_file_day_temp", x => x.Date);
                });

            // Id is supplied by the inserting code, since no generation annotation is set.
            // AddressType is capped at 50 and Detail at 200. An over-length value is rejected or
            // cut short, depending on the server's SQL mode.
            migrationBuilder.CreateTable(
                name: "mapper__customer_address_type",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    AddressType = table.Column<string>(maxLength: 50, nullable: true),
                    Detail = table.Column<string>(maxLength: 200, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__customer_address_type", x => x.Id);
                });

            // The layout matches the address type and info type tables, except that BillInfoType
            // has no maxLength and so is not capped the way AddressType and InfoType are.
            migrationBuilder.CreateTable(
                name: "mapper__customer_bill_info_type",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    BillInfoType = table.Column<string>(nullable: true),
                    Detail = table.Column<string>(maxLength: 200, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__customer_bill_info_type", x => x.Id);
                });

            // Here Detail is the uncapped column and InfoType is capped at 50, the reverse of the
            // bill info type table.
            migrationBuilder.CreateTable(
                name: "mapper__customer_info_type",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    InfoType = table.Column<string>(maxLength: 50, nullable: true),
                    Detail = table.Column<string>(nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__customer_info_type", x => x.Id);
                });

            // The ID is auto-increment. DiscountValue is a double, so values are stored in binary
            // floating point rather than as exact decimals. If an insert leaves out
            // ChkbillSmallSendAPI, the column defaults to 1, while an explicit NULL still stores
            // NULL because the column is nullable.
            migrationBuilder.CreateTable(
                name: "mapper__discount",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    DiscountCode = table.Column<string>(maxLength: 50, nullable: true),
                    DiscountName = table.Column<string>(maxLength: 50, nullable: true),
                    DiscountValue = table.Column<double>(nullable: true),
                    DiscountType = table.Column<int>(nullable: true),
                    DiscountSurcharge = table.Column<int>(nullable: true),
                    OverrideDiscountPolicyId = table.Column<int>(nullable: true),
                    LogUpdate = table.Column<DateTime>(type: "datetime", nullable: true),
                    Remarks = table.Column<string>(maxLength: 50, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true),
                    ChkbillSmallSendAPI = table.Column<sbyte>(nullable: true, defaultValueSql: "'1'"),
                    ChkbillSmallSendAPIAction = table.Column<short>(nullable: true),
                    ChkbillSmallSendAPIActionText = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // DiscountCode and DiscountName are not unique, so two discount rows may share
                    // a code or a name.
                    table.PrimaryKey("PK_mapper__discount", x => x.ID);
                });

            // DiscountID is a required plain int with no foreign key. The database therefore
            // accepts a DiscountID that matches no mapper__discount row, and deleting a discount
            // leaves its condition rows in place. The same holds for DiscountID or DiscountId in
            // the free, item, level and store tables below.
            migrationBuilder.CreateTable(
                name: "mapper__discount_condition",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    DiscountID = table.Column<int>(nullable: false),
                    MemberTypeID = table.Column<int>(nullable: true),
                    CustomerDiscountID = table.Column<int>(nullable: true),
                    StoreDesignID = table.Column<int>(nullable: true),
                    CustomerGroupID = table.Column<int>(nullable: true),
                    MemberPackageCode = table.Column<string>(maxLength: 50, nullable: true),
                    Remark = table.Column<string>(maxLength: 50, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__discount_condition", x => x.ID);
                });

            // FreeType is non-null with a database default of 2. An insert that omits it stores 2,
            // while one that sends 0 stores 0. ItemId, Quantity and Priority are non-null with no
            // default, so each insert must provide them.
            migrationBuilder.CreateTable(
                name: "mapper__discount_free",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    DiscountId = table.Column<int>(nullable: false),
                    FreeDetail = table.Column<string>(maxLength: 50, nullable: true),
                    ItemId = table.Column<int>(nullable: false),
                    ItemBarcode = table.Column<string>(maxLength: 50, nullable: true),
                    ItemCode = table.Column<string>(maxLength: 50, nullable: true),
                    ItemName = table.Column<string>(maxLength: 255, nullable: true),
                    ItemModifierCodes = table.Column<string>(maxLength: 50, nullable: true),
                    ModifierNames = table.Column<string>(maxLength: 50, nullable: true),
                    Quantity = table.Column<double>(nullable: false),
                    Amount = table.Column<double>(nullable: true),
                    DiscountAmount = table.Column<double>(nullable: true),
                    FreeType = table.Column<int>(nullable: false, defaultValueSql: "'2'"),
                    Priority = table.Column<int>(nullable: false),
                    Remarks = table.Column<string>(maxLength: 50, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__discount_free", x => x.Id);
                });

            // This table links a discount to an item through DiscountID and ItemID, both required.
            // Nothing makes the pair unique, so the same item can be listed twice under one
            // discount.
            migrationBuilder.CreateTable(
                name: "mapper__discount_item",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    DiscountID = table.Column<int>(nullable: false),
                    ItemID = table.Column<int>(nullable: false),
                    ItemCode = table.Column<string>(maxLength: 50, nullable: true),
                    ItemBarcode = table.Column<string>(maxLength: 50, nullable: true),
                    ItemName = table.Column<string>(maxLength: 255, nullable: true),
                    Remarks = table.Column<string>(maxLength: 50, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__discount_item", x => x.ID);
                });

            // BillTotal and BillQuantity are doubles, and so is LevelSequence, so ordering levels
            // by it compares floating-point values rather than integers. Updatetime uses the
            // explicit datetime store type.
            migrationBuilder.CreateTable(
                name: "mapper__discount_level",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    DiscountID = table.Column<int>(nullable: false),
                    BillTotal = table.Column<double>(nullable: true),
                    BillQuantity = table.Column<double>(nullable: true),
                    CheckCondition = table.Column<bool>(nullable: true),
                    Cal = table.Column<bool>(nullable: true),
                    Copy = table.Column<bool>(nullable: true),
                    LevelSequence = table.Column<double>(nullable: true),
                    ConditionBillAmount = table.Column<bool>(nullable: true),
                    ConditionQuantity = table.Column<bool>(nullable: true),
                    ConditionMember = table.Column<bool>(nullable: true),
                    Updatetime = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__discount_level", x => x.ID);
                });

            // Days1 to Days7 are non-null bytes with no default, so every insert must write them,
            // while Days8, listed last, is nullable and defaults to 0. FirstTimeStart and
            // FirstTimeEnd default to 00:00:00 and cannot be NULL. SecondTimeStart and
            // SecondTimeEnd also default to 00:00:00 when omitted, but they accept an explicit
            // NULL.
            migrationBuilder.CreateTable(
                name: "mapper__discount_store",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    DiscountId = table.Column<int>(nullable: false),
                    StoreDesignId = table.Column<int>(nullable: false),
                    Days = table.Column<string>(maxLength: 20, nullable: true),
                    DiscountType = table.Column<byte>(nullable: false),
                    Days1 = table.Column<byte>(nullable: false),
                    Days2 = table.Column<byte>(nullable: false),
                    Days3 = table.Column<byte>(nullable: false),
                    Days4 = table.Column<byte>(nullable: false),
                    Days5 = table.Column<byte>(nullable: false),
                    Days6 = table.Column<byte>(nullable: false),
                    Days7 = table.Column<byte>(nullable: false),
                    DateStart = table.Column<DateTime>(type: "date", nullable: false),
                    FirstTimeStart = table.Column<TimeSpan>(nullable: false, defaultValueSql: "'00:00:00'"),
                    FirstTimeEnd = table.Column<TimeSpan>(nullable: false, defaultValueSql: "'00:00:00'"),
                    DateEnd = table.Column<DateTime>(type: "date", nullable: true),
                    SecondTimeStart = table.Column<TimeSpan>(nullable: true, defaultValueSql: "'00:00:00'"),
                    SecondTimeEnd = table.Column<TimeSpan>(nullable: true, defaultValueSql: "'00:00:00'"),
                    RepeatPattern = table.Column<string>(unicode: false, maxLength: 10, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: false),
                    Days8 = table.Column<byte>(nullable: true, defaultValueSql: "'0'")
                },
                constraints: table =>
                {
                    // DateStart and DateEnd use the date store type, so any time part of the
                    // DateTime is not kept. DateEnd may be NULL while DateStart may not.
                    // IsActiveRecord is required here, unlike the nullable flag in most other
                    // tables of this migration.
                    table.PrimaryKey("PK_mapper__discount_store", x => x.Id);
                });

            // NetAmountSign and Type are nullable shorts. DiscountTypeDesc is capped at 40, while
            // SignDesc has no cap.
            migrationBuilder.CreateTable(
                name: "mapper__discount_type",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    DiscountTypeDesc = table.Column<string>(maxLength: 40, nullable: true),
                    SignDesc = table.Column<string>(nullable: true),
                    NetAmountSign = table.Column<short>(nullable: true),
                    Type = table.Column<short>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__discount_type", x => x.Id);
                });

            // The key is Rowguid, a non-unicode varchar of up to 60 characters with no generation,
            // so the inserting code creates the key string. Serial settings are stored as numbers:
            // BaudRate as an int, and Parity, DataBits, StopBits and Handshake as shorts. The
            // sound and path flags are signed bytes.
            migrationBuilder.CreateTable(
                name: "mapper__display_line",
                columns: table => new
                {
                    Rowguid = table.Column<string>(unicode: false, maxLength: 60, nullable: false),
                    MachineNo = table.Column<string>(unicode: false, maxLength: 200, nullable: true),
                    MachineName = table.Column<string>(unicode: false, maxLength: 100, nullable: true),
                    ChannelId = table.Column<string>(unicode: false, maxLength: 10, nullable: true),
                    BaudRate = table.Column<int>(nullable: true),
                    Parity = table.Column<short>(nullable: true),
                    DataBits = table.Column<short>(nullable: true),
                    StopBits = table.Column<short>(nullable: true),
                    Handshake = table.Column<short>(nullable: true),
                    ComPort = table.Column<string>(unicode: false, maxLength: 10, nullable: true),
                    SoundEnabled = table.Column<sbyte>(nullable: true),
                    SoundFileName = table.Column<string>(unicode: false, maxLength: 512, nullable: true),
                    IsUsePathSound = table.Column<sbyte>(nullable: true),
                    IsUsePath = table.Column<sbyte>(nullable: true),
                    Model = table.Column<string>(unicode: false, maxLength: 512, nullable: true),
                    CommMode = table.Column<string>(unicode: false, maxLength: 250, nullable: true),
                    Remark = table.Column<string>(unicode: false, maxLength: 200, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__display_line", x => x.Rowguid);
                });

            // Day holds a full DateTime. The first time window is required and the second is
            // optional. Nothing makes MachineNo, Day and Level unique together, so one machine can
            // have several rows for the same day.
            migrationBuilder.CreateTable(
                name: "mapper__dynamic_menu_level",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    MachineNo = table.Column<string>(maxLength: 50, nullable: false),
                    Day = table.Column<DateTime>(nullable: false),
                    FirstTimeStart = table.Column<TimeSpan>(nullable: false),
                    FirstTimeEnd = table.Column<TimeSpan>(nullable: false),
                    SecondTimeStart = table.Column<TimeSpan>(nullable: true),
                    SecondTimeEnd = table.Column<TimeSpan>(nullable: true),
                    Level = table.Column<int>(nullable: false),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__dynamic_menu_level", x => x.Id);
                });

            // Omitted columns take their database defaults. GiftVoucherCode, BillID, IsRedeemed,
            // RedeemBillID, UserID, Deleted and ISToHQ become 0, RedeemOptionID becomes 1, and
            // RedeemDesignID, RedeemCompanyID and RedeemTerminalID become -1. Non-null columns
            // without a default have to be given on every insert. These include Amount,
            // SoldDesign, SoldUserID, SaleDate, SaleTime, CompanyID, StoreDesignID,
            // SoldTerminalID, CancelUserID, CancelDesignID, EmployeeUseDesignID, ExcludeDiscount
            // and ExcludeCoupon.
            migrationBuilder.CreateTable(
                name: "mapper__gift_voucher",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GiftVoucherCode = table.Column<string>(maxLength: 50, nullable: true, defaultValueSql: "'0'"),
                    CustomerId = table.Column<int>(nullable: true),
                    BillID = table.Column<long>(nullable: true, defaultValueSql: "'0'"),
                    Amount = table.Column<double>(nullable: false),
                    BalanceAmount = table.Column<double>(nullable: true),
                    CreateDate = table.Column<DateTime>(type: "date", nullable: true),
                    ExpireDate = table.Column<DateTime>(type: "date", nullable: true),
                    IsRedeemed = table.Column<byte>(nullable: true, defaultValueSql: "'0'"),
                    RedeemDate = table.Column<DateTime>(type: "date", nullable: true),
                    RedeemBillID = table.Column<long>(nullable: true, defaultValueSql: "'0'"),
                    UserID = table.Column<int>(nullable: true, defaultValueSql: "'0'"),
                    RedeemUserID = table.Column<int>(nullable: true),
                    IsCancel = table.Column<byte>(nullable: true),
                    CancelDate = table.Column<DateTime>(type: "date", nullable: true),
                    RedeemOptionID = table.Column<int>(nullable: true, defaultValueSql: "'1'"),
                    RedeemAmount = table.Column<double>(nullable: true),
                    ChangeAmount = table.Column<double>(nullable: true),
                    Deleted = table.Column<byte>(nullable: false, defaultValueSql: "'0'"),
                    GiftTypeDetailID = table.Column<string>(maxLength: 50, nullable: true),
                    SoldInterestAmount = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    SoldMoneyAmount = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    SoldDesign = table.Column<int>(nullable: false),
                    SoldUserID = table.Column<int>(nullable: false),
                    SaleDate = table.Column<DateTime>(type: "date", nullable: false),
                    CompanyDesignID = table.Column<int>(nullable: false),
                    CompanyID = table.Column<int>(nullable: false),
                    StoreDesignID = table.Column<int>(nullable: false),
                    SoldTerminalID = table.Column<int>(nullable: false),
                    SaleTime = table.Column<TimeSpan>(nullable: false),
                    RedeemTime = table.Column<TimeSpan>(nullable: true),
                    CustomerName = table.Column<string>(maxLength: 255, nullable: true),
                    CustomerCard = table.Column<string>(maxLength: 50, nullable: true),
                    CustomerAddr = table.Column<string>(maxLength: 500, nullable: true),
                    CustomerTel = table.Column<string>(maxLength: 50, nullable: true),
                    VisitorCompanyName = table.Column<string>(maxLength: 255, nullable: true),
                    ProjectName = table.Column<string>(maxLength: 255, nullable: true),
                    PaidRemark = table.Column<string>(maxLength: 50, nullable: true),
                    CancelMemo = table.Column<string>(maxLength: 50, nullable: true),
                    CancelUserID = table.Column<int>(nullable: false),
                    CancelDesignID = table.Column<int>(nullable: false),
                    CancelPCName = table.Column<string>(maxLength: 50, nullable: true),
                    CancelDT = table.Column<DateTime>(nullable: true),
                    CancelTerminalID = table.Column<string>(maxLength: 50, nullable: true),
                    EmployeeUseDesignID = table.Column<int>(nullable: false),
                    ISToHQ = table.Column<byte>(nullable: false, defaultValueSql: "'0'"),
                    RedeemDesignID = table.Column<int>(nullable: false, defaultValueSql: "'-1'"),
                    RedeemCompanyID = table.Column<int>(nullable: false, defaultValueSql: "'-1'"),
                    RedeemTerminalID = table.Column<int>(nullable: true, defaultValueSql: "'-1'"),
                    RedeemPCName = table.Column<string>(maxLength: 50, nullable: true),
                    RedeemRemark = table.Column<string>(maxLength: 50, nullable: true),
                    RedeemStoreDesignID = table.Column<int>(nullable: true),
                    RedeemToHQTime = table.Column<DateTime>(type: "timestamp", unicode: false, rowVersion: true, nullable: true),
                    ExcludeDiscount = table.Column<int>(nullable: false),
                    ExcludeCoupon = table.Column<int>(nullable: false),
                    ExcludesSeriesNo = table.Column<string>(maxLength: 5, nullable: true),
                    GiftVoucherModelID = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    // SoldInterestAmount and SoldMoneyAmount are decimal(18,4): 18 digits with 4
                    // after the point, so the largest value is 99,999,999,999,999.9999, and
                    // 12.34567 is stored rounded to 12.3457. Amount, BalanceAmount, RedeemAmount
                    // and ChangeAmount are doubles instead. CancelTerminalID is a string of up to
                    // 50, while SoldTerminalID and RedeemTerminalID are ints.
                    table.PrimaryKey("PK_mapper__gift_voucher", x => x.ID);
                });

            // GiftVoucherID has no foreign key to mapper__gift_voucher, so the database does not
            // check it, and deleting a voucher leaves its item rows. SeriesNo is required and
            // capped at 5, the same width as ExcludesSeriesNo in mapper__gift_voucher. FullCode is
            // capped at 12.
            migrationBuilder.CreateTable(
                name: "mapper__gift_voucher_item",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GiftVoucherID = table.Column<int>(nullable: false),
                    SeriesNo = table.Column<string>(maxLength: 5, nullable: false),
                    GiftCodeStart = table.Column<int>(nullable: false),
                    GiftCodeEnd = table.Column<int>(nullable: false),
                    GiftCodeUsed = table.Column<int>(nullable: false),
                    Issue = table.Column<byte>(nullable: true),
                    FullCode = table.Column<string>(maxLength: 12, nullable: true),
                    CompanyDesignID = table.Column<int>(nullable: false),
                    CompanyID = table.Column<int>(nullable: false),
                    StoreDesignID = table.Column<int>(nullable: false),
                    GiftVoucherItemIdstr = table.Column<string>(maxLength: 10, nullable: true),
                    GiftCompanyDesignID = table.Column<int>(nullable: false),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    // GiftCodeStart, GiftCodeEnd and GiftCodeUsed are plain non-null ints, and the
                    // schema enforces no ordering or range among them.
                    table.PrimaryKey("PK_mapper__gift_voucher_item", x => x.ID);
                });

            // GroupPrinterDestinationName is required. Through the unique index created near the
            // end of Up, no two groups may share a name, so an insert repeating an existing name
            // fails. The code column is optional and not unique.
            migrationBuilder.CreateTable(
                name: "mapper__group_printer_destination",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GroupPrinterDestinationCode = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    GroupPrinterDestinationName = table.Column<string>(maxLength: 255, nullable: false),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__group_printer_destination", x => x.Id);
                });

            // GroupPrinterDestinationID and PrinterDestinationID are plain ints without foreign
            // keys, so they are not checked against mapper__group_printer_destination or
            // mapper__printer_destination. RunNo is required, and nothing makes it unique within a
            // group.
            migrationBuilder.CreateTable(
                name: "mapper__group_printer_destination_detail",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    RunNo = table.Column<int>(nullable: false),
                    GroupPrinterDestinationID = table.Column<int>(nullable: false),
                    PrinterDestinationID = table.Column<int>(nullable: false),
                    Remarks = table.Column<string>(maxLength: 50, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__group_printer_destination_detail", x => x.ID);
                });

            // ID has no generation annotation, so each hotkey mapping row carries an ID chosen by
            // the inserting code. AccessGroup allows up to 300 characters, the widest column in
            // the table.
            migrationBuilder.CreateTable(
                name: "mapper__hotkey_configuration",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false),
                    MappingName = table.Column<string>(maxLength: 60, nullable: true),
                    ConfigurationDetail = table.Column<string>(maxLength: 255, nullable: true),
                    ConfigurationValue = table.Column<string>(maxLength: 255, nullable: true),
                    ModuleName = table.Column<string>(maxLength: 255, nullable: true),
                    AccessGroup = table.Column<string>(maxLength: 300, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__hotkey_configuration", x => x.ID);
                });

            // Id is supplied by the inserting code. Header and footer text comes in seven En and
            // Th pairs, each capped at 200. ItemFormatId and DateTimeFormatId get indexes at the
            // end of Up but no foreign keys, so their values are not checked.
            migrationBuilder.CreateTable(
                name: "mapper__label_format",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    LabelFormatName = table.Column<string>(maxLength: 50, nullable: true),
                    HeaderFooterText1En = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText1Th = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText2En = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText2Th = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText3En = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText3Th = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText4En = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText4Th = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText5En = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText5Th = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText6En = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText6Th = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText7En = table.Column<string>(maxLength: 200, nullable: true),
                    HeaderFooterText7Th = table.Column<string>(maxLength: 200, nullable: true),
                    IsBold = table.Column<sbyte>(nullable: true),
                    IsNewLine = table.Column<sbyte>(nullable: true),
                    CharacterWithOnLine = table.Column<int>(nullable: true),
                    TextPosition = table.Column<int>(nullable: true),
                    AlginItem = table.Column<int>(nullable: true),
                    Quantity = table.Column<int>(nullable: true),
                    FontSizeName = table.Column<int>(nullable: true),
                    FontSizeModifire = table.Column<int>(nullable: true),
                    ItemFormatId = table.Column<int>(nullable: true),
                    DateTimeFormatId = table.Column<int>(nullable: true),
                    SpaceBetweenItemLine = table.Column<int>(nullable: true),
                    IsBoldModifier = table.Column<sbyte>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_format", x => x.Id);
                });

            // LabelFormatId is required and indexed but has no foreign key here. By contrast,
            // mapper__label_item_modifier's LabelFormatId must match a label_format row.
            // LanguageId is likewise indexed and unchecked.
            migrationBuilder.CreateTable(
                name: "mapper__label_item",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LanguageId = table.Column<int>(nullable: true),
                    LabelItem = table.Column<string>(maxLength: 50, nullable: true),
                    LabelFormatId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_item", x => x.Id);
                });

            // Id is supplied by the inserting code. No foreign key targets this table, so
            // LanguageId columns elsewhere are not checked against it.
            migrationBuilder.CreateTable(
                name: "mapper__label_language",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    LanguageName = table.Column<string>(unicode: false, maxLength: 50, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_language", x => x.Id);
                });

            // Modifier names come in English and Thai columns, each capped at 50. LabelFormatId
            // and LanguageId are indexed later in Up but not constrained.
            migrationBuilder.CreateTable(
                name: "mapper__label_modifier",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    ModifierNameEn = table.Column<string>(maxLength: 50, nullable: true),
                    ModifierNameTh = table.Column<string>(maxLength: 50, nullable: true),
                    LanguageId = table.Column<int>(nullable: true),
                    LabelFormatId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_modifier", x => x.Id);
                });

            // Id is supplied by the inserting code. BaudRate, StopBit, Parity and Handshake are
            // strings of up to 10 and DataBit is an int, whereas mapper__display_line stores these
            // settings as numbers. So values can't be copied between the two tables column for
            // column without conversion. This table is the principal for
            // mapper__label_printer_map.LabelSettingID.
            migrationBuilder.CreateTable(
                name: "mapper__label_printer_setting",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    LabelCategoryName = table.Column<string>(maxLength: 50, nullable: true),
                    PrinterBrandID = table.Column<int>(nullable: true),
                    Remark = table.Column<string>(maxLength: 50, nullable: true),
                    ConnectionType = table.Column<byte>(nullable: true),
                    ComPort = table.Column<string>(maxLength: 10, nullable: true),
                    BaudRate = table.Column<string>(maxLength: 10, nullable: true),
                    DataBit = table.Column<int>(nullable: true),
                    StopBit = table.Column<string>(maxLength: 10, nullable: true),
                    Parity = table.Column<string>(maxLength: 10, nullable: true),
                    Handshake = table.Column<string>(maxLength: 10, nullable: true),
                    ReceiverTimeout = table.Column<int>(nullable: true),
                    TransmitterTimeout = table.Column<int>(nullable: true),
                    FormServiceIn = table.Column<sbyte>(nullable: true),
                    Printer = table.Column<string>(nullable: true),
                    PrinterType = table.Column<int>(nullable: true),
                    NetworkType = table.Column<string>(nullable: true),
                    PrinterAgent = table.Column<string>(nullable: true),
                    RefreshInterval = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_printer_setting", x => x.Id);
                });

            // This table is the principal for three foreign keys created later, from
            // mapper__label_option_groups, mapper__label_option_with_name and
            // mapper__label_printer_map, so it is created before them and dropped after them.
            // FooterFontSize is a non-null double with no default. DisplayLineName states its type
            // directly as a 20-character utf8mb4 varchar instead of using maxLength.
            migrationBuilder.CreateTable(
                name: "mapper__label_printer_sort",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    MachineNo = table.Column<string>(maxLength: 50, nullable: true),
                    PrinterSize = table.Column<int>(nullable: true),
                    DocCopies = table.Column<int>(nullable: true),
                    IsBillBoard = table.Column<sbyte>(nullable: true),
                    IsServiceIn = table.Column<sbyte>(nullable: true),
                    Printers = table.Column<string>(nullable: true),
                    SizeOf = table.Column<int>(nullable: true),
                    ReceiptType = table.Column<int>(nullable: true),
                    ReceiptCPL = table.Column<int>(nullable: true),
                    LineWithOption = table.Column<string>(maxLength: 2000, nullable: true),
                    IsPrintStart = table.Column<sbyte>(nullable: true),
                    HeadTitle = table.Column<string>(nullable: true),
                    HeadTitle1 = table.Column<string>(maxLength: 50, nullable: true),
                    HeadTitle2 = table.Column<string>(maxLength: 50, nullable: true),
                    HeadTitle3 = table.Column<string>(maxLength: 50, nullable: true),
                    HeadTitle4 = table.Column<string>(maxLength: 50, nullable: true),
                    HeadTitle5 = table.Column<string>(maxLength: 50, nullable: true),
                    HeadTitle6 = table.Column<string>(maxLength: 50, nullable: true),
                    HeadTitle7 = table.Column<string>(maxLength: 50, nullable: true),
                    HeadTitle8 = table.Column<string>(maxLength: 50, nullable: true),
                    IsLayOutNew = table.Column<sbyte>(nullable: true),
                    IsUseItemColor = table.Column<sbyte>(nullable: true),
                    CageCode = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    IsAShortName = table.Column<sbyte>(nullable: true),
                    TopAdjust = table.Column<string>(maxLength: 50, nullable: true),
                    BottomAdjust = table.Column<string>(maxLength: 50, nullable: true),
                    IsPrintLineEnd = table.Column<sbyte>(nullable: true),
                    DocketFooter = table.Column<string>(maxLength: 255, nullable: true),
                    FooterFontSize = table.Column<double>(nullable: false),
                    PrintDocketCover = table.Column<sbyte>(nullable: true),
                    LabelFormatId = table.Column<int>(nullable: true),
                    InvoiceExpireDate = table.Column<DateTime>(type: "date", nullable: true),
                    IsPrintQrInvoice = table.Column<sbyte>(nullable: true),
                    DisplayLineName = table.Column<string>(type: "varchar(20) CHARACTER SET utf8mb4", nullable: true),
                    PrinterBrandID = table.Column<int>(nullable: true),
                    IsPrintSupportOrder = table.Column<sbyte>(nullable: true),
                    PrintReceiptTypeLabel = table.Column<sbyte>(nullable: true),
                    ExNoRPOYType = table.Column<sbyte>(nullable: true),
                    ExNQRPOYy = table.Column<sbyte>(nullable: true),
                    ExNoCodeRPOYy = table.Column<sbyte>(nullable: true)
                },
                constraints: table =>
                {
                    // LabelFormatId is nullable and carries no foreign key, so a printer sort row
                    // need not point at any label format.
                    table.PrimaryKey("PK_mapper__label_printer_sort", x => x.Id);
                });

            // Id is supplied by the inserting code. mapper__language_selecter and
            // mapper__language_welcome_message both reference this table, so it has to exist
            // before those two are created below.
            migrationBuilder.CreateTable(
                name: "mapper__language_administrator",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    LanguageName = table.Column<string>(unicode: false, maxLength: 50, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__language_administrator", x => x.Id);
                });

            // The key is a Guid Rowguid with no database generation, so the inserting code
            // supplies it. mapper__printer_menu_item_group_destination references this key, so
            // this table is created first. PrinterDestinationID is required but has no foreign
            // key.
            migrationBuilder.CreateTable(
                name: "mapper__printer_menu_item_group",
                columns: table => new
                {
                    Rowguid = table.Column<Guid>(nullable: false),
                    MenuItemGroupID = table.Column<int>(nullable: true),
                    PrinterDestinationID = table.Column<int>(nullable: false),
                    Remarks = table.Column<string>(unicode: false, maxLength: 50, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__printer_menu_item_group", x => x.Rowguid);
                });

            // The table holds a BillNo per MachineNo, Month and Year. No unique index covers those
            // columns, so the schema allows several rows for the same machine and month, and
            // MachineNo may be NULL.
            migrationBuilder.CreateTable(
                name: "mapper__transaction_bill",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    MachineNo = table.Column<string>(maxLength: 50, nullable: true),
                    Month = table.Column<int>(nullable: false),
                    Year = table.Column<int>(nullable: false),
                    BillNo = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__transaction_bill", x => x.Id);
                });

            // This table is created after mapper__language_administrator because of the foreign
            // key on Language_ID below. Id is supplied by the inserting code.
            migrationBuilder.CreateTable(
                name: "mapper__language_selecter",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    LabelName = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    ButtonName = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    Language_ID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__language_selecter", x => x.Id);
                    // Language_ID is non-null, so each row needs a matching
                    // mapper__language_administrator.Id. With Restrict, deleting a language that
                    // still has selecter rows is refused until those rows are removed. The
                    // constraint name ends in ~ in place of the rest of its text, and later
                    // migrations must refer to it by this exact string.
                    table.ForeignKey(
                        name: "FK_mapper__language_selecter_mapper__language_administrator_L~",
                        column: x => x.Language_ID,
                        principalTable: "mapper__language_administrator",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Message has no maxLength, so it maps to a text type rather than a sized varchar. Id
            // is supplied by the inserting code.
            migrationBuilder.CreateTable(
                name: "mapper__language_welcome_message",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Message = table.Column<string>(nullable: true),
                    Language_ID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__language_welcome_message", x => x.Id);
                    // The same rule applies as for the selecter table: a welcome message needs an
                    // existing language, and a language that still has messages can't be deleted.
                    table.ForeignKey(
                        name: "FK_mapper__language_welcome_message_mapper__language_administr~",
                        column: x => x.Language_ID,
                        principalTable: "mapper__language_administrator",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // MinCharacters and MaxCharacters are strings of up to 50, not numbers, so using them
            // as lengths means parsing them first. MemberTypeId, SettingType and GivenName are
            // required. The display and behaviour switches are nullable signed bytes.
            migrationBuilder.CreateTable(
                name: "mapper__member_register_setting",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    MemberTypeId = table.Column<int>(nullable: false),
                    SettingType = table.Column<int>(nullable: false),
                    GivenName = table.Column<string>(maxLength: 50, nullable: false),
                    MinCharacters = table.Column<string>(maxLength: 50, nullable: true),
                    MaxCharacters = table.Column<string>(maxLength: 50, nullable: true),
                    IsNotNull = table.Column<sbyte>(nullable: true),
                    ScreenDisplay = table.Column<sbyte>(nullable: true),
                    PosDisplay = table.Column<sbyte>(nullable: true),
                    WebDisplay = table.Column<sbyte>(nullable: true),
                    IsAllowNewDuplicate = table.Column<sbyte>(nullable: true),
                    MemorizeData = table.Column<sbyte>(nullable: true),
                    Readonly = table.Column<sbyte>(nullable: true),
                    IsInclude7Colors = table.Column<sbyte>(nullable: true),
                    IsIncludeImportantDates = table.Column<sbyte>(nullable: true),
                    CountryID = table.Column<int>(nullable: true),
                    IsPasswordDoubleConfirm = table.Column<sbyte>(nullable: true),
                    IsPasswordShow = table.Column<sbyte>(nullable: true),
                    IsPopUp = table.Column<sbyte>(nullable: true),
                    IsFramesInformation = table.Column<sbyte>(nullable: true),
                    PointOfExpiry = table.Column<int>(nullable: true),
                    FocusMSRReadMember = table.Column<sbyte>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__member_register_setting", x => x.Id);
                });

            // Menu ids are supplied by the inserting code. mapper__sub_menu and
            // mapper__report_item both point at this table, and IsActiveRecord is required here.
            migrationBuilder.CreateTable(
                name: "mapper__menu",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    MenuLevel = table.Column<int>(nullable: false),
                    GivenName = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    Description = table.Column<string>(unicode: false, maxLength: 255, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu", x => x.Id);
                });

            // CompanyId is a required string of up to 32, unlike the int CompanyID columns in the
            // log and gift voucher tables. This table is the principal for
            // mapper__menu_category.PrinterID and is created just before it.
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

            // This table is created right after mapper__company__printer so that its foreign key
            // has a target. MenuCategoryName is required, while the code column is optional.
            migrationBuilder.CreateTable(
                name: "mapper__menu_category",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    MenuCategoryCode = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    MenuCategoryName = table.Column<string>(unicode: false, maxLength: 255, nullable: false),
                    PrinterID = table.Column<int>(nullable: true),
                    Remarks = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_catetory__printer", x => x.Id);
                    // PrinterID is nullable: NULL leaves the category without a printer link,
                    // while any other value must match a mapper__company__printer.Id. Restrict
                    // blocks deleting a company printer that a category still uses. The constraint
                    // and index names for this table and for mapper__menu_category_item are
                    // spelled catetory, unlike the table names, so later migrations must use that
                    // spelling.
                    table.ForeignKey(
                        name: "FK_mapper__menu_catetory__printer_mapper__company__printer_Prin~",
                        column: x => x.PrinterID,
                        principalTable: "mapper__company__printer",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Id is supplied by the inserting code. LabelFormatId links to label_format, not to
            // mapper__label_format.
            migrationBuilder.CreateTable(
                name: "mapper__label_format_option",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    LanguageId = table.Column<int>(nullable: true),
                    OptionLabel = table.Column<string>(maxLength: 50, nullable: true),
                    LabelFormatId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_format_option__language", x => x.Id);
                    // LabelFormatId is non-null, so every option row needs an existing
                    // label_format row. Restrict stops a label_format row from being deleted while
                    // options still point at it.
                    table.ForeignKey(
                        name: "FK_mapper__label_format_option__language_label_format_LabelFor~",
                        column: x => x.LabelFormatId,
                        principalTable: "label_format",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // The link to label_format is the same as in the option table, but here Id is
            // auto-increment.
            migrationBuilder.CreateTable(
                name: "mapper__label_item_modifier",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LanguageId = table.Column<int>(nullable: true),
                    LabelItemModifier = table.Column<string>(maxLength: 50, nullable: true),
                    LabelFormatId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_item_modifier", x => x.Id);
                    // A modifier row can't be added for a label_format Id that doesn't exist, and
                    // a referenced label_format row can't be deleted.
                    table.ForeignKey(
                        name: "FK_mapper__label_item_modifier_label_format_LabelFormatId",
                        column: x => x.LabelFormatId,
                        principalTable: "label_format",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // This is the third table tied to label_format. Id is auto-increment, and LanguageId
            // is nullable and unchecked.
            migrationBuilder.CreateTable(
                name: "mapper__label_modifier_detail",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LanguageId = table.Column<int>(nullable: true),
                    LabelModifierDetail = table.Column<string>(maxLength: 50, nullable: true),
                    LabelFormatId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_modifier_detail__language", x => x.Id);
                    // The same Restrict rule holds: label_format rows used here can't be deleted
                    // until these detail rows are removed.
                    table.ForeignKey(
                        name: "FK_mapper__label_modifier_detail__language_label_format_LabelFo~",
                        column: x => x.LabelFormatId,
                        principalTable: "label_format",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each row points at one mapper__printer_menu_item_group by Guid. Both columns are
            // Guids with no generation, so the inserting code supplies both.
            migrationBuilder.CreateTable(
                name: "mapper__printer_menu_item_group_destination",
                columns: table => new
                {
                    Rowguid = table.Column<Guid>(nullable: false),
                    PrinterMenuItemGroupRowguid = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__printer_menu_item_group_destination", x => x.Rowguid);
                    // Restrict means a printer menu item group can't be deleted while destination
                    // rows still point at it. For the same reason, Down drops this table before
                    // the group table.
                    table.ForeignKey(
                        name: "FK_mapper__printer_menu_item_group_destination_mapper__printer~",
                        column: x => x.PrinterMenuItemGroupRowguid,
                        principalTable: "mapper__printer_menu_item_group",
                        principalColumn: "Rowguid",
                        onDelete: ReferentialAction.Restrict);
                });

            // label_item has no foreign key to or from any table, which is why Down can drop it
            // early even though Up creates it late.
            migrationBuilder.CreateTable(
                name: "label_item",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LabelItemName = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_label_item", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "mapper__label_option_groups",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GroupName = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    PrinterSortId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_option_groups", x => x.Id);
                    // PrinterSortId is nullable, so a group may have no printer sort, but a
                    // non-null value must match mapper__label_printer_sort.Id, and a sort still in
                    // use can't be deleted.
                    table.ForeignKey(
                        name: "FK_mapper__label_option_group_mapper__label_printer_sort_Print~",
                        column: x => x.PrinterSortId,
                        principalTable: "mapper__label_printer_sort",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // LabelName, LabelOption and LabelValue are each capped at 50. The row is tied to a
            // printer sort in the same way as the option groups.
            migrationBuilder.CreateTable(
                name: "mapper__label_option_with_name",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LabelName = table.Column<string>(maxLength: 50, nullable: true),
                    LabelOption = table.Column<string>(maxLength: 50, nullable: true),
                    LabelValue = table.Column<string>(maxLength: 50, nullable: true),
                    PrinterSortId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_option_with_name", x => x.Id);
                    // A NULL PrinterSortId is allowed. Any other value must match an existing
                    // printer sort, which then can't be deleted.
                    table.ForeignKey(
                        name: "FK_mapper__label_option_with_name_mapper__label_printer_sort_Pr~",
                        column: x => x.PrinterSortId,
                        principalTable: "mapper__label_printer_sort",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // This is a join table between label printer settings and printer sorts. Both IDs are
            // required, so each row needs an existing row on both sides. Nothing makes the pair
            // unique, so the same setting and sort can be mapped twice.
            migrationBuilder.CreateTable(
                name: "mapper__label_printer_map",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LabelSettingID = table.Column<int>(nullable: false),
                    PrinterSortID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_printer_map", x => x.Id);
                    // A label printer setting that is still mapped can't be deleted. This is why
                    // Down drops this table before mapper__label_printer_setting.
                    table.ForeignKey(
                        name: "FK_mapper__label_printer_map_mapper__label_printer_setting_Lab~",
                        column: x => x.LabelSettingID,
                        principalTable: "mapper__label_printer_setting",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Likewise, a printer sort that is still mapped here can't be deleted.
                    table.ForeignKey(
                        name: "FK_mapper__label_printer_map_mapper__label_printer_sort_Printe~",
                        column: x => x.PrinterSortID,
                        principalTable: "mapper__label_printer_sort",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Sub menu ids are supplied by the inserting code. MainMenuID is required, so a sub
            // menu can only be inserted after its menu exists.
            migrationBuilder.CreateTable(
                name: "mapper__sub_menu",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    MainMenuID = table.Column<int>(nullable: false),
                    GivenName = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    Description = table.Column<string>(unicode: false, maxLength: 255, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__sub_menu", x => x.Id);
                    // Deleting a mapper__menu row that still has sub menus is refused until those
                    // sub menus are removed.
                    table.ForeignKey(
                        name: "FK_mapper__sub_menu_mapper__menu_MainMenuID",
                        column: x => x.MainMenuID,
                        principalTable: "mapper__menu",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // mapper__menu_category_item.PrinterDestinationID must match an Id here, so a
            // destination row has to be inserted before any category item that uses it. The only
            // column is generated, so such an insert supplies no values.
            migrationBuilder.CreateTable(
                name: "mapper__printer_destination",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__printer_destination", x => x.Id);
                });

            // This table is created after both mapper__menu_category and
            // mapper__printer_destination because it holds a required foreign key to each.
            migrationBuilder.CreateTable(
                name: "mapper__menu_category_item",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    PrinterDestinationID = table.Column<int>(nullable: false),
                    MenuCategoryID = table.Column<int>(nullable: false),
                    Remarks = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    IsActiveRecord = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_catetory__item", x => x.Id);
                    // MenuCategoryID must match an existing category, and a category that still
                    // has items can't be deleted.
                    table.ForeignKey(
                        name: "FK_mapper__menu_catetory__item_mapper__menu_category_MenuCateg~",
                        column: x => x.MenuCategoryID,
                        principalTable: "mapper__menu_category",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // PrinterDestinationID must match an existing mapper__printer_destination row,
                    // and a destination in use can't be deleted.
                    table.ForeignKey(
                        name: "FK_mapper__menu_catetory__item_mapper__printer_destination_Pri~",
                        column: x => x.PrinterDestinationID,
                        principalTable: "mapper__printer_destination",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // MenuId and SubMenuId are both nullable, so a report entry may hang off a menu, a sub
            // menu, both or neither. The database checks only the non-null ones, and it does not
            // check that a given SubMenuId belongs to the given MenuId.
            migrationBuilder.CreateTable(
                name: "mapper__report_item",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    ReportName = table.Column<string>(unicode: false, maxLength: 50, nullable: true),
                    MenuId = table.Column<int>(nullable: true),
                    SubMenuId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__report_item", x => x.Id);
                    // A menu referenced by a report item can't be deleted.
                    table.ForeignKey(
                        name: "FK_mapper__report_item_mapper__menu_MenuId",
                        column: x => x.MenuId,
                        principalTable: "mapper__menu",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // A sub menu referenced by a report item can't be deleted either. This is why
                    // Down drops this table before mapper__sub_menu.
                    table.ForeignKey(
                        name: "FK_mapper__report_item_mapper__sub_menu_SubMenuId",
                        column: x => x.SubMenuId,
                        principalTable: "mapper__sub_menu",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // The indexes are added only after every table exists, so each CreateIndex finds its
            // table. This one is a non-unique index on bill_status.Id, which is also the primary
            // key column.
            migrationBuilder.CreateIndex(
                name: "IX_bill_status_Id",
                table: "bill_status",
                column: "Id");

            // This is the only unique index in the migration. Inserting a group, or updating one,
            // so that its name equals another group's name fails.
            migrationBuilder.CreateIndex(
                name: "IX_mapper__group_printer_destination_GroupPrinterDestinationNa~",
                table: "mapper__group_printer_destination",
                column: "GroupPrinterDestinationName",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_mapper__group_printer_destination_Id",
                table: "mapper__group_printer_destination",
                column: "Id");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__hotkey_configuration_ID",
                table: "mapper__hotkey_configuration",
                column: "ID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__label_format_Id",
                table: "mapper__label_format",
                column: "Id");

            // DateTimeFormatId and ItemFormatId are indexed for lookups but carry no foreign key,
            // so the index does not restrict their values.
            migrationBuilder.CreateIndex(
                name: "IX_mapper__label_format_DateTimeFormatId",
                table: "mapper__label_format",
                column: "DateTimeFormatId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__label_format_ItemFormatId",
                table: "mapper__label_format",
                column: "ItemFormatId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__label_item_Id",
                table: "mapper__label_item",
                column: "Id");

            // LabelFormatId and LanguageId on mapper__label_item, and the same pair on
            // mapper__label_modifier just below, are indexed without foreign keys.
            migrationBuilder.CreateIndex(
                name: "IX_mapper__label_item_LabelFormatId",
                table: "mapper__label_item",
                column: "LabelFormatId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__label_item_LanguageId",
                table: "mapper__label_item",
                column: "LanguageId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__label_modifier_Id",
                table: "mapper__label_modifier",
                column: "Id");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__label_modifier_LabelFormatId",
                table: "mapper__label_modifier",
                column: "LabelFormatId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__label_modifier_LanguageId",
                table: "mapper__label_modifier",
                column: "LanguageId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__label_printer_setting_Id",
                table: "mapper__label_printer_setting",
                column: "Id");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__language_selecter_Id",
                table: "mapper__language_selecter",
                column: "Id");

            // This indexes the foreign-key column that the database checks when a
            // mapper__language_administrator row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_mapper__language_selecter_Language_ID",
                table: "mapper__language_selecter",
                column: "Language_ID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__language_welcome_message_Id",
                table: "mapper__language_welcome_message",
                column: "Id");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__language_welcome_message_Language_ID",
                table: "mapper__language_welcome_message",
                column: "Language_ID");

            // These index names use catetory, while the table is mapper__menu_category_item, so a
            // DropIndex in a later migration must use the names as written.
            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_catetory__item_Id",
                table: "mapper__menu_category_item",
                column: "Id");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_catetory__item_MenuCategoryID",
                table: "mapper__menu_category_item",
                column: "MenuCategoryID");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_catetory__item_PrinterDestinationID",
                table: "mapper__menu_category_item",
                column: "PrinterDestinationID");

            // These index the two nullable foreign-key columns of mapper__report_item. Non-unique
            // indexes accept any number of NULL entries.
            migrationBuilder.CreateIndex(
                name: "IX_mapper__report_item_MenuId",
                table: "mapper__report_item",
                column: "MenuId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__report_item_SubMenuId",
                table: "mapper__report_item",
                column: "SubMenuId");
        }

        /// <summary>
        /// Drops all fifty tables Up creates, each dependent before the table its foreign key
        /// points at. For example, mapper__label_printer_map goes before both
        /// mapper__label_printer_setting and mapper__label_printer_sort, and mapper__sub_menu
        /// before mapper__menu. The indexes go with their tables, so none are dropped separately.
        /// Moving a principal above one of its dependents would make that drop fail on the foreign
        /// key.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No foreign key touches solmeren_api_log, bill_status or excepion_log on either side,
            // so their place in the order does not matter.
            migrationBuilder.DropTable(
                name: "solmeren_api_log");

            migrationBuilder.DropTable(
                name: "bill_status");

            migrationBuilder.DropTable(
                name: "excepion_log");

            // label_item has no foreign keys, so it can be dropped before label_format even though
            // Up created it later.
            migrationBuilder.DropTable(
                name: "label_item");

            migrationBuilder.DropTable(
                name: "log_file_day");

            migrationBuilder.DropTable(
                name: "log_file_day_temp");

            migrationBuilder.DropTable(
                name: "mapper__customer_address_type");

            migrationBuilder.DropTable(
                name: "mapper__customer_bill_info_type");

            migrationBuilder.DropTable(
                name: "mapper__customer_info_type");

            migrationBuilder.DropTable(
                name: "mapper__discount");

            migrationBuilder.DropTable(
                name: "mapper__discount_condition");

            migrationBuilder.DropTable(
                name: "mapper__discount_free");

            migrationBuilder.DropTable(
                name: "mapper__discount_item");

            migrationBuilder.DropTable(
                name: "mapper__discount_level");

            migrationBuilder.DropTable(
                name: "mapper__discount_store");

            migrationBuilder.DropTable(
                name: "mapper__discount_type");

            migrationBuilder.DropTable(
                name: "mapper__display_line");

            migrationBuilder.DropTable(
                name: "mapper__dynamic_menu_level");

            migrationBuilder.DropTable(
                name: "mapper__gift_voucher");

            migrationBuilder.DropTable(
                name: "mapper__gift_voucher_item");

            migrationBuilder.DropTable(
                name: "mapper__group_printer_destination");

            migrationBuilder.DropTable(
                name: "mapper__group_printer_destination_detail");

            migrationBuilder.DropTable(
                name: "mapper__hotkey_configuration");

            // No foreign key references mapper__label_format, so it can go here while label_format
            // waits until its own dependents are gone.
            migrationBuilder.DropTable(
                name: "mapper__label_format");

            // This is the first of the three label_format dependents. All three must be gone
            // before label_format is dropped further down.
            migrationBuilder.DropTable(
                name: "mapper__label_format_option");

            migrationBuilder.DropTable(
                name: "mapper__label_item");

            migrationBuilder.DropTable(
                name: "mapper__label_item_modifier");

            migrationBuilder.DropTable(
                name: "mapper__label_language");

            migrationBuilder.DropTable(
                name: "mapper__label_modifier");

            migrationBuilder.DropTable(
                name: "mapper__label_modifier_detail");

            // The three tables pointing at mapper__label_printer_sort are dropped here, ahead of
            // the sort table itself: the option groups, the option with name and the printer map.
            migrationBuilder.DropTable(
                name: "mapper__label_option_groups");

            migrationBuilder.DropTable(
                name: "mapper__label_option_with_name");

            // This table references both mapper__label_printer_setting, dropped just below, and
            // mapper__label_printer_sort, dropped later, so it has to go first.
            migrationBuilder.DropTable(
                name: "mapper__label_printer_map");

            // This table can be dropped now that the printer map, its only dependent, is gone.
            migrationBuilder.DropTable(
                name: "mapper__label_printer_setting");

            migrationBuilder.DropTable(
                name: "mapper__language_selecter");

            migrationBuilder.DropTable(
                name: "mapper__language_welcome_message");

            // mapper__language_selecter and mapper__language_welcome_message, dropped above, point
            // at this one.
            migrationBuilder.DropTable(
                name: "mapper__language_administrator");

            migrationBuilder.DropTable(
                name: "mapper__member_register_setting");

            // This table must be dropped before both mapper__menu_category and
            // mapper__printer_destination, which it references.
            migrationBuilder.DropTable(
                name: "mapper__menu_category_item");

            // This table must be dropped before mapper__printer_menu_item_group, which it
            // references.
            migrationBuilder.DropTable(
                name: "mapper__printer_menu_item_group_destination");

            // This table must be dropped before both mapper__sub_menu and mapper__menu, which it
            // references.
            migrationBuilder.DropTable(
                name: "mapper__report_item");

            migrationBuilder.DropTable(
                name: "mapper__transaction_bill");

            // By this point, all three label_format dependents have been dropped.
            migrationBuilder.DropTable(
                name: "label_format");

            // The option groups, option with name and printer map tables, which reference this
            // one, were dropped above.
            migrationBuilder.DropTable(
                name: "mapper__label_printer_sort");

            // This table is dropped after mapper__menu_category_item, which references it, and
            // before mapper__company__printer, which it references.
            migrationBuilder.DropTable(
                name: "mapper__menu_category");

            // mapper__menu_category, dropped above, points at this one.
            migrationBuilder.DropTable(
                name: "mapper__company__printer");

            // mapper__menu_category_item, dropped above, points at this one.
            migrationBuilder.DropTable(
                name: "mapper__printer_destination");

            // Its only dependent, mapper__printer_menu_item_group_destination, was dropped above.
            migrationBuilder.DropTable(
                name: "mapper__printer_menu_item_group");

            // mapper__sub_menu is both a principal and a dependent, so it comes after
            // mapper__report_item and before mapper__menu.
            migrationBuilder.DropTable(
                name: "mapper__sub_menu");

            // mapper__menu comes last because mapper__sub_menu and mapper__report_item both
            // referenced it.
            migrationBuilder.DropTable(
                name: "mapper__menu");
        }
    }
}
