/*
 * Moves the database schema one step forward or back and describes the model that results. Up
 * turns the LastUpdate column of sync_data into a row-version column and adds a non-null
 * DoAutoCloseout flag to branch. Down reverses both changes in the opposite order, dropping the
 * flag first. BuildTargetModel lays out the entities, keys, indexes, seed rows and relationships
 * as they stand once Up has run, and EF Core uses it as this migration's target model. The three
 * methods share no state, and EF Core's migration machinery decides whether Up or Down runs.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    /// <summary>
    /// The two attributes bind this migration to SolmerenDbContext and give it the id EF Core
    /// records in its migrations history table once it is applied. Migrations are applied in id
    /// order, and the leading timestamp is what sorts them. Changing the id makes an already
    /// migrated database treat this as a new, unapplied migration.
    /// </summary>
    [DbContextAttribute(typeof(SolmerenDbContext))]
    [MigrationAttribute("20190815203526_AddDoAutoCloseoutFlag")]
    public class AddDoAutoCloseoutFlag : Migration
    {
        /// <summary>
        /// Applies the forward change. EF Core runs this only while the migration id is absent from
        /// its history table. The two operations touch different tables, so neither one depends on
        /// the other having run first.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // rowVersion: true turns LastUpdate into a row version that the database maintains.
            // The old* arguments describe the column as it was before, a nullable DateTime with no
            // versioning, so the provider can emit an ALTER that changes only that aspect. The
            // column stays nullable, which matches the DateTime? LastUpdate property, marked as a
            // concurrency token, in the SyncData entity below.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // A NOT NULL column can be added to a branch table that already holds rows only if
            // there is a value to put in them. defaultValue: false supplies that value, so every
            // existing branch reads false after the migration, and rows inserted without the
            // column also get false.
            migrationBuilder.AddColumn<bool>(
                name: "DoAutoCloseout",
                table: "branch",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Undoes Up in the reverse order. Dropping DoAutoCloseout discards every stored flag. If
        /// Up runs again later, each branch comes back as false rather than with its earlier
        /// setting.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removes the column and its data from every branch row. Nothing in Down saves the
            // values first.
            migrationBuilder.DropColumn(
                name: "DoAutoCloseout",
                table: "branch");

            // Mirrors the Up alteration with the roles swapped. oldRowVersion: true describes the
            // state being left. Because rowVersion is omitted here, it defaults to false, so the
            // column returns to a plain nullable DateTime that the database no longer maintains.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);
        }

        /// <summary>
        /// Describes the model as of this migration, naming entity types by string rather than by
        /// typeof. Later renames or removals of model classes therefore leave this method
        /// compiling. The first run of Entity blocks declares columns, keys, indexes, tables and
        /// seed rows. A second run near the end adds only the relationships, each pointing at types
        /// and properties already declared above.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 64 is the longest table, column, key or index name the
            // relational provider accepts. EF Core shortens any longer name it builds itself, such
            // as an index name made from a table and column name, to fit that limit.
            // ProductVersion records which EF Core build described this model.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Each attendance row has an int ID that is generated on insert. BranchID and ShiftID
            // are required, so the columns are NOT NULL and limited to 32 characters. No
            // relationship in this model points at them, so the database does not check them
            // against branch or shift rows.
            modelBuilder.Entity("ValdeTia.Models.Attendance", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // Date is the only non-nullable time on an attendance row. Start, End,
                    // TempStart and TempEnd are all DateTime?, so any of them can hold NULL while
                    // Date must always be set.
                    b.Property<DateTime>("Date");

                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsCompleted");

                    b.Property<bool>("IsLate");

                    b.Property<bool>("IsLeaveEarly");

                    b.Property<bool>("IsOTRequest");

                    b.Property<bool>("IsOverTime");

                    // LateMins, Mins and OverMins are doubles, so fractional minutes survive a
                    // round trip. They are NOT NULL, so a row with nothing recorded stores 0
                    // rather than NULL.
                    b.Property<double>("LateMins");

                    b.Property<double>("Mins");

                    b.Property<int>("OtRequestStatus");

                    b.Property<double>("OverMins");

                    b.Property<string>("ShiftID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // ShiftTitle and Title have a 45-character limit but no IsRequired, so they
                    // are nullable varchar columns. The int StaffID and StaffTypeID carry no
                    // foreign key in this model.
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

            // BatchCloseTime keeps one non-null LastBatchCloseTime per row. TerminalIP has neither
            // IsRequired nor a length limit, so it maps to a nullable column of the provider's
            // unbounded text type.
            modelBuilder.Entity("ValdeTia.Models.BatchCloseTime", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastBatchCloseTime");

                    b.Property<string>("TerminalIP");

                    b.HasKey("Id");

                    b.ToTable("batch_close_time");
                });

            // Branch has a string key of up to 32 characters, marked as generated on add. Several
            // tables point at it through foreign keys declared further down: BranchOpenDay and
            // MapperBranch_AdImage cascade, Customer cascades, and Invoice and Order restrict.
            modelBuilder.Entity("ValdeTia.Models.Branch", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    // AutoCloseOutTime is a non-null DateTime, so every branch stores a time
                    // whether or not DoAutoCloseout is on. The model keeps the flag and the time
                    // as independent columns.
                    b.Property<DateTime>("AutoCloseOutTime");

                    b.Property<string>("City")
                        .HasMaxLength(45);

                    // Among Branch's text columns only CompanyID, Name and Phone are required.
                    // City, Country, Email, Fax, State, Street, Website and Zip may be NULL, each
                    // within its own length limit.
                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("Country")
                        .HasMaxLength(45);

                    // This is the model entry for the column Up adds. As a non-nullable bool it
                    // always holds true or false, and rows that existed before the migration read
                    // false because of the default in Up.
                    b.Property<bool>("DoAutoCloseout");

                    b.Property<string>("Email")
                        .HasMaxLength(45);

                    b.Property<string>("Fax")
                        .HasMaxLength(45);

                    // ImageID is an optional int. No relationship in this model ties
                    // branch.ImageID to image; branch images used for ads go through
                    // MapperBranch_AdImage instead.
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

            // Each BranchOpenDay row belongs to a branch through the required BranchId. Deleting
            // the branch deletes these rows by cascade. The BranchId index backs that foreign key
            // and lookups of one branch's days.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    // Day is a plain NOT NULL int with no range constraint in the model. Start and
                    // End are nullable, so a day row may be stored without hours, and IsEnabled is
                    // stored separately from them.
                    b.Property<int>("Day");

                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsEnabled");

                    b.Property<DateTime?>("Start");

                    b.HasKey("Id");

                    b.HasIndex("BranchId");

                    b.ToTable("branch_open_day");
                });

            // CardInvoice has a 32-character string key. AddedBy is required, while CanceledBy and
            // ModifiedBy are nullable ints, so only the creator must be present. CardOrderID is
            // required but is not mapped as a foreign key, so the database does not check it
            // against card_order.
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

                    // The four amounts are NOT NULL decimals. The model sets no precision, so the
                    // provider's default decimal mapping applies, and the model checks no
                    // arithmetic between ChangeAmt, PaidAmt, SubtotalAmt and TotalAmt.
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

            // CardInvoiceDetails rows hang off a CardInvoice through the required CardInvoiceID.
            // The relationship below cascades, so deleting the invoice deletes its details. The
            // HasIndex on CardInvoiceID backs that foreign key.
            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<decimal>("Amt");

                    b.Property<string>("CardInvoiceID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // Here CardNum has no length limit, so it maps to unbounded text, whereas
                    // CardOrderDetails caps its CardNum at 100. CertificateID is an optional int
                    // with no relationship in this model.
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

            // CardOrder mirrors CardInvoice's shape: a 32-character string key, required BranchID,
            // CompanyID and Terminal, a required AddedBy and optional CanceledBy and ModifiedBy.
            // It has no paid or change amounts; those exist only on the invoice side.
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

            // Detail lines for a card order. The required CardOrderID is the foreign key whose
            // cascade below removes these rows with their order. CardType is a NOT NULL int, and
            // Qty and the two amounts must always be present.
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

            // CloseOutReportSetting is one row of per-company report layout. Every bool is NOT
            // NULL, so each option has an explicit true or false. The int size and spacing fields
            // have no range check in the model. CompanyID is required but has no foreign key.
            modelBuilder.Entity("ValdeTia.Models.CloseOutReportSetting", b =>
                {
                    b.Property<int>("ID")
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

                    // HeaderText has no length limit or IsRequired, so it is nullable unbounded
                    // text. It is independent of ShowHeader, which is stored as its own NOT NULL
                    // bool.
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

            // CloseOutTime holds only a generated Id and a non-null LastCloseOutTime. Unlike
            // BatchCloseTime, it has no column that ties a row to a terminal, branch or company.
            modelBuilder.Entity("ValdeTia.Models.CloseOutTime", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastCloseOutTime");

                    b.HasKey("Id");

                    b.ToTable("close_out_time");
                });

            // Company uses a 32-character string key. Among its text columns only CompanyName is
            // required, so name, contact and address fields may be NULL. ImageID is an optional
            // int that no relationship in this model connects to image.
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

            // Component links a composition to an inventory item through two int foreign keys, and
            // both cascade. Deleting a Composition or an InventoryItem deletes its Component rows,
            // and through ComponentCostUnit's own cascade, their cost units as well. The two
            // indexes back those foreign keys.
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

            // The composite key (ComponentId, VariantId) allows one CostUnit per component and
            // variant, so a second row with the same pair fails on the key. Because ComponentId
            // leads the key, the key's index already serves the Component foreign key, so no
            // separate HasIndex is needed. VariantId has no relationship in this model.
            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    b.Property<int>("ComponentId");

                    b.Property<int>("VariantId");

                    b.Property<double>("CostUnit");

                    b.HasKey("ComponentId", "VariantId");

                    b.ToTable("component_cost_unit");
                });

            // A composition belongs to a company through the required CompanyId. Its
            // CompositionGroupID, MenuCategoryID and MenuItemID are NOT NULL ints with no foreign
            // keys, so the database does not check them. Description is unbounded nullable text.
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

            // The key (LanguageID, CompositionID) allows one name per language per composition.
            // For example, composition 12 can have a name under language 1 and another under
            // language 2, but a second language-1 row for 12 fails. Since CompositionID is the
            // second key column, it gets its own index for the cascade relationship below.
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

            // CostPrice holds per-branch stock and cost figures for one inventory item. Quantities
            // are doubles and the two unit costs are decimals. Deleting the InventoryItem deletes
            // these rows by cascade.
            modelBuilder.Entity("ValdeTia.Models.CostPrice", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // ActualStockQty, LowStockQty, MaxStockQty and TargetStockQty are nullable, so
                    // an unset quantity or threshold is stored as NULL, not 0. CurrentSaleQty,
                    // CurrentStockQty and LastReportedDamaged are NOT NULL.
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

            // CreditCardTransaction uses a 36-character string key. BranchID and CompanyID are
            // required 36-character columns with no foreign keys. CardType, PosName and BranchID
            // are among the required columns, so a row cannot be saved without them.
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

                    // CardTypeID and StatusID are NOT NULL ints stored alongside the CardType and
                    // Status text columns. The model ties neither int to credit_card_type or to
                    // any other table.
                    b.Property<int>("CardTypeID");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int>("ConnectionType");

                    b.Property<string>("ECRRefNum")
                        .HasMaxLength(45);

                    b.Property<string>("ExpDate")
                        .HasMaxLength(45);

                    // InvoiceId is an optional 36-character string with no relationship, while
                    // InvoiceNumber is capped at 10 characters. A transaction can therefore carry
                    // an invoice reference that the database does not check.
                    b.Property<string>("InvoiceId")
                        .HasMaxLength(36);

                    b.Property<string>("InvoiceNumber")
                        .HasMaxLength(10);

                    b.Property<int>("InvoiceType");

                    b.Property<bool>("IsBatchClosed");

                    b.Property<string>("NameOnCard")
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    // PaymentId is the optional foreign key to MapperInvoice_PaymentType.ID,
                    // indexed by HasIndex(PaymentId). The relationship below cascades, so deleting
                    // a payment row deletes the transactions that point to it, and rows with a
                    // NULL PaymentId are left alone.
                    b.Property<string>("PaymentId")
                        .HasMaxLength(36);

                    b.Property<string>("PosName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("RefNum")
                        .HasMaxLength(45);

                    // SaleAmount, TaxAmount, TipAmount and TotalAmount are separate NOT NULL
                    // decimals. The model does not enforce that TotalAmount equals the sum of the
                    // others.
                    b.Property<decimal>("SaleAmount");

                    // Signature has no length limit and maps to nullable unbounded text.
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

            // CreditCardType has a generated int Id and a required Name with no length limit, so
            // Name maps to NOT NULL unbounded text.
            modelBuilder.Entity("ValdeTia.Models.CreditCardType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("Id");

                    b.ToTable("credit_card_type");
                });

            // Customer is keyed by a 36-character string. BranchID is a required foreign key to
            // Branch with cascade delete, so removing a branch removes its customers. That delete
            // is refused while any Order still references one of those customers, because Order's
            // link to Customer is Restrict.
            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<DateTime?>("Birthday");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    // CompanyID is optional here, although BranchID is required; neither column on
                    // its own forces the other to be set.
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

                    // MembershipID is optional, and its relationship below sets no OnDelete. EF
                    // Core's default for an optional relationship therefore applies: tracked
                    // customers get their MembershipID cleared on save, and the database
                    // constraint itself does not cascade.
                    b.Property<int?>("MembershipID");

                    b.Property<string>("Notes");

                    // Points and Spending are single-precision floats, and Visits is a NOT NULL
                    // int. The model keeps these as stored figures with no constraint between
                    // them.
                    b.Property<float>("Points");

                    b.Property<float>("Spending");

                    b.Property<int>("Visits");

                    b.HasKey("ID");

                    b.HasIndex("BranchID");

                    b.HasIndex("MembershipID");

                    b.ToTable("customer");
                });

            // CustomerAddress rows belong to a customer through an optional CustomerID. The
            // relationship below cascades, so deleting the customer deletes its addresses.
            // Latitude and Longitude are NOT NULL doubles, so every address row carries numbers in
            // both.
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

            // CustomerPhone rows likewise cascade with their customer. Phone is capped at 20
            // characters and Extention at 10; both are nullable.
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

            // DailySeq has a generated Id, a non-null LastUpdate and SeqNumber, and an optional
            // OrderType int.
            modelBuilder.Entity("ValdeTia.Models.DailySeq", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastUpdate");

                    b.Property<int?>("OrderType");

                    b.Property<int>("SeqNumber");

                    b.HasKey("Id");

                    b.ToTable("daily_seq");

                    // HasData rows are part of the model. Migrations insert them, and any change
                    // to these values becomes an update operation in a later model diff. Seeding
                    // bypasses value generation, so the key must be given; another insert with Id
                    // 1 fails on the key. OrderType is left out, so this row's OrderType is NULL.
                    b.HasData(
                        new { Id = 1, LastUpdate = new DateTime(2019, 5, 17, 6, 0, 0, 0, DateTimeKind.Unspecified), SeqNumber = 0 }
                    );
                });

            // FloorSection uses a 45-character string key. Its required BranchId and CompanyId
            // have no foreign keys. Deleting a section deletes its decorations and tables by
            // cascade, which in turn removes the MapperFloorTable_Order rows keyed by those
            // tables.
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

                    // Name is required but has no length limit, so it maps to NOT NULL unbounded
                    // text. Width and Height are NOT NULL doubles, and OrderIndex is a plain int
                    // with no uniqueness constraint.
                    b.Property<string>("Name")
                        .IsRequired();

                    b.Property<int>("OrderIndex");

                    b.Property<double>("Width");

                    b.HasKey("Id");

                    b.ToTable("floor_section");
                });

            // A decoration belongs to a section through the required SectionId and to an object
            // shape through SectionObjectId. Both relationships cascade, and the two indexes back
            // them.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionDecoration", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<string>("Color");

                    b.Property<double>("Height");

                    b.Property<string>("Name");

                    // X, Y, Width, Height and Rotation are NOT NULL numbers with no range checks
                    // in the model. Rotation is an int, while the position and size values are
                    // doubles.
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

            // FloorSectionObject has a generated int key and a required TypeId pointing at
            // FloorSectionObjectType with cascade. Deleting a type deletes its objects, then every
            // decoration and table that uses them, then the MapperFloorTable_Order rows of those
            // tables.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionObject", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<string>("Color");

                    b.Property<double>("Height");

                    b.Property<string>("ImageName");

                    b.Property<bool>("IsTable");

                    b.Property<string>("Shape");

                    b.Property<int>("TypeId");

                    b.Property<double>("Width");

                    b.HasKey("Id");

                    b.HasIndex("TypeId");

                    b.ToTable("floor_section_object");
                });

            // FloorSectionObjectType holds only a generated Id and a required Name of at most 45
            // characters.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionObjectType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("floor_section_object_type");
                });

            // FloorSectionTable uses a 36-character string key and three int or string foreign
            // keys: SectionId, SectionObjectId and TableTypeId. All three cascade, so deleting the
            // section, the object or the table type deletes the table. Each foreign key has its
            // own index.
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

                    // SeatTime is nullable, while Seats, TableStatus and IsLocked are NOT NULL.
                    // Every table row therefore has a seat count and a status value, and only the
                    // seating time may be absent.
                    b.Property<DateTime?>("SeatTime");

                    b.Property<int>("Seats");

                    b.Property<string>("SectionId")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("SectionObjectId");

                    b.Property<int>("TableStatus");

                    b.Property<int>("TableTypeId");

                    b.Property<double>("Width");

                    b.Property<double>("X");

                    b.Property<double>("Y");

                    b.HasKey("Id");

                    b.HasIndex("SectionId");

                    b.HasIndex("SectionObjectId");

                    b.HasIndex("TableTypeId");

                    b.ToTable("floor_section_table");
                });

            // FloorSectionTableType has a generated int key, required BranchID, CompanyID and Name
            // of up to 45 characters each, and no foreign keys of its own. Deleting a type
            // cascades to the tables that use it.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionTableType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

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

            // Image rows carry a required 36-character CompanyID, an int Type, and three nullable
            // text columns: ImageName up to 45 characters, and ImageUrl and OriImageName up to
            // 200.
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

            // InventoryItem is keyed by a generated int. BranchID and CompanyID are required,
            // while Barcode and ItemCode are optional and limited to 100 characters.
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

                    // InventoryGroupID, MenuItemID and VendorID are optional ints with no
                    // relationships in this model, so the database does not check them.
                    b.Property<int?>("InventoryGroupID");

                    b.Property<bool>("IsDeleted");

                    b.Property<string>("ItemCode")
                        .HasMaxLength(100);

                    b.Property<int?>("MenuItemID");

                    b.Property<int>("OrderIndex");

                    // SaleToStockUnitRatio is a NOT NULL double stored next to the SaleUnitType
                    // and StockUnitType text columns. The model puts no range on it, so 0 or
                    // negative values are accepted by the schema.
                    b.Property<double>("SaleToStockUnitRatio");

                    b.Property<string>("SaleUnitType")
                        .HasMaxLength(45);

                    b.Property<string>("StockUnitType")
                        .HasMaxLength(45);

                    b.Property<int?>("VendorID");

                    b.HasKey("ID");

                    b.ToTable("inventory_item");
                });

            // Invoice is keyed by a 36-character string. OrderID is required but is not a foreign
            // key to order, and the invoice carries its own customer, table and amount columns.
            // BranchID, CreatedBy and OrderTypeID are Restrict foreign keys, so a branch, staff
            // member or order type that still has invoices cannot be deleted.
            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    // The amount columns are all NOT NULL decimals with the provider's default
                    // precision. The schema checks no relationship between BalanceAmt, PaidAmt,
                    // TotalAmt and the discount, tax and tip amounts.
                    b.Property<decimal>("BalanceAmt");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<decimal>("ChangeAmt");

                    // CloseTime and ToGoTime are nullable, while InvoiceTime is required, so an
                    // invoice always has a creation time and may have neither of the other two.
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

                    // InvoiceNum is limited to 10 characters and is nullable. It is a separate
                    // column from the int OrderSeqNum and is not unique in this model.
                    b.Property<string>("InvoiceNum")
                        .HasMaxLength(10);

                    b.Property<DateTime>("InvoiceTime");

                    b.Property<bool>("IsAmtCoupon");

                    b.Property<bool>("IsCakeOrder");

                    b.Property<bool>("IsLastCheck");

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

                    // VoidReasonId and VoidedBy are optional ints. Unlike Order.VoidReasonId, the
                    // invoice's VoidReasonId has no foreign key, so voided invoices are not tied
                    // to void_reason rows at the database level.
                    b.Property<int?>("VoidReasonId");

                    b.Property<int?>("VoidedBy");

                    b.HasKey("ID");

                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("OrderTypeID");

                    b.ToTable("invoice");
                });

            // Invoice line rows keyed by a 36-character string. InvoiceID is optional but
            // cascades, so deleting an invoice deletes its lines and, through their own cascades,
            // their discounts, promotions, taxes, variants and modifiers. MenuItemID is Restrict,
            // so a menu item used on any invoice line cannot be deleted.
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

                    // MenuCategoryId is a NOT NULL int here, while MenuGroupId and SalesCategoryId
                    // are nullable. None of the three has a foreign key in this model.
                    b.Property<int>("MenuCategoryId");

                    b.Property<int?>("MenuGroupId");

                    b.Property<int>("MenuItemID");

                    // OrderDetailsId is an optional 36-character string with no relationship, so
                    // an invoice line can refer to an order line that the database does not check.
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

            // Discounts on an invoice line, keyed by a 36-character string. Rate is a double and
            // Amt a decimal, both NOT NULL. DiscountID is optional, and deleting the parent line
            // deletes these rows.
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

            // Promotions applied to an invoice line. Both relationships below cascade, so deleting
            // either the line or the Promotion deletes these rows, which differs from
            // OrderDetailsPromotion, whose Promotion link is Restrict.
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

            // The composite key (InvoiceDetailsID, TaxID) allows one tax row per tax per invoice
            // line. Because InvoiceDetailsID is part of the key, its column is non-null even
            // without IsRequired. TaxID has no foreign key, so the tax Name and TaxRate are stored
            // with the row.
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

            // Join rows between an invoice line and a variant, with the key (InvoiceDetailsID,
            // VariantID). VariantID gets its own index because it is the second key column. Its
            // relationship is Restrict, so a variant used on an invoice line cannot be deleted.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("InvoiceDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("invoice_details_variant");
                });

            // Order-level discounts for an invoice. The invoice foreign key is optional and
            // cascades; DiscountBy is a required int with no foreign key.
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

            // Modifiers on an invoice line. InvoiceDetailsID cascades, while ModifierItemID is
            // Restrict, so a modifier item used on any invoice line cannot be deleted.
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

            // Unlike the composite-keyed line tax table, InvoiceTaxItem has its own string ID. Two
            // rows with the same TaxID for the same invoice are therefore allowed by the schema.
            // The InvoiceID index backs the cascade relationship below.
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

            // KitchenReceipt is a layout settings row keyed by a 36-character string, with no
            // company or branch column. All settings are NOT NULL bools or ints. Its language list
            // lives in MapperKitchenReceipt_Language, which cascades with it.
            modelBuilder.Entity("ValdeTia.Models.KitchenReceipt", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<int>("CashierInfoSize");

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

            // LabelFormat belongs to a company through the required CompanyId. Two separate join
            // tables, MapperLabelItem_Language and MapperLabelModifier_Language, hold its item and
            // modifier languages, and both cascade when the format is deleted.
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

            // Join table between branches and ad images with the key (BranchId, ImageId), so an
            // image is listed at most once per branch. Both sides cascade. ImageId gets its own
            // index because BranchId leads the key.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    b.Property<string>("BranchId")
                        .HasMaxLength(36);

                    b.Property<int>("ImageId");

                    b.HasKey("BranchId", "ImageId");

                    b.HasIndex("ImageId");

                    b.ToTable("mapper__branch__ad_image");
                });

            // The three-part key lets the same display format appear once per POS display setting
            // and order type. For example, (1, 3, 2) and (1, 3, 5) can coexist, but a second (1,
            // 3, 2) fails. PosDisplaySettingId, not a branch, is the foreign key side, and
            // OrderTypeId has no relationship.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("PosDisplaySettingId");

                    b.Property<int>("OrderDetailDisplayFormatId");

                    b.Property<int>("OrderTypeId");

                    b.HasKey("PosDisplaySettingId", "OrderDetailDisplayFormatId", "OrderTypeId");

                    b.HasIndex("OrderDetailDisplayFormatId");

                    b.ToTable("mapper__branch__order_detail_display_format");
                });

            // The key (CompanyID, PaymentTypeID, CardInvoiceID) allows one row per payment type
            // per card invoice within a company. Two payments of the same type on one card invoice
            // must share a single Amt. CardInvoiceID gets its own index because it is the last key
            // column, and it cascades with its invoice.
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

            // One row per company and order type, with IsEnabled stored per pair. CompanyID has no
            // foreign key. OrderTypeID cascades, so deleting an order type deletes these settings,
            // and it is indexed because it is the second key column.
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

            // Same shape as the order-type mapping: one IsEnabled row per company and payment
            // type, deleted by cascade when the payment type goes.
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

            // MapperCompany_Printer has its own generated int Id, and PrinterId is a plain NOT
            // NULL int with no relationship. The PrinterID columns of the menu category and menu
            // item printer mappings point at this Id, so deleting one of these rows cascades to
            // those mappings.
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

            // TableId is both the primary key and a cascading foreign key to FloorSectionTable, so
            // each table has at most one row here. FloorSectionTableId is a second, optional link
            // to the same type that feeds the table's OrderList. OrderId is plain text with no
            // relationship.
            modelBuilder.Entity("ValdeTia.Models.MapperFloorTable_Order", b =>
                {
                    b.Property<string>("TableId")
                        .HasMaxLength(45);

                    b.Property<decimal>("AmountDue");

                    b.Property<string>("FloorSectionTableId");

                    b.Property<bool>("IsLocked");

                    b.Property<string>("OrderId");

                    b.Property<int>("PartySize");

                    b.Property<int>("SeqNum");

                    b.Property<int>("StaffId");

                    b.HasKey("TableId");

                    b.HasIndex("FloorSectionTableId");

                    b.ToTable("mapper__floor_table__order");
                });

            // Payment rows for an invoice, each with its own 36-character ID. Unlike the card
            // invoice mapping, the same payment type can therefore appear several times on one
            // invoice. The relationships cascade from Invoice and PaymentType, and from here on to
            // the credit card transactions whose PaymentId matches.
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

                    // IsDeposit and IsVoided are NOT NULL flags, so every payment row is
                    // explicitly marked either way. CertificateID, CreditCardTypeId and
                    // VoucherGroupID are optional ints with no relationships.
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

            // One row per kitchen receipt and language, with OrderIndex for sequence.
            // KitchenReceiptId leads the key, so the key's index serves the cascade foreign key
            // and no extra HasIndex is needed. LanguageId has no relationship.
            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b =>
                {
                    b.Property<string>("KitchenReceiptId")
                        .HasMaxLength(36);

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("KitchenReceiptId", "LanguageId");

                    b.ToTable("mapper__kitchen_receipt__language");
                });

            // Item languages for a label format, keyed by (LabelFormatId, LanguageId), so each
            // language appears once per format. The leading LabelFormatId also backs the cascade
            // foreign key.
            modelBuilder.Entity("ValdeTia.Models.MapperLabelItem_Language", b =>
                {
                    b.Property<int>("LabelFormatId");

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("LabelFormatId", "LanguageId");

                    b.ToTable("mapper__label_item__language");
                });

            // Modifier languages for a label format, in the same shape as the item-language table.
            // It is kept in a separate table, so the two lists are independent.
            modelBuilder.Entity("ValdeTia.Models.MapperLabelModifier_Language", b =>
                {
                    b.Property<int>("LabelFormatId");

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("LabelFormatId", "LanguageId");

                    b.ToTable("mapper__label_modifier__language");
                });

            // Join table between menu categories and modifier groups with a required OrderIndex.
            // ModifierGroupID is indexed because MenuCategoryID leads the key.
            // ParentMenuCategoryId and ParentModifierGroupId are optional ints with no
            // relationships. Deleting either side cascades here.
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

            // Assigns printers to menu categories. PrinterID refers to MapperCompany_Printer.Id,
            // not to a separate printer entity. The relationship block defines only that link, so
            // MenuCategoryID is not checked against menu_category.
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

            // Taxes on menu categories. Only TaxId has a relationship (cascade), and it is indexed
            // as the second key column. MenuCategoryId is unchecked by the database here.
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

            // Variant groups on menu categories. OrderIndex is nullable in this table, whereas the
            // modifier-group mapping requires it. Both foreign keys cascade.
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

            // Modifier groups on menu items. The MenuItem side feeds the item's ModifierGroups
            // collection, and deleting either the item or the group removes the mapping.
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

            // Printers for menu items. As with categories, PrinterID points at
            // MapperCompany_Printer.Id, and both relationships cascade.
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

            // Taxes on menu items, keyed by (MenuItemId, TaxId). Each tax appears once per item,
            // and both sides cascade.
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

            // Variant groups on menu items, with a nullable OrderIndex and cascade on both sides.
            // The MenuItem side fills the item's VariantGroups collection.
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

            // Categories placed in a menu, ordered by the required OrderIndex. Deleting the menu
            // or the category removes the placement.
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

            // Items placed directly in a menu, keyed by (MenuID, MenuItemID). Both sides cascade.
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

            // Languages enabled in a POS other-setting row. Only the PosOtherSetting side has a
            // foreign key, and it leads the key.
            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    b.Property<int>("PosOtherSettingId");

                    b.Property<int>("LanguageId");

                    b.HasKey("PosOtherSettingId", "LanguageId");

                    b.ToTable("mapper__pos__language");
                });

            // Menu categories in a promotion. MenuCategoryID leads the key, so PromotionID needs
            // its own index. Both links cascade.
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

            // Menu items in a promotion. Here PromotionID leads the key, so the index is on
            // MenuItemID instead. Both links cascade.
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

            // Languages on a sales receipt, one row per language with an order index. The receipt
            // side cascades.
            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b =>
                {
                    b.Property<int>("SalesReceiptID");

                    b.Property<int>("LanguageID");

                    b.Property<int>("OrderIndex");

                    b.HasKey("SalesReceiptID", "LanguageID");

                    b.ToTable("mapper__sales_receipt__language");
                });

            // Assigns staff types to staff members. On the Staff side the collection is named
            // PermissionsList. Deleting the staff member or the staff type removes the assignment.
            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    b.Property<int>("StaffId");

                    b.Property<int>("StaffTypeId");

                    b.HasKey("StaffId", "StaffTypeId");

                    b.HasIndex("StaffTypeId");

                    b.ToTable("mapper__staff__staff_type");
                });

            // Pairs taxes with order types. On the Tax side the collection is named
            // ExcludedOrderTypes. Deleting the tax or the order type removes the pair.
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

            // Membership has a generated key, a required CompanyID and a required Name of up to 45
            // characters. Customers refer to it through their optional MembershipID.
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

            // The Menu entity maps to the table menu_group, so raw SQL must use that table name.
            // Icon and Unicode are required and limited to 32 characters, and ColorCode is
            // optional.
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

            // MenuCategory has a generated int key and required BranchID, CompanyID, Icon and
            // Unicode. Deleting a category cascades to its names and to the menu items whose
            // MenuCategoryID points at it.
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

                    // MenuItemSorting is a NOT NULL int with no range in the model.
                    // SalesCategoryID is optional with no relationship, and ParentId is an
                    // optional int with no relationship either.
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

            // MenuCategoryName has its own generated ID, so the schema allows several names per
            // language for one category, unlike CompositionName's composite key. LocalName is
            // required, and OnlineName and ShortName are optional.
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

            // MenuItem has a generated int key and required BranchID, CompanyID and InventoryType,
            // the last limited to 10 characters. Deleting a menu item is refused while any
            // OrderDetails, InvoiceDetails or promotion mapping refers to it with Restrict.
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

                    // DefaultPrice is a nullable decimal. Per-order-type and per-variant prices
                    // live in MenuItemPrice, whose rows cascade with the item.
                    b.Property<decimal?>("DefaultPrice");

                    b.Property<string>("Description");

                    // ImageID is an optional foreign key to Image with SetNull. Deleting an image
                    // leaves its menu items in place with ImageID set to NULL.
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

                    // MenuCategoryID is optional but cascades, so deleting a category deletes its
                    // items. That delete fails while an order line or invoice line still points at
                    // one of those items, because those links are Restrict.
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

            // Localized names for a menu item, each row with its own key. LocalName is required,
            // and the rows cascade with the item.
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

            // The key (MenuItemID, OrderTypeID, VariantIds) makes VariantIds part of the identity,
            // so it is non-null even without IsRequired and limited to 45 characters. For example,
            // (7, 2, "4") and (7, 5, "4") are separate prices, but a second (7, 2, "4") fails on
            // the key.
            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b =>
                {
                    b.Property<int>("MenuItemID");

                    b.Property<int>("OrderTypeID");

                    b.Property<string>("VariantIds")
                        .HasMaxLength(45);

                    b.Property<decimal>("DesignFee");

                    b.Property<bool>("IsDefault");

                    // ParentMenuItemId, ParentOrderTypeId and ParentVariantIds are optional and
                    // have no relationships. ParentVariantIds has no length limit.
                    b.Property<int?>("ParentMenuItemId");

                    b.Property<int?>("ParentOrderTypeId");

                    b.Property<string>("ParentVariantIds");

                    b.Property<decimal>("Price");

                    b.HasKey("MenuItemID", "OrderTypeID", "VariantIds");

                    b.ToTable("menu_item_price");
                });

            // Localized names for a menu, each with its own key. LocalName is required, and
            // deleting the menu deletes them by cascade.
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

            // Modifiers on an order line. OrderDetailsID is optional and cascades with its line.
            // ModifierItemID is Restrict, so a modifier item used in an order cannot be deleted.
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

            // ModifierGroup has required BranchId, CompanyID, Icon, Type and Unicode. Deleting a
            // group cascades to its names, its modifier items and the mappings to categories and
            // menu items.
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

                    // MinSelections and MaxSelections are NOT NULL ints with no check constraint,
                    // so the schema accepts any pair, including a minimum above the maximum.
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

            // Localized names for a modifier group, each row with its own key, cascading with the
            // group.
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

            // ModifierItem belongs to a group through the required ModifierGroupID and is deleted
            // with it. That cascade is refused while an order or invoice modifier row still
            // references the item.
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

                    // Price is a NOT NULL decimal. IsDefault and IsMandatory are separate NOT NULL
                    // flags, and the schema does not enforce any combination of them.
                    b.Property<decimal>("Price");

                    b.HasKey("ID");

                    b.HasIndex("ModifierGroupID");

                    b.ToTable("modifier_item");
                });

            // Localized names for a modifier item, cascading with the item.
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

            // Order maps to the table named order, which is a reserved word in SQL, so raw SQL
            // must quote it. Its five relationships to Branch, Staff, Customer, OrderType and
            // VoidReason are all Restrict. Any of those rows still used by an order cannot be
            // deleted.
            modelBuilder.Entity("ValdeTia.Models.Order", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("ChangeAmt");

                    // CheckInTime is required, while ToGoTime is nullable. NumOfGuest, SeqNum and
                    // OrderStatus are NOT NULL ints with no range constraints.
                    b.Property<DateTime>("CheckInTime");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // CompletedBy, SplittedBy and VoidedBy are optional ints with no
                    // relationships. CreatedBy is required and checked against staff through its
                    // Restrict foreign key.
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

                    // ServiceChargePercentage and TipsPercentage are nullable doubles stored next
                    // to the NOT NULL decimal amounts. The schema does not tie each percentage to
                    // its amount.
                    b.Property<double?>("ServiceChargePercentage");

                    b.Property<int?>("SplittedBy");

                    b.Property<decimal>("SubtotalAmt");

                    b.Property<string>("TableID")
                        .HasMaxLength(45);

                    b.Property<string>("TableName")
                        .HasMaxLength(100);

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

                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("CustomerID");

                    b.HasIndex("OrderTypeID");

                    b.HasIndex("VoidReasonId");

                    b.ToTable("order");
                });

            // OrderDetailDisplayFormat holds a generated Id and a required Name of at most 45
            // characters.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("order_detail_display_format");

                    // The five seeded formats have fixed ids 1 to 5, which mapping rows in
                    // MapperBranch_OrderDetailDisplayFormat refer to. Changing an id or name here
                    // changes the seed data that the next model diff reports.
                    b.HasData(
                        new { Id = 1, Name = "Invoice #" },
                        new { Id = 2, Name = "Name" },
                        new { Id = 3, Name = "Price" },
                        new { Id = 4, Name = "Phone" },
                        new { Id = 5, Name = "Address" }
                    );
                });

            // Order lines keyed by a 36-character string. OrderID is optional and cascades, so
            // deleting an order deletes its lines and then their discounts, promotions, taxes,
            // variants and modifiers. MenuItemID is Restrict.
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

                    // IsDeleted and DeletedReason let a line stay in the table while marked
                    // deleted. DeletedReason is nullable, unbounded text.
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

                    // Price is NOT NULL, while PriceOverride is a nullable decimal, so a line
                    // always carries a base price and may carry an override. PrintedTime is
                    // likewise nullable next to the NOT NULL IsPrinted flag.
                    b.Property<decimal>("Price");

                    b.Property<decimal?>("PriceOverride");

                    b.Property<DateTime?>("PrintedTime");

                    b.Property<int>("Qty");

                    b.Property<int?>("SalesCategoryId");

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

            // Line-level discounts. IsAmtDiscount is a NOT NULL flag stored alongside both Rate
            // and Amt. Name is limited to 45 characters, and rows cascade with their order line.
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

            // OrderDetailsID is required here, unlike on InvoiceDetailsPromotion. The Promotion
            // link is Restrict, so a promotion still applied to any order line cannot be deleted.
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

            // The key (OrderDetailsID, TaxID) allows one row per tax per order line. TaxID has no
            // foreign key, so Name and TaxRate are kept with the row.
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

            // Join rows between order lines and variants. VariantID is indexed as the second key
            // column and is Restrict, so a variant used in any order cannot be deleted.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("OrderDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("order_details_variant");
                });

            // Order-level discounts, with their own string keys, cascading with the order. The
            // shape matches the line-level discount table.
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

            // The key (OrderID, TaxID) allows one row per tax per order. OrderID is non-null as a
            // key column even without IsRequired.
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

            // OrderType has a generated key, a required Name of up to 45 characters and an
            // optional Color of up to 32.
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

                    // Five order types are seeded with fixed ids 1 to 5. Order and Invoice refer
                    // to these ids with Restrict, so a seeded type that any order or invoice uses
                    // cannot be deleted, and inserting another row with one of these ids fails.
                    b.HasData(
                        new { ID = 1, Color = "#8EC894", Name = "Delivery" },
                        new { ID = 2, Color = "#64ACAE", Name = "Pickup" },
                        new { ID = 3, Color = "#72B5A5", Name = "ToGo" },
                        new { ID = 4, Color = "#80BF9D", Name = "Bar" },
                        new { ID = 5, Color = "#9CD28C", Name = "Stay" }
                    );
                });

            // PaymentType has the same shape as OrderType, except that Color may be up to 45
            // characters.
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

                    // Five payment types are seeded with ids 1 to 5. Payout and
                    // MapperInvoice_PaymentType cascade from them, so deleting one deletes its
                    // payouts, its invoice payment rows and those rows' credit card transactions.
                    b.HasData(
                        new { ID = 1, Color = "#9CD28C", Name = "Cash" },
                        new { ID = 2, Color = "#57A3B7", Name = "Voucher" },
                        new { ID = 3, Color = "#8EC894", Name = "Credit Card" },
                        new { ID = 4, Color = "#72B5A5", Name = "Certificate" },
                        new { ID = 5, Color = "#8DC5A7", Name = "Gift Card" }
                    );
                });

            // A payout is linked to a PaymentType and to the Staff member in PayoutBy, and both
            // relationships cascade. Deleting a staff member therefore deletes that person's
            // payouts. PayoutCategoryID is a NOT NULL int with no foreign key.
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

                    // PayoutTime is required. PayoutTo and Description are nullable, unbounded
                    // text, and Terminal is required and limited to 45 characters.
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

            // PayoutCategory has a generated Id, required BranchId, CompanyId and Name, and NOT
            // NULL IsDeleted, IsParent, IsSystemRequired and IsTips flags. No foreign key points
            // at it in this model.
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

            // PosDisplaySetting holds one row of NOT NULL bools and ints per BranchId and
            // CompanyId pair; nothing in the schema makes that pair unique. Its ordered display
            // formats sit in MapperBranch_OrderDetailDisplayFormat, which cascades with it.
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

                    // OrderNumbers, DisplayFontSize and SlideshowSpeed are NOT NULL ints with no
                    // range check in the model.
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

            // PosOtherSetting carries a nullable AutoLogout int, a NOT NULL TimeClock int and an
            // optional ThemeColor of up to 32 characters. Its enabled languages are in
            // MapperPos_Language, deleted with it.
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

            // Promotion belongs to a company through the required CompanyID. Deleting one cascades
            // to its days, names, category and item mappings and invoice line promotions. The
            // delete fails if any order line promotion still refers to it, because that link is
            // Restrict.
            modelBuilder.Entity("ValdeTia.Models.Promotion", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<string>("Description");

                    b.Property<bool>("Enabled");

                    // StartDate, EndDate and PValue are nullable, so a promotion can be stored
                    // with no date range and no value. IsPeriod is a separate NOT NULL flag, and
                    // the schema does not link it to the dates.
                    b.Property<DateTime?>("EndDate");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPeriod");

                    b.Property<decimal?>("PValue");

                    b.Property<DateTime?>("StartDate");

                    b.Property<int>("Type");

                    b.HasKey("ID");

                    b.ToTable("promotion");
                });

            // Per-day rows for a promotion, each with a Day int and nullable StartTime and
            // EndTime. They are deleted with the promotion.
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

            // Localized names for a promotion, each with its own key and an OrderIndex. Name is
            // required and limited to 45 characters.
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

            // SalesCategory has required BranchID, CompanyID and Name, IsDeleted and IsParent
            // flags and an optional ParentId with no relationship. Menu items and lines refer to
            // it only through unchecked SalesCategoryID ints.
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

            // SalesReceipt holds per-company receipt layout: NOT NULL show flags, NOT NULL size
            // ints and optional unbounded HeaderText and FooterText. Its languages are in
            // MapperSalesReceipt_Language, deleted with it.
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

            // The Shift entity maps to the table employee_calendar_event. Start and End are
            // required DateTimes, and StaffID is a NOT NULL int with no foreign key. StaffTypeID
            // is optional with SetNull, so deleting a staff type keeps its shifts and clears their
            // StaffTypeID.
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

            // ShiftSlot has required Start and End times, a nullable Name of up to 45 characters,
            // and IsParent, ParentId and OrderIndex columns with no relationships.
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

            // Staff has a generated int key and required BranchID, CompanyID and PosPin, the pin
            // limited to 32 characters. Invoice and Order reference staff with Restrict, so a
            // staff member who created any invoice or order cannot be deleted. Payouts and
            // staff-type assignments go with the staff member by cascade.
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

                    // OtRate is a NOT NULL double and Salary a NOT NULL decimal. SalaryType is
                    // nullable, unbounded text, and the schema does not constrain it.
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

            // StaffPermissions rows are tied to a StaffType through StaffTypeID with cascade, so
            // deleting the type deletes them. StaffID is a NOT NULL int with no foreign key, and
            // each permission is a NOT NULL bool.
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

                    // EmployeeDiscount is a NOT NULL double with no range constraint in the model.
                    b.Property<double>("EmployeeDiscount");

                    b.Property<bool>("GiftCardSell");

                    b.Property<bool>("IsForSelfOrderUser");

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

                    b.HasIndex("StaffTypeID");

                    b.ToTable("staff_permissions");
                });

            // StaffType carries the same permission flags as StaffPermissions plus IsDeleted,
            // TimeInterval and a required CompanyID. Deleting a type cascades to its permissions
            // rows and staff assignments and sets Shift.StaffTypeID to NULL.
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

                    b.Property<bool>("IsForSelfOrderUser");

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

            // SyncData rows have a string key generated on add, a required Action of up to 100
            // characters, and a NOT NULL IsUploaded flag.
            modelBuilder.Entity("ValdeTia.Models.SyncData", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Action")
                        .IsRequired()
                        .HasMaxLength(100);

                    // Data is a required byte array stored as MEDIUMBLOB, a MySQL type that holds
                    // up to 16,777,215 bytes per value. A larger payload is rejected by the
                    // column.
                    b.Property<byte[]>("Data")
                        .IsRequired()
                        .HasColumnType("MEDIUMBLOB");

                    b.Property<bool>("IsUploaded");

                    // LastUpdate is a concurrency token whose value the database sets on insert
                    // and update. For example, two contexts load a row with the same LastUpdate
                    // value, and the first saves, so the database sets a new value. The second
                    // context's UPDATE or DELETE then matches no row because its WHERE still
                    // compares the old value, and EF Core throws DbUpdateConcurrencyException.
                    b.Property<DateTime?>("LastUpdate")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate();

                    b.HasKey("Id");

                    b.ToTable("sync_data");
                });

            // Tax has required BranchId, CompanyId and Name, a NOT NULL double Rate and an
            // InclusiveTax flag. Deleting a tax cascades to its category, item and order-type
            // mappings. Order and invoice tax rows keep their own copies of Name and TaxRate.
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

                    // TaxSectionId is a NOT NULL int with no relationship in this model, and
                    // TaxNumber is optional text of up to 45 characters.
                    b.Property<int>("TaxSectionId");

                    b.HasKey("Id");

                    b.ToTable("tax");
                });

            // TipsSetting stores up to four tip values in the nullable doubles Tip1 to Tip4.
            // GratutityCondition and GratutityPercentage are also nullable, so any of them can be
            // left unset.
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

            // Variant belongs to a VariantGroup through the required VariantGroupID and is deleted
            // with it. That cascade fails while an order line or invoice line variant still
            // references the variant, because those links are Restrict.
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

            // VariantGroup has required BranchId, CompanyID, Icon and Unicode and separate NOT
            // NULL IsActive, IsDeleted and IsEnabled flags. Deleting a group cascades to its
            // variants, names and menu mappings.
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

            // Localized variant group names. FullName is required, ShortName optional, both
            // limited to 45 characters, and rows cascade with the group.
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

            // Localized variant names in the same shape as the group names, cascading with the
            // variant.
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

            // Version has a generated Id and a required Number of up to 10 characters.
            modelBuilder.Entity("ValdeTia.Models.Version", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Number")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("version");

                    // One row is seeded with Id 1. Changing its Number here changes the seed data,
                    // which a later model diff reports as an update to that row.
                    b.HasData(
                        new { Id = 1, Number = "0.9.6" }
                    );
                });

            // VoidReason has required BranchId, CompanyID and Name and IsDeleted and IsParent
            // flags. Order.VoidReasonId references it with Restrict, so a reason used by any order
            // cannot be deleted.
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

            // From here on, each Entity block only adds relationships to types declared above.
            // HasOne with a null navigation means the dependent class has no reference back to the
            // principal, while WithMany names the principal's collection. OnDelete sets what the
            // database foreign key does when the principal row is deleted.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    b.HasOne("ValdeTia.Models.Branch", null)
                        .WithMany("OpenDays")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Cascade here removes card invoice lines with their invoice. Together with the
            // payment mapping cascade further down, deleting a CardInvoice clears both its lines
            // and its payment rows.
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

            // Both foreign keys on Component cascade. The InventoryItem side has a navigation
            // named InventoryItem but no collection on the item.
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

            // Removing a Component also removes each of its cost-unit rows.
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

            // CostPriceList on InventoryItem is the collection filled from these rows, and
            // deleting the item deletes them.
            modelBuilder.Entity("ValdeTia.Models.CostPrice", b =>
                {
                    b.HasOne("ValdeTia.Models.InventoryItem", null)
                        .WithMany("CostPriceList")
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // The foreign key is optional, since PaymentId is nullable, but it still cascades.
            // Rows with a PaymentId go when their MapperInvoice_PaymentType row is deleted,
            // including when that row is itself removed by an invoice or payment type cascade.
            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b =>
                {
                    b.HasOne("ValdeTia.Models.MapperInvoice_PaymentType", null)
                        .WithMany("CreditCardTransactions")
                        .HasForeignKey("PaymentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Customer is linked to Branch with cascade, so deleting a branch deletes its
            // customers unless an order still references one of them. The Membership link below
            // sets no OnDelete, so EF Core's default for optional relationships applies.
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

            // A decoration is removed when its section or the object shape it uses is deleted.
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

            // All three table links cascade. Removing a section, object shape or table type
            // deletes the tables that use it and, through MapperFloorTable_Order's cascade on
            // TableId, their order mappings.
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
                        .HasForeignKey("TableTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // All three invoice links are Restrict. The database refuses to delete a branch, staff
            // member or order type while invoices point at it, so those invoices must be handled
            // first.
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

            // Lines go with their invoice. The MenuItem link is Restrict, so the item must outlive
            // every invoice line that names it.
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

            // Both links cascade. Deleting a Promotion quietly removes its invoice line promotion
            // rows, while order line promotion rows block the same delete.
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

            // The variant side is Restrict, so a variant cannot be removed while any invoice line
            // variant row uses it.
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

            // ModifierItem is Restrict, so modifier items used on invoice lines cannot be deleted.
            // The parent line cascade still removes these rows when the line goes.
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

            // Both sides cascade. Deleting an Image removes it from every branch's ad list, and
            // deleting a branch removes its ad image rows but not the images themselves.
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

            // Deleting a display format or a POS display setting deletes the mapping rows that
            // reference it.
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

            // FloorSectionTableId is optional and sets no OnDelete, so EF Core's default applies.
            // TableId, which is also the primary key, cascades, so deleting a table deletes its
            // mapping row.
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

            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b =>
                {
                    b.HasOne("ValdeTia.Models.KitchenReceipt", null)
                        .WithMany("Languages")
                        .HasForeignKey("KitchenReceiptId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperLabelItem_Language", b =>
                {
                    b.HasOne("ValdeTia.Models.LabelFormat", null)
                        .WithMany("ItemLanguages")
                        .HasForeignKey("LabelFormatId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperLabelModifier_Language", b =>
                {
                    b.HasOne("ValdeTia.Models.LabelFormat", null)
                        .WithMany("ModifierLanguages")
                        .HasForeignKey("LabelFormatId")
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

            // The Printer navigation resolves to MapperCompany_Printer, so deleting a company
            // printer row removes its category printer assignments.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Printer", b =>
                {
                    b.HasOne("ValdeTia.Models.MapperCompany_Printer", "Printer")
                        .WithMany()
                        .HasForeignKey("PrinterID")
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

            // MenuItem.ModifierGroups is filled from these rows, and both sides cascade.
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

                    b.HasOne("ValdeTia.Models.MapperCompany_Printer", "Printer")
                        .WithMany()
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a menu item or a tax removes the mapping between them.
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

            // MenuCategories on Menu is filled from these rows. Both sides cascade.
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

            // Promotion.MenuCategories is filled from these rows, and the category side also
            // cascades.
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

            // MenuItem.PromotionList and Promotion.MenuItems are both filled from these rows.
            // Deleting either side removes the pairing.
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

            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b =>
                {
                    b.HasOne("ValdeTia.Models.SalesReceipt", null)
                        .WithMany("Languages")
                        .HasForeignKey("SalesReceiptID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Staff.PermissionsList is filled from these assignment rows. Deleting the staff
            // member or the staff type removes them.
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

            // Tax.ExcludedOrderTypes is filled from these rows, and deleting the order type also
            // removes them.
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

            // Image uses SetNull, so deleting an image clears ImageID on its menu items.
            // MenuCategory uses Cascade, so deleting a category deletes its items, which in turn
            // cascade to names, prices and mappings but are blocked by order or invoice lines.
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

            // Every price row goes with its menu item.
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

            // ModifierItem is Restrict and OrderDetails is Cascade. Deleting an order removes its
            // modifier rows, but a modifier item still used in any order cannot be deleted.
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

            // ModifierItems on ModifierGroup is filled here, and deleting the group deletes its
            // items.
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

            // Every Order relationship is Restrict. The database refuses to delete a branch, staff
            // member, customer, order type or void reason that any order still references. Because
            // Customer cascades from Branch, deleting a branch with ordering customers fails on
            // both links.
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

            // MenuItem is Restrict and Order is Cascade, so deleting an order takes its lines with
            // it, while a menu item on any line cannot be deleted.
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

            // The Promotion link here is Restrict. Deleting a promotion applied to any order line
            // is refused, even though its invoice line promotion rows would cascade.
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

            // Variants on order lines are Restrict, like those on invoice lines.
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

            // Both Payout links cascade. Deleting a payment type or a staff member deletes the
            // matching payouts.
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

            // SetNull keeps shifts when their staff type is deleted, leaving StaffTypeID NULL.
            modelBuilder.Entity("ValdeTia.Models.Shift", b =>
                {
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            // StaffPermissions rows are deleted with their staff type.
            modelBuilder.Entity("ValdeTia.Models.StaffPermissions", b =>
                {
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Variants are deleted with their group, but the Restrict links from order and invoice
            // line variants can block that cascade.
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
        }
    }
}
