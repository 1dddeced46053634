/*
 * Adds a nullable LastUpdate column to the sync_data table on the way forward and drops it on the
 * way back. It also holds a full description of the entity model as it stands once that column
 * exists. Up and Down are the only methods that change the database. BuildTargetModel changes
 * nothing; it only fills a ModelBuilder with every entity's columns, keys, indexes, table names,
 * seed rows and relationships. EF Core's migrator calls Up when the history table shows this
 * migration id has not been applied, and Down when migrating to an earlier id. Entities are named
 * by full type-name strings rather than by CLR types, so the description does not follow later
 * edits to the entity classes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;
using System;

namespace ValdeTia.Migrations
{
    /// <summary>
    /// Binds this migration to SolmerenDbContext. The migrations tool only picks it up for that
    /// context. The Migration attribute id orders it among the others by its timestamp prefix, so
    /// the id must not be changed once the migration is applied anywhere, or the history table will
    /// no longer match.
    /// </summary>
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190615200309_AddLastUpdate2SyncData")]
    public class AddLastUpdate2SyncData : Migration
    {
        /// <summary>
        /// Up runs once per database, when the migrator finds this migration id missing from the
        /// history table. Nothing here fills the new column for existing rows, so whatever they
        /// hold afterwards comes from the provider's handling of the rowVersion column. The column
        /// definition has to stay in step with the SyncData block in BuildTargetModel. If the two
        /// disagree, the next migration computed from the model will emit an alter for
        /// sync_data.LastUpdate.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // rowVersion: true marks the column as a row-version column for the provider to
            // create, matching the SyncData property that BuildTargetModel declares as a
            // concurrency token generated on add or update. Nullable true means the column can be
            // added to a table that already has rows, without supplying a default value for them.
            migrationBuilder.AddColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true);
        }

        /// <summary>
        /// Down runs only when migrating to a point before this migration's id. It must leave
        /// sync_data as the previous model expects it, which is without LastUpdate.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every LastUpdate value stored in it. Running Up again
            // re-creates the column but does not bring those values back.
            migrationBuilder.DropColumn(
                name: "LastUpdate",
                table: "sync_data");
        }

        /// <summary>
        /// Entities come first, each with its properties, key, indexes, table name and any seed
        /// rows. A second run of Entity blocks follows that only declares relationships, so each
        /// HasOne names an entity whose key has already been described. EF Core uses this model,
        /// not the live classes, whenever it needs the schema as of this migration.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The annotations record the EF Core tool version and a 64-character cap on
            // identifiers, which is MySQL's limit for table, column and index names. EF Core
            // shortens any longer name it builds itself, such as an index or foreign-key name, to
            // fit within that cap.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // The int ID marked ValueGeneratedOnAdd is an auto-increment key. A new Attendance is
            // saved with ID left at 0 and gets the database-assigned number back after
            // SaveChanges. StaffID and StaffTypeID are plain ints with no relationship declared in
            // the second run of Entity blocks. The database therefore does not check them against
            // the staff or staff_type tables.
            modelBuilder.Entity("ValdeTia.Models.Attendance", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // BranchID and ShiftID are required, so saving a row with either one null
                    // fails. Each is also capped at 32 characters, and a longer value is rejected
                    // or truncated depending on the server's SQL mode.
                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // Date is non-nullable, while Start, End, TempStart and TempEnd are nullable.
                    // A row can therefore be stored with a Date and none of those times set.
                    b.Property<DateTime>("Date");

                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsCompleted");

                    b.Property<bool>("IsLate");

                    b.Property<bool>("IsLeaveEarly");

                    b.Property<bool>("IsOTRequest");

                    b.Property<bool>("IsOverTime");

                    // LateMins, Mins and OverMins are doubles, so fractional values such as 1.5
                    // are kept as given. The model puts no lower or upper bound on them.
                    b.Property<double>("LateMins");

                    b.Property<double>("Mins");

                    // OtRequestStatus is stored as an int with no range declared, so the column
                    // accepts any int value, negatives included. Any meaning given to particular
                    // numbers lies in the code that reads and writes them.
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

                    // The lower-case snake-case names given to ToTable are the names used in SQL.
                    // They are independent of the CLR type names that appear in Entity.
                    b.ToTable("attendance");
                });

            // Branch has a string key of up to 32 characters. In the relationship blocks it is the
            // principal for BranchOpenDay through OpenDays and for MapperBranch_AdImage through
            // AdImages. It is also the principal for the BranchID foreign keys on Customer,
            // Invoice and Order.
            modelBuilder.Entity("ValdeTia.Models.Branch", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    // AutoCloseOutTime is a non-nullable DateTime, so every branch row carries a
                    // value for it. An unset property is saved as DateTime.MinValue.
                    b.Property<DateTime>("AutoCloseOutTime");

                    b.Property<string>("City")
                        .HasMaxLength(45);

                    // CompanyID is required here, but the model declares no relationship from
                    // Branch to Company. The database therefore does not check that the referenced
                    // company exists.
                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("Country")
                        .HasMaxLength(45);

                    b.Property<string>("Email")
                        .HasMaxLength(45);

                    b.Property<string>("Fax")
                        .HasMaxLength(45);

                    // ImageID is a nullable int with no relationship declared for Branch, unlike
                    // MenuItem.ImageID. Deleting an image therefore leaves a branch that names it
                    // unchanged.
                    b.Property<int?>("ImageID");

                    // IsDeleted is a plain bool column. No query filter is declared in this model,
                    // so rows with IsDeleted set still come back from unfiltered queries.
                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsParent");

                    // Name and Phone are required on Branch, while the address fields are
                    // optional. A branch cannot be saved without a name and a phone, even if it
                    // has no address.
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

            // BranchOpenDay has its own auto-increment Id and no unique index on BranchId plus
            // Day. Two rows with the same branch and the same Day number are therefore both
            // accepted.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    // Day is an int with no range declared. The code that writes it decides which
                    // numbers are valid, and the database accepts any int.
                    b.Property<int>("Day");

                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsEnabled");

                    b.Property<DateTime?>("Start");

                    b.HasKey("Id");

                    // EF Core adds a non-unique index on a foreign-key column by convention. This
                    // one backs the Branch.OpenDays relationship, which cascades deletes from the
                    // branch.
                    b.HasIndex("BranchId");

                    b.ToTable("branch_open_day");
                });

            // CardInvoice keeps money in decimal columns, so an amount like 10.10 is stored
            // exactly instead of as a binary fraction. The model declares no link between
            // ChangeAmt, PaidAmt, SubtotalAmt and TotalAmt, so any arithmetic agreement between
            // them is up to the code that writes them.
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

                    // CardOrderID is required, yet the relationship blocks declare no CardOrder
                    // relationship for CardInvoice. The database does not verify that the card
                    // order exists.
                    b.Property<string>("CardOrderID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("ChangeAmt");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // InvoiceTime is a non-nullable DateTime, and no DateTimeKind is fixed here.
                    // Values read back carry whatever kind the provider assigns, with no time zone
                    // stored alongside them.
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

            // CardInvoiceDetails rows hang off CardInvoice through CardInvoiceID. The relationship
            // blocks tie that key to CardInvoice.DetailsList with cascade delete, so deleting a
            // card invoice removes its detail rows.
            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<decimal>("Amt");

                    b.Property<string>("CardInvoiceID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // CardNum has no length cap here, whereas CardOrderDetails.CardNum stops at
                    // 100 characters. A card number that fits on an invoice detail may therefore
                    // not fit on an order detail.
                    b.Property<string>("CardNum");

                    b.Property<int>("CardType");

                    // CertificateID is a nullable int with no relationship declared, so a detail
                    // row may leave it unset. When it is set, the database does not check it
                    // against any table.
                    b.Property<int?>("CertificateID");

                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.Property<int>("TranType");

                    b.HasKey("ID");

                    b.HasIndex("CardInvoiceID");

                    b.ToTable("card_invoice_details");
                });

            // CardOrder is the principal for CardOrderDetails through DetailsList. It has no
            // relationship to CardInvoice in this model, so deleting a card order leaves any card
            // invoice that names it in place.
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

            // CardOrderDetails belongs to CardOrder through the required CardOrderID, which
            // cascades on delete. Qty is an int and Amt and TotalAmt are decimals, with no rule
            // tying them together.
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

            // CloseOutReportSetting stores one bool per report section plus int size and spacing
            // values, keyed by an auto-increment ID. The bool columns are non-nullable, so a row
            // saved without touching a flag stores false, the CLR default.
            modelBuilder.Entity("ValdeTia.Models.CloseOutReportSetting", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Advanced");

                    b.Property<bool>("BarPaymentBreakdown");

                    b.Property<bool>("CashPayment");

                    b.Property<bool>("CashPaymentBreakdown");

                    // The Size and Space columns such as CashierInfoSize and HeaderSpace are ints
                    // with no range declared. Zero and negative values are accepted by the
                    // database.
                    b.Property<int>("CashierInfoSize");

                    b.Property<int>("CashierStationSize");

                    b.Property<bool>("CelebrationCakes");

                    b.Property<bool>("CelebrationCakesBreakdown");

                    b.Property<bool>("CertificatePayment");

                    b.Property<bool>("CloseOutSummary");

                    b.Property<bool>("CombinedOrders");

                    // A settings row is tied to a company only through the required CompanyID.
                    // There is no unique index, so one company can have several settings rows, and
                    // nothing here chooses between them.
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

                    // HeaderText has no length cap, unlike most text columns in this model, so its
                    // size is bounded only by the provider's default text type.
                    b.Property<string>("HeaderText");

                    b.Property<bool>("OnlinePaymentBreakdown");

                    b.Property<bool>("OrderSummary");

                    b.Property<bool>("OtherDetails");

                    b.Property<bool>("PaymentSummary");

                    b.Property<bool>("PayoutBreakdown");

                    b.Property<bool>("PickUpPaymentBreakdown");

                    b.Property<bool>("SalesBreakdown");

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

                    b.Property<bool>("VoidOrderBreakdown");

                    b.HasKey("ID");

                    b.ToTable("close_out_report_setting");
                });

            // Company has a string key capped at 32 characters. Only CompanyName is required, and
            // the contact and address fields are optional, each with its own cap.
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

                    // FName and LName are optional and capped at 45 characters, so a company can
                    // be saved with no contact name at all.
                    b.Property<string>("FName")
                        .HasMaxLength(45);

                    b.Property<string>("Fax")
                        .HasMaxLength(45);

                    b.Property<string>("Headquarter")
                        .HasMaxLength(200);

                    // ImageID is a nullable int with no relationship declared for Company.
                    // Removing an image row does not clear it.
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

            // Component joins a Composition to an InventoryItem. Both foreign keys cascade in the
            // relationship blocks, so deleting either side deletes the component. That delete then
            // removes the component's ComponentCostUnit rows through CostUnits.
            modelBuilder.Entity("ValdeTia.Models.Component", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("CompositionID");

                    b.Property<int>("InventoryItemID");

                    b.HasKey("Id");

                    // The two indexes back the cascading foreign keys on CompositionID and
                    // InventoryItemID. Neither is unique, so the same inventory item can appear
                    // twice in one composition.
                    b.HasIndex("CompositionID");

                    b.HasIndex("InventoryItemID");

                    b.ToTable("component");
                });

            // ComponentCostUnit has no generated key and is identified by ComponentId and
            // VariantId together. Rows (5, 2) and (5, 3) can coexist, but a second (5, 2) is a
            // duplicate-key error. Both values must be supplied by the caller.
            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    b.Property<int>("ComponentId");

                    // VariantId has no relationship declared, so the database does not check it
                    // against the variant table. Deleting a variant leaves its cost rows behind.
                    b.Property<int>("VariantId");

                    // CostUnit is a double, so a unit cost like 0.1 is held as the nearest binary
                    // fraction rather than exactly, unlike the decimal money columns elsewhere.
                    b.Property<double>("CostUnit");

                    b.HasKey("ComponentId", "VariantId");

                    b.ToTable("component_cost_unit");
                });

            // Composition is the principal for Component through ComponentList and for
            // CompositionName through NameList, and both cascade. CompositionGroupID,
            // MenuCategoryID and MenuItemID are plain ints with no relationship declared.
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

            // CompositionName allows one name per language per composition. The key starts with
            // LanguageID, so on its own it cannot serve lookups by CompositionID. That is the
            // reason for the separate index on CompositionID below.
            modelBuilder.Entity("ValdeTia.Models.CompositionName", b =>
                {
                    b.Property<int>("LanguageID");

                    b.Property<int>("CompositionID");

                    // Name is required and capped at 45 characters. A composition can still exist
                    // with no name rows, since nothing requires one per language.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("LanguageID", "CompositionID");

                    b.HasIndex("CompositionID");

                    b.ToTable("composition_name");
                });

            // CostPrice keeps stock levels as doubles. The nullable ones, ActualStockQty,
            // LowStockQty, MaxStockQty and TargetStockQty, can record "not set" separately from 0.
            // CurrentSaleQty, CurrentStockQty and LastReportedDamaged are required and are saved
            // as 0 when left unset.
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

                    // SaleUnitCost and StockUnitCost are decimals, so costs are exact to the
                    // stored scale, while the quantities above are doubles.
                    b.Property<decimal>("SaleUnitCost");

                    b.Property<decimal>("StockUnitCost");

                    b.Property<double?>("TargetStockQty");

                    b.HasKey("ID");

                    // The index backs the cascade from InventoryItem.CostPriceList. It is not
                    // unique, so one inventory item can have many cost rows, for example one per
                    // BranchID.
                    b.HasIndex("InventoryItemID");

                    b.ToTable("cost_price");
                });

            // CreditCardTransaction has a string key of up to 36 characters. Most of its text
            // fields are required, so a save fails if AuthCode, CardNum, CardType, ECRRefNum,
            // ExpDate, NameOnCard, PosName, RefNum, Status, TerminalIP or TerminalPort is null.
            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("AuthCode")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("CardNum")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("CardType")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("ConnectionType");

                    b.Property<string>("ECRRefNum")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("ExpDate")
                        .IsRequired()
                        .HasMaxLength(45);

                    // InvoiceId is optional and has no relationship declared, so it is not checked
                    // against invoice. PaymentId is the column that actually ties a transaction to
                    // a payment row.
                    b.Property<string>("InvoiceId")
                        .HasMaxLength(36);

                    // InvoiceNumber is capped at 10 characters. Invoice.InvoiceNum has the same
                    // cap, so a number that fits one column fits the other.
                    b.Property<string>("InvoiceNumber")
                        .HasMaxLength(10);

                    b.Property<int>("InvoiceType");

                    b.Property<bool>("IsBatchClosed");

                    b.Property<string>("NameOnCard")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    // PaymentId is nullable. A transaction can be stored without a payment, and
                    // once it is set, deleting that MapperInvoice_PaymentType row deletes the
                    // transaction through the cascade declared later.
                    b.Property<string>("PaymentId")
                        .HasMaxLength(36);

                    b.Property<string>("PosName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("RefNum")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<decimal>("SaleAmount");

                    // Signature has no length cap, so its size is bounded only by the provider's
                    // default text type.
                    b.Property<string>("Signature");

                    b.Property<int>("StaffId");

                    b.Property<string>("Status")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<decimal>("TaxAmount");

                    b.Property<string>("TerminalIP")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("TerminalPort")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<decimal>("TipAmount");

                    b.Property<decimal>("TotalAmount");

                    b.Property<DateTime>("TransactionTime");

                    b.HasKey("Id");

                    b.HasIndex("PaymentId");

                    b.ToTable("credit_card_transaction");
                });

            // CreditCardType has only an auto-increment Id and a required Name with no length cap.
            // MapperInvoice_PaymentType.CreditCardTypeId is not linked to it in this model.
            modelBuilder.Entity("ValdeTia.Models.CreditCardType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("Id");

                    b.ToTable("credit_card_type");
                });

            // Customer has a string key of up to 36 characters. It is tied to Branch by the
            // required BranchID, which cascades on delete, and to Membership by the optional
            // MembershipID. Orders refer to customers with Restrict, so a customer with orders
            // cannot be deleted directly.
            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<DateTime?>("Birthday");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    // CompanyID is optional on Customer, unlike most tables here, so a customer
                    // row can exist with no company.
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

                    // LastActive and Birthday are nullable, while CreateDate is required. A
                    // customer is always saved with a creation time, even if it is
                    // DateTime.MinValue.
                    b.Property<DateTime?>("LastActive");

                    b.Property<int?>("MembershipID");

                    b.Property<string>("Notes");

                    // Points and Spending are single-precision floats, which keep about seven
                    // significant digits. A value of 1234567.89 is therefore held as 1234568.
                    b.Property<float>("Points");

                    b.Property<float>("Spending");

                    // Visits is an int saved as 0 when unset. Nothing in the model increments it;
                    // the counting happens in the code that writes customers.
                    b.Property<int>("Visits");

                    b.HasKey("ID");

                    // These two indexes back the Branch and Membership relationships declared
                    // later. Neither is unique, so many customers can share a branch or a
                    // membership.
                    b.HasIndex("BranchID");

                    b.HasIndex("MembershipID");

                    b.ToTable("customer");
                });

            // CustomerAddress has an auto-increment ID and an optional CustomerID, which cascades
            // from Customer.Addresses. Deleting a customer removes their addresses.
            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("City")
                        .HasMaxLength(100);

                    b.Property<string>("CustomerID")
                        .HasMaxLength(36);

                    // Latitude and Longitude are required doubles, so an address saved without
                    // coordinates stores 0 and 0 rather than null.
                    b.Property<double>("Latitude");

                    b.Property<double>("Longitude");

                    // PostalCode is capped at 10 characters, while State, Street and City have
                    // their own caps.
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

            // CustomerPhone rows cascade from Customer.PhoneNumbers through the optional
            // CustomerID. Phone holds up to 20 characters and Extention up to 10.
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

            // DailySeq keeps a running SeqNumber with the LastUpdate time it was last written. The
            // optional OrderType is stored as a plain int with no relationship declared.
            modelBuilder.Entity("ValdeTia.Models.DailySeq", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastUpdate");

                    b.Property<int?>("OrderType");

                    b.Property<int>("SeqNumber");

                    b.HasKey("Id");

                    b.ToTable("daily_seq");

                    // HasData inserts one row with Id 1 and SeqNumber 0 through the migrations,
                    // with a fixed LastUpdate whose DateTimeKind is Unspecified, so no time zone
                    // is attached. Because the seed uses an explicit key, any other insert with Id
                    // 1 collides with it. If these values change in a later model, the next
                    // migration emits an update for the row.
                    b.HasData(
                        new { Id = 1, LastUpdate = new DateTime(2019, 5, 17, 6, 0, 0, 0, DateTimeKind.Unspecified), SeqNumber = 0 }
                    );
                });

            // Image has an auto-increment ID and a required CompanyID. MenuItem refers to it with
            // SetNull, while MapperBranch_AdImage cascades from it.
            modelBuilder.Entity("ValdeTia.Models.Image", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    // ImageName is capped at 45 characters, but OriImageName and ImageUrl allow
                    // 200. A name that fits the longer columns may not fit ImageName.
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

            // InventoryItem is the principal for CostPrice through CostPriceList and for Component
            // through InventoryItem, both cascading. Deleting an item therefore deletes its cost
            // rows and any components that use it.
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

                    // InventoryGroupID, MenuItemID and VendorID are nullable ints with no
                    // relationships declared, so none of them is checked against another table.
                    b.Property<int?>("InventoryGroupID");

                    b.Property<bool>("IsDeleted");

                    b.Property<string>("ItemCode")
                        .HasMaxLength(100);

                    b.Property<int?>("MenuItemID");

                    b.Property<int>("OrderIndex");

                    // SaleToStockUnitRatio is a required double with no range declared. A ratio
                    // such as 0.5 or 12 is stored as given, and so are 0 or a negative value.
                    b.Property<double>("SaleToStockUnitRatio");

                    b.Property<string>("SaleUnitType")
                        .HasMaxLength(45);

                    b.Property<string>("StockUnitType")
                        .HasMaxLength(45);

                    b.Property<int?>("VendorID");

                    b.HasKey("ID");

                    b.ToTable("inventory_item");
                });

            // Invoice has a string key of up to 36 characters and Restrict relationships to
            // Branch, Staff through CreatedBy, and OrderType. A branch, staff member or order type
            // that any invoice names cannot be deleted until those invoices are removed or
            // repointed.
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

                    // CouponAmt and CouponRate are both stored alongside the IsAmtCoupon flag. The
                    // model keeps both values, whichever kind of coupon applies.
                    b.Property<decimal>("CouponAmt");

                    b.Property<int?>("CouponID");

                    b.Property<decimal>("CouponRate");

                    b.Property<int>("CreatedBy");

                    b.Property<string>("CustomerID")
                        .HasMaxLength(36);

                    b.Property<decimal>("DeliveryFee");

                    b.Property<decimal>("DepositAmt");

                    // InvoiceNum is optional and capped at 10 characters. There is no unique
                    // index, so two invoices can carry the same number.
                    b.Property<string>("InvoiceNum")
                        .HasMaxLength(10);

                    b.Property<DateTime>("InvoiceTime");

                    b.Property<bool>("IsAmtCoupon");

                    b.Property<bool>("IsCakeOrder");

                    b.Property<bool>("IsLastCheck");

                    b.Property<int>("OrderBy");

                    b.Property<decimal>("OrderDiscountAmt");

                    // OrderID is required but has no relationship declared. The database does not
                    // check that the order exists, and deleting an order leaves its invoices in
                    // place.
                    b.Property<string>("OrderID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int>("OrderSeqNum");

                    b.Property<int>("OrderTypeID");

                    b.Property<decimal>("PaidAmt");

                    b.Property<string>("PickupLocation");

                    // PrintedCount is an int saved as 0 when unset, and the model puts no limit on
                    // how high it goes.
                    b.Property<int>("PrintedCount");

                    b.Property<decimal>("ServiceChargeAmt");

                    b.Property<int>("Status");

                    b.Property<decimal>("SubTotalAmt");

                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<decimal>("TipsAmt");

                    b.Property<DateTime?>("ToGoTime");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalCost");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.Property<decimal>("TotalTaxAmt");

                    // VoidReasonId and VoidedBy are nullable ints. Unlike Order, Invoice declares
                    // no relationship to VoidReason, so these values are not checked.
                    b.Property<int?>("VoidReasonId");

                    b.Property<int?>("VoidedBy");

                    b.HasKey("ID");

                    // These three indexes back the Restrict relationships to Branch, Staff and
                    // OrderType, which makes lookups and the delete checks on those columns
                    // cheaper.
                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("OrderTypeID");

                    b.ToTable("invoice");
                });

            // InvoiceDetails rows hang off Invoice through the optional InvoiceID, which cascades.
            // They refer to MenuItem through MenuItemID with Restrict, so a menu item used on any
            // invoice line cannot be deleted.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("Comment");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    // DesignFee is stored together with the IsUsingDesignFee flag. The flag does
                    // not clear or zero the fee column.
                    b.Property<decimal>("DesignFee");

                    b.Property<string>("InvoiceID")
                        .HasMaxLength(36);

                    b.Property<bool>("IsUsingDesignFee");

                    b.Property<decimal>("ItemCost");

                    // MenuCategoryId is a required int, while MenuGroupId and SalesCategoryId are
                    // nullable. None of the three has a relationship declared.
                    b.Property<int>("MenuCategoryId");

                    b.Property<int?>("MenuGroupId");

                    b.Property<int>("MenuItemID");

                    // OrderDetailsId is optional and has no relationship declared, so an invoice
                    // line keeps its value even after the order line it names is deleted.
                    b.Property<string>("OrderDetailsId")
                        .HasMaxLength(36);

                    b.Property<decimal>("Price");

                    b.Property<int>("Qty");

                    b.Property<int?>("SalesCategoryId");

                    b.Property<decimal>("SubTotalAmt");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.Property<decimal>("TotalTaxAmt");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.HasIndex("MenuItemID");

                    b.ToTable("invoice_details");
                });

            // InvoiceDetailsDiscount has its own string key, so one invoice line can carry several
            // discounts. Amt is a decimal and Rate a double, and the two are stored side by side
            // without being derived from each other.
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

            // InvoiceDetailsPromotion cascades from both InvoiceDetails and Promotion. Deleting a
            // promotion removes these rows, whereas the Restrict on OrderDetailsPromotion blocks
            // the same delete.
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

            // The key is InvoiceDetailsID plus TaxID, so an invoice line holds at most one row per
            // tax. A second row for the same pair is a duplicate-key error. As a key column,
            // InvoiceDetailsID cannot be null even though it is declared as a plain string.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("TaxID");

                    b.Property<decimal>("Amt");

                    b.Property<string>("Name");

                    // TaxRate is a double copied onto the line together with Name and Amt, so
                    // later edits to the tax row do not change what is stored here.
                    b.Property<double>("TaxRate");

                    b.HasKey("InvoiceDetailsID", "TaxID");

                    b.ToTable("invoice_details_tax_item");
                });

            // InvoiceDetailsVariant records which variants apply to an invoice line, one row per
            // line and variant. The index on VariantID serves the Restrict relationship to
            // Variant, which the composite key cannot serve because VariantID is its second
            // column.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("InvoiceDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("invoice_details_variant");
                });

            // InvoiceDiscount has its own string key and cascades from Invoice.DiscountList. An
            // invoice can therefore hold several whole-invoice discounts.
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

            // InvoiceModifierDetails cascades from InvoiceDetails.ModifierList and refers to
            // ModifierItem with Restrict. A modifier used on an invoice line cannot be deleted,
            // and its group cannot be either, because of the cascade from ModifierGroup.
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

            // Unlike InvoiceDetailsTaxItem, InvoiceTaxItem uses a separate string key. Two rows
            // with the same InvoiceID and TaxID are therefore both accepted.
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

            // KitchenReceipt has a string key of up to 36 characters and no CompanyID column,
            // unlike SalesReceipt and LabelFormat. It is the principal for
            // MapperKitchenReceipt_Language through Languages.
            modelBuilder.Entity("ValdeTia.Models.KitchenReceipt", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    // The Size and Space columns are ints with no range declared, and the bool
                    // flags are saved as false when left unset.
                    b.Property<int>("CashierInfoSize");

                    b.Property<bool>("CutOneByOne");

                    b.Property<bool>("DividedLine");

                    b.Property<int>("FooterSpace");

                    b.Property<int>("HeaderSpace");

                    b.Property<int>("ModificationSize");

                    b.Property<int>("OrderItemSize");

                    b.Property<int>("OrderNumberSize");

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

            // LabelFormat has an auto-increment Id and a required CompanyId. It is the principal
            // for two language mappers, ItemLanguages and ModifierLanguages, and both cascade.
            modelBuilder.Entity("ValdeTia.Models.LabelFormat", b =>
                {
                    b.Property<int>("Id")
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

                    b.Property<bool>("ShowPrice");

                    b.HasKey("Id");

                    b.ToTable("label_format");
                });

            // MapperBranch_AdImage is a pure join table keyed by BranchId plus ImageId, so a
            // branch can list an image only once. Deleting either the branch or the image removes
            // the link.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    b.Property<string>("BranchId")
                        .HasMaxLength(36);

                    b.Property<int>("ImageId");

                    b.HasKey("BranchId", "ImageId");

                    // The ImageId index serves the Image relationship, since ImageId is the second
                    // key column and the key's own index cannot serve it.
                    b.HasIndex("ImageId");

                    b.ToTable("mapper__branch__ad_image");
                });

            // The key has three parts, so one PosDisplaySetting can list the same display format
            // once for each order type. For example, (1, 2, 3) and (1, 2, 4) can coexist.
            // OrderTypeId has no relationship declared.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("PosDisplaySettingId");

                    b.Property<int>("OrderDetailDisplayFormatId");

                    b.Property<int>("OrderTypeId");

                    b.HasKey("PosDisplaySettingId", "OrderDetailDisplayFormatId", "OrderTypeId");

                    b.HasIndex("OrderDetailDisplayFormatId");

                    b.ToTable("mapper__branch__order_detail_display_format");
                });

            // The key is CompanyID, PaymentTypeID and CardInvoiceID together, so a card invoice
            // holds one Amt per payment type. Paying the same invoice twice by the same type gives
            // a duplicate key unless the amounts are combined into one row. PaymentTypeID has no
            // relationship declared here.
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

            // MapperCompany_OrderType holds one IsEnabled flag per company and order type. It
            // cascades from OrderType, so deleting a seeded order type removes these rows.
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

            // MapperCompany_PaymentType works the same way for payment types, with one row per
            // company and type, and it cascades from PaymentType.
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

            // MapperCompany_Printer has its own auto-increment Id. That Id, not PrinterId, is the
            // target of the Printer relationships on the menu-category and menu-item printer
            // mappers. PrinterId itself has no relationship declared.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_Printer", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("IsEnabled");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("PrinterId");

                    b.HasKey("Id");

                    b.ToTable("mapper__company__printer");
                });

            // MapperInvoice_PaymentType has a string key, so an invoice can hold several payments,
            // including more than one of the same type. It cascades from Invoice and from
            // PaymentType. It is also the principal for CreditCardTransaction through
            // CreditCardTransactions.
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

                    // IsDeposit and IsVoided are plain flags. A voided payment row stays in the
                    // table, and any exclusion from totals happens in the code that reads it.
                    b.Property<bool>("IsDeposit");

                    b.Property<bool>("IsVoided");

                    b.Property<decimal>("OrderAmt");

                    b.Property<decimal>("PaidAmt");

                    b.Property<int>("PaymentTypeID");

                    b.Property<int?>("VoucherGroupID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.HasIndex("PaymentTypeID");

                    b.ToTable("mapper__invoice__payment_type");
                });

            // One row per kitchen receipt and language, with OrderIndex giving the position. The
            // model does not require OrderIndex values to be unique or consecutive.
            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b =>
                {
                    b.Property<string>("KitchenReceiptId")
                        .HasMaxLength(36);

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("KitchenReceiptId", "LanguageId");

                    b.ToTable("mapper__kitchen_receipt__language");
                });

            // One row per label format and language for item text. OrderIndex is an ordinary int,
            // so two languages can share a position.
            modelBuilder.Entity("ValdeTia.Models.MapperLabelItem_Language", b =>
                {
                    b.Property<int>("LabelFormatId");

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("LabelFormatId", "LanguageId");

                    b.ToTable("mapper__label_item__language");
                });

            // The modifier-text counterpart of MapperLabelItem_Language, keyed and cascaded the
            // same way from LabelFormat.
            modelBuilder.Entity("ValdeTia.Models.MapperLabelModifier_Language", b =>
                {
                    b.Property<int>("LabelFormatId");

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("LabelFormatId", "LanguageId");

                    b.ToTable("mapper__label_modifier__language");
                });

            // One row per menu category and modifier group, ordered by OrderIndex.
            // ParentMenuCategoryId and ParentModifierGroupId are nullable ints with no
            // relationships declared, so the database does not check them.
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

            // Only the Printer relationship is declared for this mapper, and it points at
            // MapperCompany_Printer. MenuCategoryID is not checked, so deleting a category leaves
            // these rows in place.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Printer", b =>
                {
                    b.Property<int>("MenuCategoryID");

                    b.Property<int>("PrinterID");

                    b.Property<int?>("ParentMenuCategoryId");

                    b.Property<int?>("ParentPrinterId");

                    b.HasKey("MenuCategoryID", "PrinterID");

                    b.HasIndex("PrinterID");

                    b.ToTable("mapper__menu_catetory__printer");
                });

            // Only the Tax relationship is declared here. Deleting a tax removes these rows, but
            // deleting a menu category does not.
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

            // Unlike the modifier-group mapper, OrderIndex is nullable here, so a variant group
            // can be attached without a position.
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

            // MenuItem exposes these rows as ModifierGroups. Deleting either the menu item or the
            // modifier group removes the link.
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

            // MenuItem exposes these rows as Printers. Deleting the menu item or the
            // MapperCompany_Printer row removes the link.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Printer", b =>
                {
                    b.Property<int>("MenuItemID");

                    b.Property<int>("PrinterID");

                    b.Property<int?>("ParentMenuItemId");

                    b.Property<int?>("ParentPrinterId");

                    b.HasKey("MenuItemID", "PrinterID");

                    b.HasIndex("PrinterID");

                    b.ToTable("mapper__menu_item__printer");
                });

            // MenuItem exposes these rows as Taxes, and both sides cascade. The key prevents
            // attaching the same tax to one item twice.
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

            // MenuItem exposes these rows as VariantGroups, with a nullable OrderIndex like the
            // category version.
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

            // The key is MenuID plus MenuCategoryID, so a category appears at most once in a menu.
            // The separate MenuCategoryID index serves the relationship to MenuCategory.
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

            // This is the menu-to-item counterpart. Menu exposes it as MenuItems, and both sides
            // cascade.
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

            // PosOtherSetting exposes these rows as Languages. LanguageId has no relationship
            // declared, so it is not checked against any language table.
            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    b.Property<int>("PosOtherSettingId");

                    b.Property<int>("LanguageId");

                    b.HasKey("PosOtherSettingId", "LanguageId");

                    b.ToTable("mapper__pos__language");
                });

            // Promotion exposes these rows as MenuCategories, and deleting either the category or
            // the promotion removes the link.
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

            // The key here starts with PromotionID, the reverse of the category mapper. The extra
            // index is therefore on MenuItemID.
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

            // One row per sales receipt and language, cascading from SalesReceipt.Languages.
            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b =>
                {
                    b.Property<int>("SalesReceiptID");

                    b.Property<int>("LanguageID");

                    b.Property<int>("OrderIndex");

                    b.HasKey("SalesReceiptID", "LanguageID");

                    b.ToTable("mapper__sales_receipt__language");
                });

            // Only StaffType is related. StaffId has no relationship declared, so deleting a staff
            // member leaves these rows, while deleting a staff type removes them.
            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    b.Property<int>("StaffId");

                    b.Property<int>("StaffTypeId");

                    b.HasKey("StaffId", "StaffTypeId");

                    b.HasIndex("StaffTypeId");

                    b.ToTable("mapper__staff__staff_type");
                });

            // Tax exposes these rows as ExcludedOrderTypes, one row per tax and order type.
            // Deleting either the tax or the order type removes the row.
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

            // Membership has an auto-increment ID with a required CompanyID and Name. Customers
            // point at it through the optional MembershipID.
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

            // The Menu entity is stored in the table menu_group, not menu, so SQL written by hand
            // must use that name. Menu is the principal for its category and item mappers and for
            // MenuName.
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

                    // Icon and Unicode are required strings capped at 32 characters, so a menu
                    // cannot be saved without both.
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

                    // ParentId is a nullable int with no relationship declared. IsParent is stored
                    // separately, and nothing in the model keeps the two consistent.
                    b.Property<int?>("ParentId");

                    b.Property<string>("Unicode")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.HasKey("ID");

                    b.ToTable("menu_group");
                });

            // MenuCategory is the principal for MenuCategoryName, for MenuItem through MenuItems,
            // and for the category mappers. All of these cascade, so deleting a category reaches
            // into many tables.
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

                    // MenuItemSorting is an int with no range declared. Which sort each number
                    // selects is decided by the code that reads it.
                    b.Property<int>("MenuItemSorting");

                    b.Property<bool>("OnlineVisible");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    // SalesCategoryID is a nullable int with no relationship declared, so deleting
                    // a sales category does not touch categories that name it.
                    b.Property<int?>("SalesCategoryID");

                    b.Property<string>("Unicode")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.HasKey("ID");

                    b.ToTable("menu_category");
                });

            // MenuCategoryName has its own auto-increment ID, with no unique index on category
            // plus language. Two names in the same language for one category are both accepted.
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

            // MenuItem is the principal for its names, prices, mapper rows and promotions, all of
            // which cascade. It is held by order and invoice lines with Restrict. Its ImageID is
            // set to null when the image is deleted.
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

                    // DefaultPrice is a nullable decimal, so "no default price" is distinct from a
                    // price of 0. Per-order-type prices live in MenuItemPrice.
                    b.Property<decimal?>("DefaultPrice");

                    b.Property<string>("Description");

                    b.Property<int?>("ImageID");

                    // InventoryType is required and capped at 10 characters, so saving a menu item
                    // with it null fails.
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

                    // MenuCategoryID is nullable. A menu item can exist outside any category, and
                    // the cascade from MenuCategory applies only when it is set.
                    b.Property<int?>("MenuCategoryID");

                    b.Property<string>("Notes");

                    b.Property<bool>("OnlineVisible");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    b.Property<string>("SKU")
                        .HasMaxLength(100);

                    b.Property<int?>("SalesCategoryID");

                    b.HasKey("ID");

                    b.HasIndex("ImageID");

                    b.HasIndex("MenuCategoryID");

                    b.ToTable("menu_item");
                });

            // MenuItemName mirrors MenuCategoryName. It has its own key, cascades from
            // MenuItem.NameList, and has no unique index per language.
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

            // The key is MenuItemID, OrderTypeID and the string VariantIds together. Two prices
            // for item 7 and order type 2 can coexist when their VariantIds differ, but a third
            // with all three equal is a duplicate key. As part of the key, VariantIds cannot be
            // null.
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

                    // ParentVariantIds has no length cap, while VariantIds stops at 45 characters.
                    b.Property<string>("ParentVariantIds");

                    b.Property<decimal>("Price");

                    b.HasKey("MenuItemID", "OrderTypeID", "VariantIds");

                    b.ToTable("menu_item_price");
                });

            // MenuName belongs to Menu through MenuID and cascades from Menu.NameList. It has no
            // ParentId column, unlike the category and item names.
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

            // ModifierDetails is the order-side counterpart of InvoiceModifierDetails. It cascades
            // from OrderDetails.ModifierList and refers to ModifierItem with Restrict.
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

            // ModifierGroup is the principal for ModifierItem and ModifierGroupName, and both
            // cascade. Deleting a group deletes its items unless one of them is held by an order
            // or invoice line through Restrict.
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

                    // MinSelections and MaxSelections are plain ints. The model does not require
                    // MinSelections to be at most MaxSelections, so a row with 3 and 1 is
                    // accepted.
                    b.Property<int>("MaxSelections");

                    b.Property<int>("MinSelections");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    // Type is required and capped at 10 characters, and any value within that
                    // length is accepted.
                    b.Property<string>("Type")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.Property<string>("Unicode")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.HasKey("ID");

                    b.ToTable("modifier_group");
                });

            // ModifierGroupName has its own key and cascades from ModifierGroup.NameList, with no
            // unique index per language.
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

            // ModifierItem belongs to ModifierGroup through the required ModifierGroupID. Price is
            // a decimal that can be 0 or negative, since no range is declared.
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

            // ModifierItemName cascades from ModifierItem.NameList. LocalName is required and
            // capped at 45 characters.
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

            // BranchID and CompanyID are capped at 32 characters here, but at 36 on
            // Customer and Branch-related tables elsewhere. A 36-character id will not fit in
            // these columns.
            modelBuilder.Entity("ValdeTia.Models.Order", b =>
                {
                    // Order has a string key of up to 36 characters. It is the principal for
                    // OrderDetails, OrderDiscount and OrderTaxItem, and all three cascade, so
                    // deleting an order removes its lines together with their discounts, taxes,
                    // variants, promotions and modifiers.
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("ChangeAmt");

                    // CheckInTime is a required DateTime, while ToGoTime is nullable, so only
                    // orders that set it carry a to-go time.
                    b.Property<DateTime>("CheckInTime");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int?>("CompletedBy");

                    b.Property<decimal>("CouponAmt");

                    b.Property<int?>("CouponID");

                    b.Property<decimal>("CouponRate");

                    b.Property<int>("CreatedBy");

                    b.Property<string>("CustomerID")
                        .HasMaxLength(36);

                    b.Property<decimal>("DeliveryFee");

                    b.Property<decimal>("DepositAmt");

                    b.Property<bool>("IsAmtCoupon");

                    b.Property<bool>("IsCakeOrder");

                    b.Property<string>("Note");

                    b.Property<int>("NumOfGuest");

                    b.Property<decimal>("OrderDiscountAmt");

                    b.Property<int>("OrderStatus");

                    b.Property<int>("OrderTypeID");

                    b.Property<decimal>("PaidAmt");

                    b.Property<string>("PickupLocation")
                        .HasMaxLength(32);

                    b.Property<int>("PrintedCount");

                    // SeqNum is a required int with no unique index, so two orders can share a
                    // sequence number.
                    b.Property<int>("SeqNum");

                    b.Property<decimal>("ServiceChargeAmt");

                    // ServiceChargePercentage and TipsPercentage are nullable doubles stored next
                    // to the decimal amounts ServiceChargeAmt and TipsAmt. The model does not
                    // derive either amount from its percentage.
                    b.Property<double?>("ServiceChargePercentage");

                    b.Property<int?>("SplittedBy");

                    b.Property<decimal>("SubtotalAmt");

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

                    b.HasKey("ID");

                    // These five indexes back the Restrict relationships declared later for
                    // Branch, Staff, Customer, OrderType and VoidReason.
                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("CustomerID");

                    b.HasIndex("OrderTypeID");

                    b.HasIndex("VoidReasonId");

                    // EF Core quotes table names in the SQL it emits, so the reserved word order
                    // works as a table name. Hand-written SQL has to quote it as well.
                    b.ToTable("order");
                });

            // OrderDetailDisplayFormat is a fixed lookup with a required Name capped at 45
            // characters. MapperBranch_OrderDetailDisplayFormat cascades from it.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("order_detail_display_format");

                    // Five rows with explicit Ids 1 to 5 are seeded through migrations. An insert
                    // that reuses one of those Ids collides, and changing a seeded Name in the
                    // model makes the next migration emit an update.
                    b.HasData(
                        new { Id = 1, Name = "Invoice #" },
                        new { Id = 2, Name = "Name" },
                        new { Id = 3, Name = "Price" },
                        new { Id = 4, Name = "Phone" },
                        new { Id = 5, Name = "Address" }
                    );
                });

            // OrderDetails cascades from Order through the optional OrderID and holds MenuItem
            // with Restrict. IsDeleted keeps a removed line in the table, and DeletedReason
            // records why.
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

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsOpenItem");

                    b.Property<bool>("IsPrinted");

                    b.Property<bool>("IsUsingDesignFee");

                    b.Property<decimal>("ItemCost");

                    b.Property<int?>("MenuCategoryId");

                    b.Property<int?>("MenuGroupId");

                    b.Property<int>("MenuItemID");

                    b.Property<int?>("ModifiedBy");

                    b.Property<string>("OrderID")
                        .HasMaxLength(36);

                    b.Property<decimal>("Price");

                    // PriceOverride is a nullable decimal stored beside Price. Null means no
                    // override, and the model does not replace Price with it.
                    b.Property<decimal?>("PriceOverride");

                    b.Property<DateTime?>("PrintedTime");

                    b.Property<int>("Qty");

                    b.Property<int?>("SalesCategoryId");

                    // Seat is a nullable int with no range declared, so lines without a seat leave
                    // it null.
                    b.Property<int?>("Seat");

                    b.Property<decimal>("SubtotalAmt");

                    b.Property<decimal>("TaxAmt");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.HasKey("ID");

                    b.HasIndex("MenuItemID");

                    b.HasIndex("OrderID");

                    b.ToTable("order_details");
                });

            // OrderDetailsDiscount stores Amt, Rate and the IsAmtDiscount flag together, so the
            // row records both values whichever kind applies. It cascades from
            // OrderDetails.DiscountList.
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

            // OrderDetailsID is required here, unlike on InvoiceDetailsPromotion, and PromotionID
            // is held with Restrict. A promotion used by any order line cannot be deleted.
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

            // The key is OrderDetailsID plus TaxID, so an order line holds at most one row per
            // tax. The row cascades from OrderDetails.TaxList.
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

            // One row per order line and variant. The VariantID index serves the Restrict
            // relationship to Variant.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("OrderDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("order_details_variant");
                });

            // OrderDiscount has its own string key and cascades from Order.DiscountList, so an
            // order can hold several order-level discounts.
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

            // Unlike InvoiceTaxItem, OrderTaxItem is keyed by OrderID plus TaxID. A second row for
            // the same order and tax is a duplicate-key error.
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

            // OrderType is a lookup held by Order and Invoice with Restrict, and by the company
            // and tax mappers with cascade.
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

                    // Five order types are seeded with explicit IDs 1 to 5. Code that compares
                    // against these IDs depends on the seed keeping them, and a new row inserted
                    // with one of these IDs collides.
                    b.HasData(
                        new { ID = 1, Color = "#8EC894", Name = "Delivery" },
                        new { ID = 2, Color = "#64ACAE", Name = "ToGo" },
                        new { ID = 3, Color = "#72B5A5", Name = "Walk In" },
                        new { ID = 4, Color = "#80BF9D", Name = "Bar" },
                        new { ID = 5, Color = "#9CD28C", Name = "Stay" }
                    );
                });

            // PaymentType is a lookup with a required Name. Payout, MapperInvoice_PaymentType and
            // MapperCompany_PaymentType all cascade from it.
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

                    // Five payment types are seeded with IDs 1 to 5. Deleting one cascades through
                    // MapperInvoice_PaymentType into CreditCardTransaction rows and also deletes
                    // payouts of that type.
                    b.HasData(
                        new { ID = 1, Color = "#9CD28C", Name = "Cash" },
                        new { ID = 2, Color = "#57A3B7", Name = "Voucher" },
                        new { ID = 3, Color = "#8EC894", Name = "Credit Card" },
                        new { ID = 4, Color = "#72B5A5", Name = "Certificate" },
                        new { ID = 5, Color = "#8DC5A7", Name = "Gift Card" }
                    );
                });

            // Payout refers to PaymentType and to Staff through PayoutBy, both with cascade.
            // Deleting a staff member therefore deletes their payouts. PayoutCategoryID has no
            // relationship declared.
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

                    // PayoutTo and Description have no length cap, while Terminal is required and
                    // capped at 45 characters.
                    b.Property<string>("PayoutTo");

                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("PaymentTypeID");

                    b.HasIndex("PayoutBy");

                    b.ToTable("payout");
                });

            // PayoutCategory has required BranchId, CompanyId and Name. ParentId and IsParent are
            // stored independently, with no relationship between categories.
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

            // PosDisplaySetting is the principal for MapperBranch_OrderDetailDisplayFormat through
            // OrderDetailDisplayFormats. Deleting a setting removes its format links.
            modelBuilder.Entity("ValdeTia.Models.PosDisplaySetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int>("DisplayFontSize");

                    b.Property<bool>("GroupSameProduct");

                    b.Property<int>("OrderNumbers");

                    b.Property<bool>("PayByGiftCard");

                    b.Property<bool>("PayByOthers");

                    b.Property<bool>("PayByVoucher");

                    b.Property<int>("SlideshowSpeed");

                    b.HasKey("Id");

                    b.ToTable("pos_display_setting");
                });

            // PosOtherSetting is the principal for MapperPos_Language. AutoLogout is a nullable
            // int, so null is distinct from 0.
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

            // Promotion is the principal for PromotionDay, PromotionName and its menu mappers, all
            // cascading. Order-line promotions hold it with Restrict.
            modelBuilder.Entity("ValdeTia.Models.Promotion", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Description");

                    b.Property<bool>("Enabled");

                    // StartDate and EndDate are nullable and stored next to IsPeriod. The model
                    // does not require StartDate to come before EndDate.
                    b.Property<DateTime?>("EndDate");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPeriod");

                    // PValue is a nullable decimal whose use depends on Type, an int with no range
                    // declared.
                    b.Property<decimal?>("PValue");

                    b.Property<DateTime?>("StartDate");

                    b.Property<int>("Type");

                    b.HasKey("ID");

                    b.ToTable("promotion");
                });

            // PromotionDay cascades from Promotion.DayList. Day is an int, and StartTime and
            // EndTime are nullable, with no unique index on promotion plus day.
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

            // PromotionName cascades from Promotion.NameList. Name is required and capped at 45
            // characters.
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

            // SalesCategory has required BranchID, CompanyID and Name. Menu categories, items and
            // detail lines name it through ints that have no relationship declared.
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

            // SalesReceipt holds a required CompanyID plus many int sizes and bool flags. It is
            // the principal for MapperSalesReceipt_Language, which cascades.
            modelBuilder.Entity("ValdeTia.Models.SalesReceipt", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("CashierInfoSize");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<bool>("DividedLine");

                    b.Property<int>("FooterSpace");

                    // FooterText and HeaderText have no length cap, so their size is bounded only
                    // by the provider's default text type.
                    b.Property<string>("FooterText");

                    b.Property<int>("FooterTextSize");

                    b.Property<int>("HeaderSpace");

                    b.Property<string>("HeaderText");

                    b.Property<int>("ModificationSize");

                    b.Property<int>("OrderItemSize");

                    b.Property<int>("OrderNumberSize");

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

            // The Shift entity is stored in employee_calendar_event, so hand-written SQL must use
            // that table name. StaffID and ShiftTypeID are required ints with no relationship
            // declared.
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

                    // Start and End are both required DateTimes. The model does not require End to
                    // be later than Start.
                    b.Property<DateTime>("End");

                    b.Property<int>("ShiftTypeID");

                    b.Property<int>("StaffID");

                    // StaffTypeID is nullable, which is what allows the SetNull relationship
                    // declared later: deleting a staff type clears this column instead of deleting
                    // the shift.
                    b.Property<int?>("StaffTypeID");

                    b.Property<DateTime>("Start");

                    b.Property<string>("Title")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("StaffTypeID");

                    b.ToTable("employee_calendar_event");
                });

            // ShiftSlot has an auto-increment Id and required BranchId and CompanyId. Start and
            // End are required, while Name is optional.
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

            // Staff is held with Restrict by Order and Invoice, and with cascade by Payout and
            // StaffPermissions. Deleting a staff member is therefore blocked while any order or
            // invoice names them.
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

                    b.Property<bool>("IsUsingFingerprint");

                    b.Property<string>("LastName")
                        .HasMaxLength(45);

                    // LastUpdate on Staff is an ordinary nullable DateTime. Unlike
                    // SyncData.LastUpdate, it is not a concurrency token and is not generated by
                    // the database.
                    b.Property<DateTime?>("LastUpdate");

                    b.Property<string>("NickName")
                        .HasMaxLength(45);

                    b.Property<string>("Note");

                    b.Property<bool>("OnlineStatus");

                    b.Property<double>("OtRate");

                    b.Property<string>("Phone")
                        .HasMaxLength(45);

                    // PosPin is required and capped at 32 characters, so a staff row cannot be
                    // saved without one.
                    b.Property<string>("PosPin")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("PostalCode")
                        .HasMaxLength(45);

                    b.Property<string>("ReferBy")
                        .HasMaxLength(100);

                    b.Property<string>("SSN")
                        .HasMaxLength(32);

                    // Salary is a decimal and SalaryType a string with no length cap. OtRate is a
                    // double, so a rate like 1.5 is stored as given.
                    b.Property<decimal>("Salary");

                    b.Property<string>("SalaryType");

                    b.Property<string>("State")
                        .HasMaxLength(45);

                    b.Property<string>("Street")
                        .HasMaxLength(200);

                    b.HasKey("ID");

                    b.ToTable("staff");
                });

            // StaffPermissions holds the same permission flags as StaffType, stored per staff
            // member. It cascades from both Staff.PermissionsList and StaffType.
            modelBuilder.Entity("ValdeTia.Models.StaffPermissions", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AccessSummary");

                    b.Property<bool>("CertificateSell");

                    b.Property<bool>("CloseOut");

                    b.Property<bool>("CloseOutHistory");

                    b.Property<string>("ColorCode")
                        .HasMaxLength(45);

                    b.Property<bool>("CustomerInfo");

                    b.Property<string>("Description");

                    b.Property<bool>("DiscountAll");

                    b.Property<bool>("DiscountEmployee");

                    // EmployeeDiscount is a double with no range declared, so values above 100 or
                    // below 0 are accepted.
                    b.Property<double>("EmployeeDiscount");

                    b.Property<bool>("GiftCardSell");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<bool>("OpenDrawer");

                    b.Property<bool>("Payout");

                    b.Property<bool>("PriceOverride");

                    b.Property<bool>("ReopenOrders");

                    b.Property<int>("StaffID");

                    b.Property<int>("StaffTypeID");

                    b.Property<bool>("TakeOrder");

                    b.Property<bool>("TerminalSetting");

                    b.Property<bool>("TipAdjust");

                    b.Property<bool>("TipAdjustBatchClose");

                    b.Property<bool>("TipAdjustRefund");

                    b.Property<bool>("ViewAllTransactions");

                    b.Property<bool>("ViewTransactions");

                    b.Property<bool>("VoidOrders");

                    b.Property<bool>("VoidTransactions");

                    b.HasKey("ID");

                    b.HasIndex("StaffID");

                    b.HasIndex("StaffTypeID");

                    b.ToTable("staff_permissions");
                });

            // StaffType carries the default permission flags plus TimeInterval and IsDeleted.
            // Deleting it cascades to StaffPermissions and MapperStaff_StaffType and clears
            // Shift.StaffTypeID.
            modelBuilder.Entity("ValdeTia.Models.StaffType", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AccessSummary");

                    b.Property<bool>("CertificateSell");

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

                    b.Property<bool>("GiftCardSell");

                    b.Property<bool>("IsDeleted");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<bool>("OpenDrawer");

                    b.Property<bool>("Payout");

                    b.Property<bool>("PriceOverride");

                    b.Property<bool>("ReopenOrders");

                    b.Property<bool>("TakeOrder");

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

            // SyncData queues changes with an Action name and a binary Data payload, plus an
            // IsUploaded flag. LastUpdate, added by Up, is its concurrency token.
            modelBuilder.Entity("ValdeTia.Models.SyncData", b =>
                {
                    // Id is a string key with no length cap declared.
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Action")
                        .IsRequired()
                        .HasMaxLength(100);

                    // Data is required and mapped to MEDIUMBLOB, a MySQL type holding up to
                    // 16,777,215 bytes. A larger payload is rejected by the server.
                    b.Property<byte[]>("Data")
                        .IsRequired()
                        .HasColumnType("MEDIUMBLOB");

                    b.Property<bool>("IsUploaded");

                    // As a concurrency token, LastUpdate is added to the WHERE clause of every
                    // UPDATE and DELETE EF sends for this entity. Suppose two contexts load a row
                    // with the same value, and the first saves, so the database sets a new value.
                    // The second save then matches no rows and throws
                    // DbUpdateConcurrencyException. ValueGeneratedOnAddOrUpdate makes EF leave the
                    // value out of writes and read it back afterwards.
                    b.Property<DateTime?>("LastUpdate")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate();

                    b.HasKey("Id");
                    b.ToTable("sync_data");
                });

            // Tax is the principal for ExcludedOrderTypes and for the menu-category and menu-item
            // tax mappers, all cascading. Rate is a double, and InclusiveTax is a flag stored
            // beside it.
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

                    // TaxSectionId is a required int with no relationship declared, so it is not
                    // checked against any table.
                    b.Property<int>("TaxSectionId");

                    b.HasKey("Id");

                    b.ToTable("tax");
                });

            // TipsSetting holds up to four preset tip values as nullable doubles. A null Tip3 is
            // distinct from a Tip3 of 0.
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

                    // GratutityCondition and GratutityPercentage are both nullable, and the model
                    // does not require them to be set together.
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

            // Variant belongs to VariantGroup through VariantGroupID and cascades from it. It is
            // held with Restrict by order and invoice variant rows, so deleting a group whose
            // variants were ever ordered fails.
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

                    b.Property<int?>("ParentId");

                    b.Property<int>("VariantGroupID");

                    b.HasKey("ID");

                    b.HasIndex("VariantGroupID");

                    b.ToTable("variant");
                });

            // VariantGroup is the principal for Variant, VariantGroupName and the menu
            // variant-group mappers, all cascading. Icon and Unicode are required.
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

            // VariantGroupName uses FullName rather than LocalName and cascades from
            // VariantGroup.NameList.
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

            // VariantName cascades from Variant.NameList, and FullName is required and capped at
            // 45 characters.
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

            // Version has an auto-increment Id and a required Number capped at 10 characters.
            modelBuilder.Entity("ValdeTia.Models.Version", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Number")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("version");

                    // A single row with Id 1 is seeded. An insert that reuses Id 1 collides, and a
                    // later change to the seeded Number in the model makes the next migration emit
                    // an update for it.
                    b.HasData(
                        new { Id = 1, Number = "0.9.6" }
                    );
                });

            // VoidReason is held by Order through VoidReasonId with Restrict, so a reason used by
            // any order cannot be deleted.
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
                    // The relationship blocks start here. A HasOne without a navigation name means
                    // this side has no navigation property, and WithMany names the collection on
                    // the principal. Cascade means deleting a branch deletes its BranchOpenDay
                    // rows.
                    b.HasOne("ValdeTia.Models.Branch")
                        .WithMany("OpenDays")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    // Cascade from CardInvoice means deleting a card invoice deletes its detail
                    // rows in the same statement.
                    b.HasOne("ValdeTia.Models.CardInvoice")
                        .WithMany("DetailsList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CardOrderDetails", b =>
                {
                    // Deleting a card order deletes its detail rows. Card invoices that name the
                    // order are not affected.
                    b.HasOne("ValdeTia.Models.CardOrder")
                        .WithMany("DetailsList")
                        .HasForeignKey("CardOrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Component", b =>
                {
                    // Composition.ComponentList cascades, so deleting a composition deletes its
                    // components and, through the CostUnits relationship, their cost rows.
                    b.HasOne("ValdeTia.Models.Composition")
                        .WithMany("ComponentList")
                        .HasForeignKey("CompositionID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // InventoryItem is the one-way navigation from Component, and WithMany without
                    // a name means InventoryItem has no collection for it. Deleting the inventory
                    // item deletes these components too.
                    b.HasOne("ValdeTia.Models.InventoryItem", "InventoryItem")
                        .WithMany()
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    // ComponentCostUnit cascades from Component.CostUnits, which closes the
                    // cascade chain that starts at Composition or InventoryItem.
                    b.HasOne("ValdeTia.Models.Component")
                        .WithMany("CostUnits")
                        .HasForeignKey("ComponentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CompositionName", b =>
                {
                    // Deleting a composition deletes its names.
                    b.HasOne("ValdeTia.Models.Composition")
                        .WithMany("NameList")
                        .HasForeignKey("CompositionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CostPrice", b =>
                {
                    // Deleting an inventory item deletes its CostPrice rows through CostPriceList.
                    b.HasOne("ValdeTia.Models.InventoryItem")
                        .WithMany("CostPriceList")
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b =>
                {
                    // This is the last link of a chain. Deleting an invoice cascades to its
                    // payment rows, which cascade here, so the invoice's credit-card transactions
                    // are deleted along with it.
                    b.HasOne("ValdeTia.Models.MapperInvoice_PaymentType")
                        .WithMany("CreditCardTransactions")
                        .HasForeignKey("PaymentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    // Deleting a branch cascades to its customers. Orders hold both branches and
                    // customers with Restrict, though, so the branch delete fails as a whole if
                    // any order refers to the branch or to one of those customers.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // With no OnDelete given for an optional relationship, EF Core's default,
                    // ClientSetNull, applies. EF sets MembershipID to null on tracked customers
                    // when their membership is deleted, but the database itself does not clear
                    // untracked rows.
                    b.HasOne("ValdeTia.Models.Membership", "Membership")
                        .WithMany("Customers")
                        .HasForeignKey("MembershipID");
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    // Deleting a customer deletes their addresses.
                    b.HasOne("ValdeTia.Models.Customer")
                        .WithMany("Addresses")
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerPhone", b =>
                {
                    // Deleting a customer deletes their phone numbers.
                    b.HasOne("ValdeTia.Models.Customer")
                        .WithMany("PhoneNumbers")
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    // Restrict on Branch means a branch named by any invoice cannot be deleted
                    // until that invoice is removed or moved to another branch.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // The navigation on Invoice is called Staff but keyed by CreatedBy. Restrict
                    // blocks deleting any staff member who created an invoice.
                    b.HasOne("ValdeTia.Models.Staff", "Staff")
                        .WithMany()
                        .HasForeignKey("CreatedBy")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Restrict also stops the deletion of a seeded order type while invoices use
                    // it.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b =>
                {
                    // Deleting an invoice deletes its lines. Those deletes cascade again to line
                    // discounts, promotions, taxes, variants and modifiers.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("DetailsList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A menu item used on any invoice line cannot be deleted, and neither can a
                    // category whose cascade would reach that item.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b =>
                {
                    // Deleting an invoice line deletes its discounts.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("DiscountList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b =>
                {
                    // Deleting an invoice line deletes its promotion rows.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("PromotionList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Unlike the order-side equivalent, this relationship cascades from Promotion.
                    // A promotion used only on invoice lines can be deleted, and these rows go
                    // with it.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b =>
                {
                    // Deleting an invoice line deletes its tax rows.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("TaxList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    // Deleting an invoice line deletes its variant rows.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("VariantList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict blocks deleting a variant used on any invoice line.
                    b.HasOne("ValdeTia.Models.Variant", "Variant")
                        .WithMany()
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDiscount", b =>
                {
                    // Deleting an invoice deletes its invoice-level discounts.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("DiscountList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b =>
                {
                    // Deleting an invoice line deletes its modifier rows.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("ModifierList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict blocks deleting a modifier item used on any invoice line.
                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b =>
                {
                    // Deleting an invoice deletes its tax rows.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("TaxList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    // Deleting a branch removes its ad-image links.
                    b.HasOne("ValdeTia.Models.Branch")
                        .WithMany("AdImages")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting an image also removes it from every branch's ad list.
                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    // Deleting one of the seeded display formats removes every link to it.
                    b.HasOne("ValdeTia.Models.OrderDetailDisplayFormat", "OrderDetailDisplayFormat")
                        .WithMany()
                        .HasForeignKey("OrderDetailDisplayFormatId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a display setting removes its format links.
                    b.HasOne("ValdeTia.Models.PosDisplaySetting")
                        .WithMany("OrderDetailDisplayFormats")
                        .HasForeignKey("PosDisplaySettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b =>
                {
                    // Deleting a card invoice deletes its payment rows.
                    b.HasOne("ValdeTia.Models.CardInvoice")
                        .WithMany("PaymentList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b =>
                {
                    // Deleting an order type removes the company enable rows for it.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_PaymentType", b =>
                {
                    // Deleting a payment type removes the company enable rows for it.
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b =>
                {
                    // Deleting an invoice deletes its payment rows, and through them its
                    // credit-card transactions.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("PaymentList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a payment type deletes every invoice payment of that type and the
                    // credit-card transactions under those payments.
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b =>
                {
                    // Deleting a kitchen receipt removes its language rows.
                    b.HasOne("ValdeTia.Models.KitchenReceipt")
                        .WithMany("Languages")
                        .HasForeignKey("KitchenReceiptId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperLabelItem_Language", b =>
                {
                    // Deleting a label format removes its item-language rows.
                    b.HasOne("ValdeTia.Models.LabelFormat")
                        .WithMany("ItemLanguages")
                        .HasForeignKey("LabelFormatId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperLabelModifier_Language", b =>
                {
                    // Deleting a label format also removes its modifier-language rows.
                    b.HasOne("ValdeTia.Models.LabelFormat")
                        .WithMany("ModifierLanguages")
                        .HasForeignKey("LabelFormatId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_ModifierGroup", b =>
                {
                    // Deleting a menu category removes its modifier-group links.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a modifier group removes it from every category.
                    b.HasOne("ValdeTia.Models.ModifierGroup", "ModifierGroup")
                        .WithMany()
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Printer", b =>
                {
                    // The Printer navigation targets MapperCompany_Printer, so PrinterID holds
                    // that table's Id, not its PrinterId column.
                    b.HasOne("ValdeTia.Models.MapperCompany_Printer", "Printer")
                        .WithMany()
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Tax", b =>
                {
                    // Deleting a tax removes its menu-category links.
                    b.HasOne("ValdeTia.Models.Tax", "Tax")
                        .WithMany()
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_VariantGroup", b =>
                {
                    // Deleting a menu category removes its variant-group links.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a variant group removes it from every category.
                    b.HasOne("ValdeTia.Models.VariantGroup", "VariantGroup")
                        .WithMany()
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_ModifierGroup", b =>
                {
                    // MenuItem.ModifierGroups is backed by this relationship, and deleting a menu
                    // item removes these links.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany("ModifierGroups")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a modifier group removes it from every menu item.
                    b.HasOne("ValdeTia.Models.ModifierGroup", "ModifierGroup")
                        .WithMany()
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Printer", b =>
                {
                    // Deleting a menu item removes its printer links.
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("Printers")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a MapperCompany_Printer row removes it from every menu item.
                    b.HasOne("ValdeTia.Models.MapperCompany_Printer", "Printer")
                        .WithMany()
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Tax", b =>
                {
                    // Deleting a menu item removes its tax links.
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("Taxes")
                        .HasForeignKey("MenuItemId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a tax removes it from every menu item.
                    b.HasOne("ValdeTia.Models.Tax", "Tax")
                        .WithMany()
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_VariantGroup", b =>
                {
                    // Deleting a menu item removes its variant-group links.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany("VariantGroups")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a variant group removes it from every menu item.
                    b.HasOne("ValdeTia.Models.VariantGroup", "VariantGroup")
                        .WithMany()
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuCategory", b =>
                {
                    // Deleting a menu category removes it from every menu.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a menu removes its category links but leaves the categories
                    // themselves.
                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("MenuCategories")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuItem", b =>
                {
                    // Deleting a menu removes its item links but leaves the items themselves.
                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("MenuItems")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a menu item removes it from every menu.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    // Deleting a PosOtherSetting removes its language rows.
                    b.HasOne("ValdeTia.Models.PosOtherSetting")
                        .WithMany("Languages")
                        .HasForeignKey("PosOtherSettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuCategory", b =>
                {
                    // Deleting a menu category removes its promotion links.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a promotion removes its category links.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany("MenuCategories")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuItem", b =>
                {
                    // MenuItem.PromotionList is backed by this mapper, so deleting a menu item
                    // removes its promotion links.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany("PromotionList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a promotion removes its item links.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany("MenuItems")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b =>
                {
                    // Deleting a sales receipt removes its language rows.
                    b.HasOne("ValdeTia.Models.SalesReceipt")
                        .WithMany("Languages")
                        .HasForeignKey("SalesReceiptID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    // Deleting a staff type removes its staff links.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperTax_OrderType", b =>
                {
                    // Deleting an order type removes every tax exclusion for it.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Tax.ExcludedOrderTypes is backed by this relationship, so deleting a tax
                    // removes its exclusions.
                    b.HasOne("ValdeTia.Models.Tax")
                        .WithMany("ExcludedOrderTypes")
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuCategoryName", b =>
                {
                    // Deleting a menu category deletes its names.
                    b.HasOne("ValdeTia.Models.MenuCategory")
                        .WithMany("NameList")
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItem", b =>
                {
                    // SetNull works here because ImageID is int?. Deleting an image leaves its
                    // menu items in place with ImageID null.
                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageID")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Deleting a category deletes its items, and through them their names, prices
                    // and mapper rows. The whole delete fails if any of those items is held by an
                    // order or invoice line through Restrict.
                    b.HasOne("ValdeTia.Models.MenuCategory")
                        .WithMany("MenuItems")
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItemName", b =>
                {
                    // Deleting a menu item deletes its names.
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("NameList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b =>
                {
                    // Deleting a menu item deletes its prices.
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("PriceList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuName", b =>
                {
                    // Deleting a menu deletes its names.
                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("NameList")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b =>
                {
                    // Restrict blocks deleting a modifier item used on any order line, and with it
                    // any cascade from its group.
                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Deleting an order line deletes its modifier rows.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("ModifierList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierGroupName", b =>
                {
                    // Deleting a modifier group deletes its names.
                    b.HasOne("ValdeTia.Models.ModifierGroup")
                        .WithMany("NameList")
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierItem", b =>
                {
                    // Deleting a modifier group deletes its items, and through them their names.
                    // The delete fails if any of those items is referenced by an order or invoice
                    // line.
                    b.HasOne("ValdeTia.Models.ModifierGroup")
                        .WithMany("ModifierItems")
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierItemName", b =>
                {
                    // Deleting a modifier item deletes its names.
                    b.HasOne("ValdeTia.Models.ModifierItem")
                        .WithMany("NameList")
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Order", b =>
                {
                    // Restrict on Branch blocks deleting any branch that an order names.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // The navigation on Order is CreatedStaff, keyed by CreatedBy. Restrict blocks
                    // deleting any staff member who created an order.
                    b.HasOne("ValdeTia.Models.Staff", "CreatedStaff")
                        .WithMany()
                        .HasForeignKey("CreatedBy")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Restrict blocks deleting a customer who has orders, which also stops any
                    // branch cascade from reaching that customer.
                    b.HasOne("ValdeTia.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Restrict keeps a seeded order type from being deleted while orders use it.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // VoidReasonId is nullable, so orders without a void reason are unaffected. A
                    // reason used by any order cannot be deleted.
                    b.HasOne("ValdeTia.Models.VoidReason", "VoidReason")
                        .WithMany()
                        .HasForeignKey("VoidReasonId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b =>
                {
                    // Restrict blocks deleting a menu item used on any order line.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Deleting an order deletes its lines, which cascades on to their discounts,
                    // promotions, taxes, variants and modifiers.
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("DetailsList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b =>
                {
                    // Deleting an order line deletes its discounts.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("DiscountList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b =>
                {
                    // Deleting an order line deletes its promotion rows.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("PromotionList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict blocks deleting a promotion while any order line uses it, even
                    // though the same promotion would cascade away from invoice lines.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b =>
                {
                    // Deleting an order line deletes its tax rows.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("TaxList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    // Deleting an order line deletes its variant rows.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("VariantList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict blocks deleting a variant used on any order line.
                    b.HasOne("ValdeTia.Models.Variant", "Variant")
                        .WithMany()
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b =>
                {
                    // Deleting an order deletes its order-level discounts.
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("DiscountList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b =>
                {
                    // Deleting an order deletes its tax rows.
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("TaxList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Payout", b =>
                {
                    // Deleting a payment type deletes every payout made with it.
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The navigation on Payout is PayoutByStaff, and deleting that staff member
                    // deletes their payouts, unlike orders and invoices, which block the delete.
                    b.HasOne("ValdeTia.Models.Staff", "PayoutByStaff")
                        .WithMany()
                        .HasForeignKey("PayoutBy")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.PromotionDay", b =>
                {
                    // Deleting a promotion deletes its day rows.
                    b.HasOne("ValdeTia.Models.Promotion")
                        .WithMany("DayList")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.PromotionName", b =>
                {
                    // Deleting a promotion deletes its names.
                    b.HasOne("ValdeTia.Models.Promotion")
                        .WithMany("NameList")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Shift", b =>
                {
                    // SetNull keeps the shift when its staff type is deleted and clears
                    // StaffTypeID instead, which the nullable column allows.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("ValdeTia.Models.StaffPermissions", b =>
                {
                    // Deleting a staff member deletes their permission rows through
                    // PermissionsList.
                    b.HasOne("ValdeTia.Models.Staff")
                        .WithMany("PermissionsList")
                        .HasForeignKey("StaffID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a staff type also deletes every permission row that names it.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Variant", b =>
                {
                    // Deleting a variant group deletes its variants. The delete fails if any of
                    // those variants is held by an order or invoice variant row.
                    b.HasOne("ValdeTia.Models.VariantGroup")
                        .WithMany("VariantList")
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.VariantGroupName", b =>
                {
                    // Deleting a variant group deletes its names.
                    b.HasOne("ValdeTia.Models.VariantGroup")
                        .WithMany("NameList")
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.VariantName", b =>
                {
                    // Deleting a variant deletes its names.
                    b.HasOne("ValdeTia.Models.Variant")
                        .WithMany("NameList")
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
