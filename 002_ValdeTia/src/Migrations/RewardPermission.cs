/*
 * Adds two permission flags to the staff_type table, writes a new Number into the version row with
 * ID 1, and carries the full entity model the database should match once that is done. Up adds
 * RewardRedeem and RewardReload as NOT NULL boolean columns that default to false, then updates
 * the version row; Down drops both columns again. BuildTargetModel rebuilds the model in two
 * passes. The first pass gives each entity, named by string, its columns, key, indexes, table and
 * seed rows. The second pass reopens entities to wire up their relationships and delete rules. EF
 * Core calls Up or Down when it moves the database across this migration, and reads the target
 * model for the schema state that results.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
namespace ValdeTia.Migrations {
    /// <summary>
    /// Binds this migration to SolmerenDbContext, so EF Core lists and applies it only for that
    /// context. Once Up has run, EF Core records the migration id in its history table. EF Core
    /// orders migrations by that id, and changing the id makes EF Core treat the migration as new
    /// and unapplied.
    /// </summary>
    [DbContext(typeof(SolmerenDbContext))]
   [Migration("20200714230036_RewardPermission")]
    public class RewardPermission : Migration {
        /// <summary>
        /// Runs when the database moves forward past this migration. It holds three independent
        /// operations that run in the order written. Both staff_type and version must already
        /// exist, because neither table is created here and AddColumn and UpdateData fail against a
        /// missing table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder) {
            // Passing nullable: false together with defaultValue: false lets a NOT NULL column be
            // added to a table that already holds rows, because the database fills existing rows
            // from the default. A staff_type table with 12 rows ends up with 12 rows whose
            // RewardRedeem is false, so no existing staff type gains the permission until it is
            // set explicitly.
            migrationBuilder.AddColumn<bool>(name: "RewardRedeem", table: "staff_type", nullable: false, defaultValue: false);

            // Uses the same pattern as RewardRedeem, so every existing staff type starts with
            // RewardReload set to false. An INSERT that leaves the column out also receives false
            // from the column default.
            migrationBuilder.AddColumn<bool>(name: "RewardReload", table: "staff_type", nullable: false, defaultValue: false);

            // Finds the row of version whose ID column equals 1 and overwrites only its Number
            // column, leaving other columns and rows untouched. The key value 1 is the Id of the
            // row seeded for Version in BuildTargetModel. The new string "1.6.03" has 6
            // characters, within the 10-character limit the model sets on Number.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "ID",
                keyValue: 1,
                column: "Number",
                value: "1.6.03");
        }

        /// <summary>
        /// Runs when the database is rolled back to an earlier migration. It reverses the schema
        /// change of Up by removing the two columns Up added.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder) {
            // Dropping the column discards every stored RewardRedeem value. If Up runs again
            // later, the column comes back with false in every row, not with the values it held
            // before.
            migrationBuilder.DropColumn(name: "RewardRedeem", table: "staff_type");

            // This drop does not depend on the RewardRedeem drop, so the order of the two
            // operations does not matter. RewardReload values are lost in the same way.
            migrationBuilder.DropColumn(name: "RewardReload", table: "staff_type");
        }

        /// <summary>
        /// Describes the model as it stands after Up, so StaffType includes RewardRedeem and
        /// RewardReload. EF Core reads this target model when it handles this migration, so the
        /// model must match the schema Up produces. Entities are named by string and configured
        /// through untyped Property calls. The description therefore does not depend on the current
        /// shape of the model classes and stays fixed if those classes change.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder) {
            // Neither annotation creates a table or column. ProductVersion records an EF Core
            // version string on the model. Relational:MaxIdentifierLength tells the relational
            // layer that identifiers may be at most 64 characters, and EF Core truncates the names
            // it builds for keys, indexes and foreign keys to that length.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Attendance has no relationship declared in the second pass. StaffID, StaffTypeID,
            // BranchID and ShiftID are therefore plain columns with no database foreign key behind
            // them, and nothing stops a row from naming a staff member or shift that does not
            // exist.
            modelBuilder.Entity("ValdeTia.Models.Attendance", b => {
                // An int key marked ValueGeneratedOnAdd is left for the database to assign on
                // insert. A new row is saved without an ID, and EF Core reads the assigned value
                // back into the entity after SaveChanges.
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                // IsRequired makes the column NOT NULL, and HasMaxLength(32) sizes it for at most
                // 32 characters. EF Core does not check the length when saving, so the database
                // column is what enforces the limit.
                b.Property<string>("BranchID")
                    .IsRequired()
                    .HasMaxLength(32);

                b.Property<DateTime>("Date");

                // End is DateTime? and maps to a nullable column, so a row can exist before it has
                // an end time. Value-type properties such as Date, IsLate and LateMins are NOT
                // NULL because their CLR types cannot hold null.
                b.Property<DateTime?>("End");

                b.Property<bool>("IsCompleted");

                b.Property<bool>("IsLate");

                b.Property<bool>("IsLeaveEarly");

                b.Property<bool>("IsOTRequest");

                b.Property<bool>("IsOverTime");

                // LateMins, Mins and OverMins are doubles, so fractional minutes such as 7.5 are
                // stored as they are rather than rounded to whole minutes.
                b.Property<double>("LateMins");

                b.Property<double>("Mins");

                b.Property<int>("OtRequestStatus");

                b.Property<double>("OverMins");

                b.Property<string>("ShiftID")
                    .IsRequired()
                    .HasMaxLength(32);

                // ShiftTitle has a length limit but no IsRequired, so it is a nullable column of
                // at most 45 characters. The same applies to Title further down.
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

                // ToTable sets the database table name, so the table is called attendance whatever
                // the entity is named. The same call closes every entity block in this model.
                b.ToTable("attendance");
            });

            // A small table with no relationships. TerminalIP has neither a length limit nor
            // IsRequired, so it maps to the provider's default nullable type for strings with no
            // length.
            modelBuilder.Entity("ValdeTia.Models.BatchCloseTime", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<DateTime>("LastBatchCloseTime");

                b.Property<string>("TerminalIP");

                b.HasKey("Id");

                b.ToTable("batch_close_time");
            });

            // Branch is the principal of several relationships declared in the second pass. Its
            // BranchOpenDay, MapperBranch_AdImage and Customer rows cascade when it is deleted.
            // Order and Invoice refer to it with Restrict, so deleting a branch fails while any
            // order or invoice points at it.
            modelBuilder.Entity("ValdeTia.Models.Branch", b => {
                // A string key marked ValueGeneratedOnAdd and limited to 32 characters. The
                // annotation marks the key as value-generated on insert in the model.
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                // AutoCloseOutTime is a non-nullable DateTime, so every branch row holds a value
                // here even when DoAutoCloseout is false.
                b.Property<DateTime>("AutoCloseOutTime");

                b.Property<string>("City")
                    .HasMaxLength(45);

                // CompanyID is NOT NULL, but no relationship to Company is declared, so the
                // database does not check that the company exists.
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

                // Status is a plain NOT NULL int, and nothing in this model limits its range.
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

            // Open-day rows belong to a branch through BranchId, which the second pass makes a
            // cascading foreign key to Branch.ID. Deleting a branch removes all of its open-day
            // rows.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("BranchId")
                    .IsRequired()
                    .HasMaxLength(32);

                // The only key is Id, so nothing prevents two rows with the same BranchId and Day.
                // Day is an int with no range set here.
                b.Property<int>("Day");

                b.Property<DateTime?>("End");

                b.Property<bool>("IsEnabled");

                b.Property<DateTime?>("Start");

                b.HasKey("Id");

                // The index on BranchId backs the foreign key declared in the second pass, so the
                // database can find a branch's rows, including during the cascade, without
                // scanning the table.
                b.HasIndex("BranchId");

                b.ToTable("branch_open_day");
            });

            // CardInvoice is the principal of two cascading relationships declared in the second
            // pass: CardInvoiceDetails through DetailsList and MapperCardInvoice_PaymentType
            // through PaymentList. Deleting a card invoice removes both kinds of child row.
            modelBuilder.Entity("ValdeTia.Models.CardInvoice", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                b.Property<int>("AddedBy");

                b.Property<string>("BranchID")
                    .IsRequired()
                    .HasMaxLength(32);

                b.Property<int?>("CanceledBy");

                // CardOrderID is NOT NULL, but it is not a foreign key in this model, so the
                // database does not tie it to a card_order row.
                b.Property<string>("CardOrderID")
                    .IsRequired()
                    .HasMaxLength(32);

                // No column type is given for decimal properties anywhere in this model, so the
                // provider's default decimal precision and scale apply to every money column.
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

            // Each detail row hangs off a CardInvoice through the required CardInvoiceID. The
            // index declared below backs that cascading foreign key.
            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                b.Property<decimal>("Amt");

                b.Property<string>("CardInvoiceID")
                    .IsRequired()
                    .HasMaxLength(32);

                b.Property<string>("CardNum");

                b.Property<int>("CardType");

                // CertificateID is int?, so a detail row need not name a certificate. No
                // relationship to Certificate is declared, so a non-null value is not checked
                // either.
                b.Property<int?>("CertificateID");

                b.Property<int>("Qty");

                b.Property<decimal>("TotalAmt");

                b.Property<int>("TranType");

                b.HasKey("ID");

                b.HasIndex("CardInvoiceID");

                b.ToTable("card_invoice_details");
            });

            // CardOrder is the parent of CardOrderDetails through DetailsList, and deleting an
            // order deletes its details. AddedBy, CanceledBy and ModifiedBy are plain int columns
            // with no foreign key; only AddedBy is NOT NULL.
            modelBuilder.Entity("ValdeTia.Models.CardOrder", b => {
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

            // Shaped like CardInvoiceDetails but on the order side. CardOrderID is required,
            // indexed, and cascades from CardOrder.
            modelBuilder.Entity("ValdeTia.Models.CardOrderDetails", b => {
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

            // A minimal table with an auto-assigned int key and an optional, unbounded CompanyID.
            // CardOrderDetails and CardInvoiceDetails refer to certificates only through
            // CertificateID columns that have no foreign key.
            modelBuilder.Entity("ValdeTia.Models.Certificate", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<string>("CompanyID");

                b.HasKey("ID");

                b.ToTable("certificate");
            });

            // A settings row made almost entirely of bool flags and int sizes. Every bool and int
            // here is a NOT NULL column. When a property is left unset, EF Core writes its CLR
            // default, false or 0, on insert.
            modelBuilder.Entity("ValdeTia.Models.CloseOutReportSetting", b => {
                // The key is a string marked ValueGeneratedOnAdd with no length limit.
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

                b.Property<bool>("CouponPayment");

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

                // HeaderText is nullable and unbounded, so a header of any length can be stored.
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

                b.Property<bool>("ServiceCharge");

                b.Property<bool>("ShowCashierInfo");

                b.Property<bool>("ShowCashierStation");

                b.Property<bool>("ShowHeader");

                b.Property<bool>("ShowLogo");

                b.Property<bool>("ShowStoreInfo");

                b.Property<bool>("ShowTimeOfActions");

                b.Property<bool>("StationPayments");

                b.Property<int>("StoreInfoSize");

                b.Property<bool>("Surcharge");

                b.Property<bool>("TableGuest");

                b.Property<bool>("TakeOutPaymentBreakdown");

                b.Property<bool>("TaxSummary");

                b.Property<int>("TimeOfActionSize");

                b.Property<bool>("TipSummary");

                b.Property<bool>("TipsBreakdown");

                b.Property<bool>("UnpaidOrder");

                b.Property<bool>("VoidOrderBreakdown");

                b.Property<bool>("VoucherPayment");

                b.HasKey("ID");

                b.ToTable("close_out_report_setting");
            });

            // Holds a LastCloseOutTime per auto-numbered row. Nothing in this model limits the
            // table to a single row.
            modelBuilder.Entity("ValdeTia.Models.CloseOutTime", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<DateTime>("LastCloseOutTime");

                b.HasKey("Id");

                b.ToTable("close_out_time");
            });

            // Company is not the principal of any relationship in this model. Other tables hold
            // CompanyID strings without a foreign key to it, so deleting a company triggers no
            // cascade or restriction anywhere.
            modelBuilder.Entity("ValdeTia.Models.Company", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                b.Property<string>("City")
                    .HasMaxLength(45);

                // CompanyName is the only required column besides the key. The contact and address
                // columns are all nullable, each with a fixed length limit.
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

            // Component sits between Composition and InventoryItem, and both of its foreign keys
            // cascade. Deleting either the composition or the inventory item removes the
            // component, and its ComponentCostUnit rows cascade in turn.
            modelBuilder.Entity("ValdeTia.Models.Component", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<int>("CompositionID");

                b.Property<int>("InventoryItemID");

                b.HasKey("Id");

                // Each foreign key gets its own index. Neither column is part of the key Id, so
                // neither can use the key's index for lookups.
                b.HasIndex("CompositionID");

                b.HasIndex("InventoryItemID");

                b.ToTable("component");
            });

            // The composite key (ComponentId, VariantId) allows at most one cost-unit row per
            // VariantId value for a given component.
            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b => {
                // Neither key column is value-generated, so both must be set before a row is
                // inserted.
                b.Property<int>("ComponentId");

                b.Property<int>("VariantId");

                b.Property<double>("CostUnit");

                // ComponentId is the leading key column, so the key's index already serves lookups
                // by it, and no separate index is declared for the foreign key to Component.
                // VariantId takes part in no relationship in this model.
                b.HasKey("ComponentId", "VariantId");

                b.ToTable("component_cost_unit");
            });

            // Composition is the principal of Component through ComponentList and of
            // CompositionName through NameList, and both cascade. CompositionGroupID,
            // MenuCategoryID and MenuItemID are plain ints with no foreign key.
            modelBuilder.Entity("ValdeTia.Models.Composition", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<string>("CompanyId")
                    .IsRequired()
                    .HasMaxLength(32);

                b.Property<int>("CompositionGroupID");

                b.Property<string>("Description");

                // IsDeleted is only a column. Setting it triggers no foreign key action, while
                // deleting the row outright fires the cascades to components and names.
                b.Property<bool>("IsDeleted");

                b.Property<int>("MenuCategoryID");

                b.Property<int>("MenuItemID");

                b.Property<int>("OrderIndex");

                b.HasKey("ID");

                b.ToTable("composition");
            });

            // The composite key (LanguageID, CompositionID) allows one name per language per
            // composition. Composition 7 can have one row for language 1 and another for language
            // 2, but a second row for language 1 and composition 7 violates the key.
            modelBuilder.Entity("ValdeTia.Models.CompositionName", b => {
                b.Property<int>("LanguageID");

                b.Property<int>("CompositionID");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.HasKey("LanguageID", "CompositionID");

                // CompositionID is the second key column, so the key's index cannot serve lookups
                // by CompositionID alone. This index backs the cascading foreign key to
                // Composition.
                b.HasIndex("CompositionID");

                b.ToTable("composition_name");
            });

            // Cost and stock figures for an inventory item, one row per ID. The foreign key to
            // InventoryItem cascades, so deleting the item deletes all of its CostPrice rows.
            modelBuilder.Entity("ValdeTia.Models.CostPrice", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                // ActualStockQty, LowStockQty, MaxStockQty and TargetStockQty are double?, so each
                // can be missing. CurrentStockQty, CurrentSaleQty and LastReportedDamaged are NOT
                // NULL doubles.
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

            // A transaction optionally belongs to a MapperInvoice_PaymentType row through
            // PaymentId, and that relationship cascades. Deleting the payment row deletes the
            // transaction. Deleting the invoice does too, because the invoice's payment rows
            // cascade first.
            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b => {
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

                // InvoiceId is a nullable string with no foreign key. PaymentId is the only column
                // here tied to another table.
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

                // Signature is nullable and has no length limit.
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

                // This index backs the cascading PaymentId foreign key, so the database can find
                // the transactions of a payment row without a full scan.
                b.HasIndex("PaymentId");

                b.ToTable("credit_card_transaction");
            });

            // Only an auto-assigned Id and a required, unbounded Name. CreditCardTypeId on
            // MapperInvoice_PaymentType refers to these rows by value, with no foreign key.
            modelBuilder.Entity("ValdeTia.Models.CreditCardType", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Name")
                    .IsRequired();

                b.HasKey("Id");

                b.ToTable("credit_card_type");
            });

            // The key is Name itself, so two custom payment types cannot share a name. EF Core
            // does not let a tracked entity's key change, so renaming a type takes a delete and an
            // insert.
            modelBuilder.Entity("ValdeTia.Models.CustomPaymentType", b => {
                b.Property<string>("Name")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                b.Property<string>("Icon");

                b.Property<int>("Index");

                b.Property<string>("Unicode");

                b.HasKey("Name");

                b.ToTable("custom_payment_type");
            });

            // Customer depends on Branch with cascade delete and optionally on Membership. It is
            // the principal of CustomerAddress and CustomerPhone, both cascading. Order refers to
            // it with Restrict, so deleting a customer who has an order fails, and so does a
            // branch delete that would cascade to that customer.
            modelBuilder.Entity("ValdeTia.Models.Customer", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<DateTime?>("Birthday");

                // BranchID is required, so every customer belongs to a branch. It is the foreign
                // key of the cascading relationship to Branch.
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

                b.Property<string>("Gender");

                // ImageID is a nullable, unbounded string with no foreign key to Image.
                b.Property<string>("ImageID");

                b.Property<bool>("IsDeleted");

                b.Property<string>("LName")
                    .HasMaxLength(45);

                b.Property<DateTime?>("LastActive");

                // MembershipID is int?, so a customer may have no membership. Because this foreign
                // key is nullable, the Membership relationship is optional.
                b.Property<int?>("MembershipID");

                b.Property<string>("Notes");

                // Points and Spending are single-precision floats, so large or finely split values
                // are rounded on storage. For example, 16777217 cannot be held exactly and is
                // stored as 16777216.
                b.Property<float>("Points");

                b.Property<float>("Spending");

                b.Property<int>("Visits");

                b.HasKey("ID");

                // The indexes on BranchID and MembershipID back the two foreign keys declared for
                // Customer in the second pass.
                b.HasIndex("BranchID");

                b.HasIndex("MembershipID");

                b.ToTable("customer");
            });

            // An address belongs to a customer through CustomerID and is deleted with that
            // customer. CustomerID is nullable, so a row with no customer is allowed, and no
            // customer delete ever reaches it.
            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<string>("City")
                    .HasMaxLength(100);

                b.Property<string>("CustomerID")
                    .HasMaxLength(36);

                // Latitude and Longitude are NOT NULL doubles. An address saved without
                // coordinates set is written with 0 for both.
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

            // Owned by Customer in the same way as CustomerAddress: the cascading CustomerID is
            // optional. Phone is limited to 20 characters and Extention to 10.
            modelBuilder.Entity("ValdeTia.Models.CustomerPhone", b => {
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

            // Holds a sequence counter with the time it was last updated. OrderType is int? with
            // no foreign key.
            modelBuilder.Entity("ValdeTia.Models.DailySeq", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<DateTime>("LastUpdate");

                b.Property<int?>("OrderType");

                b.Property<int>("SeqNumber");

                b.HasKey("Id");

                b.ToTable("daily_seq");

                // Seeds one row with key 1, SeqNumber 0 and a fixed LastUpdate, leaving OrderType
                // null. EF Core matches seed rows by key, so changing these values in a later
                // model produces an update of row 1 rather than an insert of a new row.
                b.HasData(
                    new {
                        Id = 1,
                        LastUpdate = new DateTime(2019, 5, 17, 6, 0, 0, 0, DateTimeKind.Unspecified),
                        SeqNumber = 0
                    }
                );
            });

            // DiscountSetting is the principal of MapperDiscountSetting_OrderType and
            // MapperDiscountSetting_PaymentType, and both cascade. Deleting a discount setting
            // removes its order-type and payment-type links.
            modelBuilder.Entity("ValdeTia.Models.DiscountSetting", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<bool>("Auto");

                b.Property<string>("BranchId")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("CompanyId")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<bool>("Index");

                b.Property<string>("Name");

                b.Property<double>("Rate");

                b.Property<int>("RateType");

                b.HasKey("ID");

                b.ToTable("discount_setting");
            });

            // FloorSection is the principal of FloorSectionDecoration through DecorationList and
            // of FloorSectionTable through TableList, and both cascade. Deleting a section removes
            // its tables. Each table's MapperFloorTable_Order row, keyed by that table, is removed
            // in turn.
            modelBuilder.Entity("ValdeTia.Models.FloorSection", b => {
                // A string key limited to 45 characters, the same limit as the SectionId columns
                // that refer to it.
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

                // Height and Width are NOT NULL doubles. The decorations and tables inside a
                // section also use doubles for their size and for X and Y.
                b.Property<double>("Height");

                b.Property<string>("Name")
                    .IsRequired();

                b.Property<int>("OrderIndex");

                b.Property<double>("Width");

                b.HasKey("Id");

                b.ToTable("floor_section");
            });

            // A decoration belongs to a section through the required SectionId, which is indexed
            // and cascades. SectionObjectId is a plain int with no foreign key to
            // FloorSectionObjectType.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionDecoration", b => {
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

                b.ToTable("floor_section_decoration");
            });

            // A lookup table of required names with no relationships declared in this model.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionObjectType", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.HasKey("Id");

                b.ToTable("floor_section_object_type");
            });

            // A table on a floor plan. Its required SectionId cascades from FloorSection, and its
            // optional TableTypeId points at FloorSectionTableType. It is the principal of
            // MapperFloorTable_Order through two separate foreign keys, TableId and
            // FloorSectionTableId.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionTable", b => {
                b.Property<string>("Id")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<string>("Color");

                b.Property<double>("Height");

                b.Property<string>("Name")
                    .HasMaxLength(200);

                b.Property<string>("Owner");

                b.Property<int>("Rotation");

                // SeatTime is nullable, while Seats and TableStatus are NOT NULL ints.
                b.Property<DateTime?>("SeatTime");

                b.Property<int>("Seats");

                b.Property<string>("SectionId")
                    .IsRequired()
                    .HasMaxLength(45);

                b.Property<int>("SectionObjectId");

                b.Property<int>("TableStatus");

                // When TableTypeId is not null it must match an existing FloorSectionTableType Id,
                // because the second pass makes it a foreign key.
                b.Property<string>("TableTypeId");

                b.Property<double>("Width");

                b.Property<double>("X");

                b.Property<double>("Y");

                b.HasKey("Id");

                b.HasIndex("SectionId");

                // Both indexes back foreign keys: SectionId to FloorSection and TableTypeId to
                // FloorSectionTableType.
                b.HasIndex("TableTypeId");

                b.ToTable("floor_section_table");
            });

            // FloorSectionTable.TableTypeId refers to this table. That key is nullable and no
            // OnDelete is set, so EF Core's default for optional relationships applies, and the
            // database does not delete floor tables when their type is deleted.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionTableType", b => {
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

            // Image is the principal of MenuItem.ImageID with SetNull, so deleting an image clears
            // that column on the menu items that used it. It is also the principal of
            // MapperBranch_AdImage with cascade, so the image's branch links are deleted.
            modelBuilder.Entity("ValdeTia.Models.Image", b => {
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

            // InventoryItem is the principal of CostPrice through CostPriceList and of Component,
            // and both cascade. InventoryGroupID, MenuItemID and VendorID are nullable ints with
            // no foreign key.
            modelBuilder.Entity("ValdeTia.Models.InventoryItem", b => {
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

                // SaleToStockUnitRatio is a NOT NULL double, so every item carries a ratio,
                // written as 0 when none is set.
                b.Property<double>("SaleToStockUnitRatio");

                b.Property<string>("SaleUnitType")
                    .HasMaxLength(45);

                b.Property<string>("StockUnitType")
                    .HasMaxLength(45);

                b.Property<int?>("VendorID");

                b.HasKey("ID");

                b.ToTable("inventory_item");
            });

            // Invoice refers to Branch, to Staff through CreatedBy and to OrderType, all with
            // Restrict, so none of those rows can be deleted while an invoice points at them. It
            // owns DetailsList, DiscountList, SurchargeList, TaxList and PaymentList, and all of
            // them cascade. Through PaymentList, deleting an invoice also reaches the
            // CreditCardTransaction rows of its payments.
            modelBuilder.Entity("ValdeTia.Models.Invoice", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("BalanceAmt");

                b.Property<string>("BranchID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<decimal>("CashTipValue");

                b.Property<decimal>("ChangeAmt");

                b.Property<DateTime?>("CloseTime");

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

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
                    .HasMaxLength(20);

                b.Property<DateTime>("InvoiceTime");

                b.Property<bool>("IsCakeOrder");

                b.Property<bool>("IsLastCheck");

                b.Property<bool>("IsReprint");

                b.Property<int>("NumOfGuest");

                b.Property<int>("OrderBy");

                b.Property<decimal>("OrderDiscountAmt");

                // OrderID is NOT NULL, but it is not a foreign key in this model, so the database
                // does not check it against the order table.
                b.Property<string>("OrderID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<int>("OrderSeqNum");

                b.Property<int>("OrderTypeID");

                b.Property<decimal>("PaidAmt");

                b.Property<string>("PickupLocation");

                b.Property<int>("PrintedCount");

                b.Property<decimal>("ServiceChargeAmt");

                // SplitIndex, SplitTotal and SplitType are NOT NULL ints, and nothing in the
                // schema relates their values to each other.
                b.Property<int>("SplitIndex");

                b.Property<int>("SplitTotal");

                b.Property<int>("SplitType");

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

                b.Property<decimal>("TotalSurchargeAmt");

                b.Property<decimal>("TotalTaxAmt");

                b.Property<int?>("VoidReasonId");

                b.Property<int?>("VoidedBy");

                b.HasKey("ID");

                // These three indexes back the Restrict foreign keys to Branch, Staff and
                // OrderType. A delete of any of those principals checks for referencing invoices,
                // and these indexes let the database find them without a full scan.
                b.HasIndex("BranchID");

                b.HasIndex("CreatedBy");

                b.HasIndex("OrderTypeID");

                b.ToTable("invoice");
            });

            // One line of an invoice. It cascades from Invoice through InvoiceID and from
            // OrderDetails through OrderDetailsId, and it restricts deletion of the MenuItem it
            // names. It owns discounts, promotions, tax items, variants and modifiers, all
            // cascading, so removing a line removes all five kinds of child row.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<string>("BranchId")
                    .IsRequired()
                    .HasMaxLength(45);

                b.Property<string>("Comment");

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<decimal>("DesignFee");

                // InvoiceID is nullable even though the relationship to Invoice cascades. A line
                // with no invoice is allowed, and no invoice delete reaches it.
                b.Property<string>("InvoiceID")
                    .HasMaxLength(36);

                b.Property<DateTime>("InvoiceTime");

                b.Property<bool>("IsUsingDesignFee");

                b.Property<decimal>("ItemCost");

                b.Property<int>("MenuCategoryId");

                b.Property<int?>("MenuGroupId");

                b.Property<int>("MenuItemID");

                // The foreign key on this column cascades from OrderDetails. Deleting an order
                // line therefore also deletes the invoice lines made from it, together with their
                // children.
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

                b.Property<decimal>("Weight");

                b.HasKey("ID");

                // Each of the three indexes backs one of this entity's foreign keys: InvoiceID,
                // MenuItemID and OrderDetailsId.
                b.HasIndex("InvoiceID");

                b.HasIndex("MenuItemID");

                b.HasIndex("OrderDetailsId");

                b.ToTable("invoice_details");
            });

            // A discount row on an invoice line, deleted with its line through DiscountList.
            // DiscountID is a nullable int with no foreign key, so the row's Name, Rate and Amt
            // stand on their own.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b => {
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

            // Tied to both InvoiceDetails and Promotion, and both relationships cascade. Deleting
            // a promotion therefore deletes the promotion rows recorded on invoice lines.
            // OrderDetailsID is unbounded and has no foreign key.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                b.Property<string>("Description");

                b.Property<string>("InvoiceDetailsID")
                    .HasMaxLength(36);

                b.Property<string>("OrderDetailsID");

                b.Property<int>("PromotionID");

                b.HasKey("ID");

                b.HasIndex("InvoiceDetailsID");

                b.HasIndex("PromotionID");

                b.ToTable("invoice_details_promotion");
            });

            // The composite key (InvoiceDetailsID, TaxID) allows one tax row per tax per invoice
            // line. Line "A" can carry tax 3 once, and a second row for ("A", 3) violates the key.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b => {
                // As a key column this string is NOT NULL even without IsRequired, because EF Core
                // never allows null key values.
                b.Property<string>("InvoiceDetailsID")
                    .HasMaxLength(36);

                b.Property<int>("TaxID");

                b.Property<decimal>("Amt");

                b.Property<string>("Name");

                b.Property<double>("TaxRate");

                // InvoiceDetailsID is the leading key column, so the key's index serves the
                // cascading foreign key to InvoiceDetails, and no extra index is declared for it.
                b.HasKey("InvoiceDetailsID", "TaxID");

                b.ToTable("invoice_details_tax_item");
            });

            // A link between an invoice line and a Variant, keyed by the pair. The line side
            // cascades and the Variant side is Restrict, so a variant used on any invoice line
            // cannot be deleted. A VariantGroup delete that would cascade to such a variant fails
            // as a whole.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b => {
                b.Property<string>("InvoiceDetailsID")
                    .HasMaxLength(36);

                b.Property<int>("VariantID");

                b.HasKey("InvoiceDetailsID", "VariantID");

                // VariantID is the second key column, so it gets its own index for the Restrict
                // foreign key.
                b.HasIndex("VariantID");

                b.ToTable("invoice_details_variant");
            });

            // Invoice-level discount rows, deleted with their invoice through DiscountList and
            // indexed on InvoiceID.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDiscount", b => {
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

            // Cascades from its invoice line and restricts deletion of the ModifierItem it names.
            // Because ModifierItem cascades from ModifierGroup, deleting a group whose items
            // appear on any invoice modifier row fails.
            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b => {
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

            // Invoice-level surcharge rows, deleted with the invoice through SurchargeList.
            // OrderID and SurchargeSettingID are plain nullable strings with no foreign key.
            modelBuilder.Entity("ValdeTia.Models.InvoiceSurcharge", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                b.Property<string>("InvoiceID");

                b.Property<bool>("IsAmtSurcharge");

                b.Property<string>("Name");

                b.Property<string>("OrderID");

                b.Property<decimal>("Rate");

                b.Property<int>("SurchargeBy");

                b.Property<string>("SurchargeSettingID");

                b.HasKey("ID");

                b.HasIndex("InvoiceID");

                b.ToTable("invoice_surcharge");
            });

            // Invoice-level tax rows have their own string key, so the same TaxID may appear more
            // than once for one invoice, whereas the line-level tax items are keyed by line and
            // tax. The rows cascade from Invoice through TaxList.
            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b => {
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

            // A receipt layout row made of flags and sizes, with no relationships. VirtualReceipt
            // holds a KitchenReceiptID string that is not a foreign key to this table.
            modelBuilder.Entity("ValdeTia.Models.KitchenReceipt", b => {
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

            // Another layout settings row. Its key is an unbounded string marked
            // ValueGeneratedOnAdd, and CompanyId is required.
            modelBuilder.Entity("ValdeTia.Models.LabelFormat", b => {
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

            // Links a branch to an image, keyed by the pair, so an image is linked to a given
            // branch at most once. Both sides cascade, so deleting either the branch or the image
            // removes the link.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b => {
                b.Property<string>("BranchId")
                    .HasMaxLength(36);

                b.Property<int>("ImageId");

                b.HasKey("BranchId", "ImageId");

                // BranchId leads the key and needs no extra index. ImageId is the second key
                // column, so it gets this index for its foreign key.
                b.HasIndex("ImageId");

                b.ToTable("mapper__branch__ad_image");
            });

            // The three-column key (PosDisplaySettingId, OrderDetailDisplayFormatId, OrderTypeId)
            // allows a format once per display setting and order type. Setting 2 may show format 4
            // for order type 1 and again for type 3, but not twice for type 1.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b => {
                b.Property<int>("PosDisplaySettingId");

                b.Property<int>("OrderDetailDisplayFormatId");

                b.Property<int>("OrderTypeId");

                b.HasKey("PosDisplaySettingId", "OrderDetailDisplayFormatId", "OrderTypeId");

                // Only OrderDetailDisplayFormatId gets an index: PosDisplaySettingId leads the
                // key, and OrderTypeId takes part in no relationship here.
                b.HasIndex("OrderDetailDisplayFormatId");

                b.ToTable("mapper__branch__order_detail_display_format");
            });

            // A payment line on a card invoice with its own string key, so one invoice may have
            // several lines with the same PaymentTypeID. The required CardInvoiceID cascades from
            // CardInvoice.
            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                b.Property<string>("CardInvoiceID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<int>("PaymentTypeID");

                b.HasKey("ID");

                b.HasIndex("CardInvoiceID");

                b.ToTable("mapper__card_invoice__payment_type");
            });

            // A per-company IsEnabled switch for an order type, keyed by (CompanyID, OrderTypeID),
            // so each pair appears once. The OrderType side cascades, and CompanyID has no foreign
            // key.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b => {
                b.Property<string>("CompanyID")
                    .HasMaxLength(36);

                b.Property<int>("OrderTypeID");

                b.Property<bool>("IsEnabled");

                b.HasKey("CompanyID", "OrderTypeID");

                b.HasIndex("OrderTypeID");

                b.ToTable("mapper__company__order_type");
            });

            // Same shape as MapperCompany_OrderType but with no relationship at all, so
            // PaymentTypeID is not checked against any table.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_PaymentType", b => {
                b.Property<string>("CompanyID")
                    .HasMaxLength(36);

                b.Property<int>("PaymentTypeID");

                b.Property<bool>("IsEnabled");

                b.HasKey("CompanyID", "PaymentTypeID");

                b.ToTable("mapper__company__payment_type");
            });

            // A link keyed by (DiscountSettingId, OrderTypeId). Only the discount-setting side is
            // a foreign key. It cascades, and as the leading key column it needs no separate
            // index.
            modelBuilder.Entity("ValdeTia.Models.MapperDiscountSetting_OrderType", b => {
                b.Property<string>("DiscountSettingId")
                    .HasMaxLength(36);

                b.Property<int>("OrderTypeId");

                b.HasKey("DiscountSettingId", "OrderTypeId");

                b.ToTable("mapper__discount_setting__order_type");
            });

            // Same as the order-type link but listing payment types. PaymentTypeId has no foreign
            // key.
            modelBuilder.Entity("ValdeTia.Models.MapperDiscountSetting_PaymentType", b => {
                b.Property<string>("DiscountSettingId")
                    .HasMaxLength(36);

                b.Property<int>("PaymentTypeId");

                b.HasKey("DiscountSettingId", "PaymentTypeId");

                b.ToTable("mapper__discount_setting__payment_type");
            });

            // Keyed by TableId alone, so each floor table has at most one row here at a time.
            // TableId is also a cascading foreign key to FloorSectionTable. FloorSectionTableId is
            // a second, optional foreign key to the same table that fills its OrderList
            // collection.
            modelBuilder.Entity("ValdeTia.Models.MapperFloorTable_Order", b => {
                b.Property<string>("TableId")
                    .HasMaxLength(45);

                b.Property<decimal>("AmountDue");

                b.Property<string>("BranchID")
                    .IsRequired()
                    .HasMaxLength(45);

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(45);

                // FloorSectionTableId is nullable and unbounded. It is indexed below because it is
                // not part of the key.
                b.Property<string>("FloorSectionTableId");

                b.Property<bool>("IsLocked");

                // OrderId is a plain string with no foreign key to the order table, so the
                // database does not check it.
                b.Property<string>("OrderId");

                b.Property<int>("PartySize");

                // ReleaseTime and SeatTime are NOT NULL DateTimes and SeatDuration is a double.
                // The schema does not link the three values.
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

            // One payment applied to an invoice, with its own string key, so an invoice can hold
            // several payments of the same type. It cascades from Invoice through PaymentList and
            // is itself the principal of CreditCardTransaction through PaymentId, also with
            // cascade.
            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<string>("BranchId")
                    .IsRequired()
                    .HasMaxLength(45);

                b.Property<string>("CardNumber");

                b.Property<int?>("CertificateID");

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<decimal>("CouponAmt");

                b.Property<string>("CouponID");

                b.Property<int?>("CreditCardTypeId");

                b.Property<string>("CustomName");

                b.Property<string>("CustomerID");

                b.Property<string>("InvoiceID")
                    .HasMaxLength(36);

                b.Property<DateTime>("InvoiceTime");

                // IsCouponRate, IsDeposit and IsVoided are NOT NULL flags. Setting IsVoided keeps
                // the row, whereas deleting the row would also delete its CreditCardTransaction
                // rows through the cascade.
                b.Property<bool>("IsCouponRate");

                b.Property<bool>("IsDeposit");

                b.Property<bool>("IsVoided");

                b.Property<string>("Note");

                b.Property<decimal>("OrderAmt");

                b.Property<decimal>("PaidAmt");

                b.Property<int>("PaymentTypeID");

                b.Property<string>("StaffName");

                b.Property<decimal>("TipsAmt");

                b.Property<int?>("VoucherGroupID");

                b.HasKey("ID");

                b.HasIndex("InvoiceID");

                b.ToTable("mapper__invoice__payment_type");
            });

            // A link keyed by (MenuCategoryID, ModifierGroupID) in which both sides cascade, so
            // deleting either a category or a modifier group removes the link. OrderIndex is
            // required. ParentMenuCategoryId and ParentModifierGroupId are nullable ints with no
            // foreign key.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_ModifierGroup", b => {
                b.Property<int>("MenuCategoryID");

                b.Property<int>("ModifierGroupID");

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentModifierGroupId");

                b.HasKey("MenuCategoryID", "ModifierGroupID");

                b.HasIndex("ModifierGroupID");

                b.ToTable("mapper__menu_category__modifyier_group");
            });

            // Keyed by (MenuCategoryId, TaxId). Only TaxId is a foreign key, cascading from Tax,
            // so deleting a tax removes its rows here. MenuCategoryId is not a foreign key in this
            // model.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Tax", b => {
                b.Property<int>("MenuCategoryId");

                b.Property<int>("TaxId");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentTaxId");

                b.HasKey("MenuCategoryId", "TaxId");

                b.HasIndex("TaxId");

                b.ToTable("mapper__menu_category__tax");
            });

            // Both sides cascade. OrderIndex is int? here, so a link may have no position, while
            // the modifier-group links require one.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_VariantGroup", b => {
                b.Property<int>("MenuCategoryID");

                b.Property<int>("VariantGroupID");

                b.Property<int?>("OrderIndex");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentVariantGroupId");

                b.HasKey("MenuCategoryID", "VariantGroupID");

                b.HasIndex("VariantGroupID");

                b.ToTable("mapper__menu_category__variant_group");
            });

            // Links a menu item to a modifier group and fills MenuItem.ModifierGroups. Both sides
            // cascade, and ModifierGroupID, as the second key column, gets its own index.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_ModifierGroup", b => {
                b.Property<int>("MenuItemID");

                b.Property<int>("ModifierGroupID");

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentModifierGroupId");

                b.HasKey("MenuItemID", "ModifierGroupID");

                b.HasIndex("ModifierGroupID");

                b.ToTable("mapper__menu_item__modifyier_group");
            });

            // Keyed by (MenuItemID, PrinterID), so a menu item is linked to a given printer at
            // most once. PrinterID is a key column and so NOT NULL even without IsRequired. Both
            // sides cascade, so deleting a printer removes all of its menu-item links.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Printer", b => {
                b.Property<int>("MenuItemID");

                b.Property<string>("PrinterID");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentPrinterId");

                b.HasKey("MenuItemID", "PrinterID");

                b.HasIndex("PrinterID");

                b.ToTable("mapper__menu_item__printer");
            });

            // Both sides cascade. The MenuItem side fills MenuItem.Taxes, and the Tax side is
            // indexed because TaxId is the second key column.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Tax", b => {
                b.Property<int>("MenuItemId");

                b.Property<int>("TaxId");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentTaxId");

                b.HasKey("MenuItemId", "TaxId");

                b.HasIndex("TaxId");

                b.ToTable("mapper__menu_item__tax");
            });

            // Links a menu item to a variant group and fills MenuItem.VariantGroups. Both sides
            // cascade, and OrderIndex is nullable as in the category variant-group link.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_VariantGroup", b => {
                b.Property<int>("MenuItemID");

                b.Property<int>("VariantGroupID");

                b.Property<int?>("OrderIndex");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentVariantGroupId");

                b.HasKey("MenuItemID", "VariantGroupID");

                b.HasIndex("VariantGroupID");

                b.ToTable("mapper__menu_item__variant_group");
            });

            // Links a Menu, stored in the menu_group table, to a menu category with a required
            // OrderIndex. Both foreign keys cascade, and MenuCategoryID gets the index because it
            // is the second key column.
            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuCategory", b => {
                b.Property<int>("MenuID");

                b.Property<int>("MenuCategoryID");

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentMenuId");

                b.HasKey("MenuID", "MenuCategoryID");

                b.HasIndex("MenuCategoryID");

                b.ToTable("mapper__menu__menu_category");
            });

            // Same shape for menu items: the Menu side fills Menu.MenuItems and the MenuItem side
            // is indexed.
            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuItem", b => {
                b.Property<int>("MenuID");

                b.Property<int>("MenuItemID");

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentMenuId");

                b.Property<int?>("ParentMenuItemId");

                b.HasKey("MenuID", "MenuItemID");

                b.HasIndex("MenuItemID");

                b.ToTable("mapper__menu__menu_item");
            });

            // The languages enabled for a PosOtherSetting, keyed by the pair. The setting side
            // cascades, and LanguageId has no foreign key.
            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b => {
                b.Property<int>("PosOtherSettingId");

                b.Property<int>("LanguageId");

                b.HasKey("PosOtherSettingId", "LanguageId");

                b.ToTable("mapper__pos__language");
            });

            // A per-printer language list with a required OrderIndex. PrinterID is the leading key
            // column and the cascading foreign key to Printer, so it needs no extra index.
            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_Language", b => {
                b.Property<string>("PrinterID");

                b.Property<int>("LanguageID");

                b.Property<int>("OrderIndex");

                b.HasKey("PrinterID", "LanguageID");

                b.ToTable("mapper__printer__language");
            });

            // The order types a printer handles. The rows cascade from Printer, and OrderTypeID is
            // not a foreign key here.
            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_OrderType", b => {
                b.Property<string>("PrinterID");

                b.Property<int>("OrderTypeID");

                b.HasKey("PrinterID", "OrderTypeID");

                b.ToTable("mapper__printer__order_type");
            });

            // Keyed by (MenuCategoryID, PromotionID). Both sides cascade, and PromotionID, as the
            // second key column, gets its own index.
            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuCategory", b => {
                b.Property<int>("MenuCategoryID");

                b.Property<int>("PromotionID");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentPromotionId");

                b.HasKey("MenuCategoryID", "PromotionID");

                b.HasIndex("PromotionID");

                b.ToTable("mapper__promotion__menu_category");
            });

            // The key order here is (PromotionID, MenuItemID), the reverse of the category link,
            // so MenuItemID is the column that needs its own index.
            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuItem", b => {
                b.Property<int>("PromotionID");

                b.Property<int>("MenuItemID");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentPromotionId");

                b.HasKey("PromotionID", "MenuItemID");

                b.HasIndex("MenuItemID");

                b.ToTable("mapper__promotion__menu_item");
            });

            // Assigns staff types to a staff member, keyed by the pair, so a type is assigned at
            // most once per staff member. Both sides cascade, so deleting a staff type removes it
            // from every staff member. The RewardRedeem and RewardReload flags added in Up sit on
            // the StaffType rows these links point at.
            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b => {
                b.Property<int>("StaffId");

                b.Property<int>("StaffTypeId");

                b.HasKey("StaffId", "StaffTypeId");

                b.HasIndex("StaffTypeId");

                b.ToTable("mapper__staff__staff_type");
            });

            // Shaped like the discount-setting links: keyed by (SurchargeSettingId, OrderTypeId)
            // and cascading from SurchargeSetting.
            modelBuilder.Entity("ValdeTia.Models.MapperSurchargeSetting_OrderType", b => {
                b.Property<string>("SurchargeSettingId")
                    .HasMaxLength(36);

                b.Property<int>("OrderTypeId");

                b.HasKey("SurchargeSettingId", "OrderTypeId");

                b.ToTable("mapper__surcharge_setting__order_type");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperSurchargeSetting_PaymentType", b => {
                b.Property<string>("SurchargeSettingId")
                    .HasMaxLength(36);

                b.Property<int>("PaymentTypeId");

                b.HasKey("SurchargeSettingId", "PaymentTypeId");

                b.ToTable("mapper__surcharge_setting__payment_type");
            });

            // Keyed by (TaxId, OrderTypeId). The Tax side fills Tax.ExcludedOrderTypes. Both
            // foreign keys cascade, so deleting an order type that no order or invoice uses
            // removes its rows here.
            modelBuilder.Entity("ValdeTia.Models.MapperTax_OrderType", b => {
                b.Property<int>("TaxId");

                b.Property<int>("OrderTypeId");

                b.Property<int?>("ParentOrderTypeId");

                b.Property<int?>("ParentTaxId");

                b.HasKey("TaxId", "OrderTypeId");

                b.HasIndex("OrderTypeId");

                b.ToTable("mapper__tax__order_type");
            });

            // Membership is the principal of Customer.MembershipID, with no OnDelete set. Because
            // that key is nullable, EF Core's default for optional relationships applies: the
            // database constraint does not cascade, and EF Core sets MembershipID to null only on
            // customers it is tracking when the membership is deleted.
            modelBuilder.Entity("ValdeTia.Models.Membership", b => {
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

            // The Menu entity maps to the menu_group table, since ToTable at the end of this block
            // sets the name. It owns NameList, MenuCategories and MenuItems, all cascading.
            modelBuilder.Entity("ValdeTia.Models.Menu", b => {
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

                // ParentId is int? with no foreign key. Like the other ParentId columns in this
                // model, the database does not enforce the parent link.
                b.Property<int?>("ParentId");

                b.Property<string>("Unicode");

                b.HasKey("ID");

                b.ToTable("menu_group");
            });

            // MenuCategory is the principal of MenuItem through MenuItems, with cascade. Order and
            // invoice lines restrict deletion of menu items, so deleting a category fails if any
            // of its items appears on such a line. A category whose items are unused deletes them
            // along with itself.
            modelBuilder.Entity("ValdeTia.Models.MenuCategory", b => {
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

                // Icon and Unicode are both required here, each at most 32 characters.
                b.Property<string>("Unicode")
                    .IsRequired()
                    .HasMaxLength(32);

                b.HasKey("ID");

                b.ToTable("menu_category");
            });

            // Names per language for a menu category, with their own Id key. Nothing stops two
            // rows for the same category and LanguageID. MenuCategoryID cascades from MenuCategory
            // and is indexed.
            modelBuilder.Entity("ValdeTia.Models.MenuCategoryName", b => {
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

            // MenuItem is the center of the menu. It cascades from MenuCategory, and its ImageID
            // is set to null when its image is deleted. It owns names, prices and links to
            // modifier groups, variant groups, taxes, printers and promotions, all cascading.
            // Order and invoice lines restrict its deletion.
            modelBuilder.Entity("ValdeTia.Models.MenuItem", b => {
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

                // DefaultPrice is decimal?, so an item may have no default price at all, which is
                // different from a price of 0.
                b.Property<decimal?>("DefaultPrice");

                b.Property<string>("Description");

                b.Property<int?>("ImageID");

                b.Property<string>("InventoryType")
                    .IsRequired()
                    .HasMaxLength(10);

                b.Property<bool>("IsDeleted");

                b.Property<bool>("IsForSelfOrder");

                b.Property<bool>("IsFullScreenModifiers");

                b.Property<bool>("IsLinkedToCompostion");

                b.Property<bool>("IsMultiPrice");

                b.Property<bool>("IsOpenItem");

                b.Property<bool>("IsParent");

                b.Property<bool>("IsUsingDesignFee");

                b.Property<bool>("IsUsingNote");

                b.Property<bool>("IsUsingPickUpDate");

                b.Property<bool>("LocalVisible");

                // MenuCategoryID is nullable, so an item may belong to no category, and no
                // category delete reaches it.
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

                // These indexes back the two foreign keys on MenuItem itself, to Image and to
                // MenuCategory.
                b.HasIndex("ImageID");

                b.HasIndex("MenuCategoryID");

                b.ToTable("menu_item");
            });

            // Names per language for a menu item, with their own Id key. MenuItemID cascades from
            // MenuItem and is indexed.
            modelBuilder.Entity("ValdeTia.Models.MenuItemName", b => {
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

            // Keyed by (MenuItemID, OrderTypeID, VariantIds), giving one price per item, order
            // type and VariantIds value. For item 10 and order type 5, the VariantIds values "x"
            // and "y" give two rows, and a second row with the same three values violates the key.
            // VariantIds is part of the key and so NOT NULL.
            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b => {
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

                // MenuItemID leads the key, which serves the cascading foreign key to MenuItem, so
                // no separate index appears. OrderTypeID has no foreign key here.
                b.HasKey("MenuItemID", "OrderTypeID", "VariantIds");

                b.ToTable("menu_item_price");
            });

            // Names per language for a Menu, with their own Id key. MenuID cascades from Menu
            // through NameList and is indexed.
            modelBuilder.Entity("ValdeTia.Models.MenuName", b => {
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

            // A modifier chosen on an order line. It cascades from OrderDetails through
            // ModifierList and restricts deletion of its ModifierItem. OrderDetailsID is nullable,
            // so rows with no order line are allowed.
            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<int>("MenuItemQty");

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

            // ModifierGroup is the principal of ModifierItem and ModifierGroupName, both
            // cascading, and of the category and item links. Deleting a group cascades to its
            // items, and that fails if any item is named on an order or invoice modifier row,
            // because those rows use Restrict.
            modelBuilder.Entity("ValdeTia.Models.ModifierGroup", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<string>("BranchId")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("Color")
                    .HasMaxLength(10);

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

                // MaxSelections and MinSelections are NOT NULL ints, and the schema sets no rule
                // between them.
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

            // Names per language for a modifier group, with their own Id key. ModifierGroupID
            // cascades from ModifierGroup and is indexed.
            modelBuilder.Entity("ValdeTia.Models.ModifierGroupName", b => {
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

            // A modifier item belongs to a ModifierGroup through the NOT NULL ModifierGroupID,
            // with cascade. Price is a NOT NULL decimal, so a free modifier is stored as 0.
            modelBuilder.Entity("ValdeTia.Models.ModifierItem", b => {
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

            // Names per language for a modifier item. ModifierItemID cascades from ModifierItem
            // and is indexed.
            modelBuilder.Entity("ValdeTia.Models.ModifierItemName", b => {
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

            // Order points at Branch, Staff through CreatedBy, Customer, OrderType and VoidReason,
            // each with Restrict. It owns DetailsList, DiscountList, SurchargeList and TaxList,
            // all cascading. Deleting an order removes its lines, which removes their modifiers,
            // discounts, promotions, tax items, variants and the invoice lines made from them.
            modelBuilder.Entity("ValdeTia.Models.Order", b => {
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

                b.Property<int>("CreatedBy");

                b.Property<string>("CustomerAddress")
                    .HasMaxLength(200);

                // CustomerID is nullable. When it is set, it must match an existing Customer row,
                // which the Restrict then protects from deletion.
                b.Property<string>("CustomerID")
                    .HasMaxLength(36);

                b.Property<string>("CustomerName")
                    .HasMaxLength(100);

                b.Property<string>("CustomerPhone")
                    .HasMaxLength(20);

                b.Property<decimal>("DeliveryFee");

                b.Property<decimal>("DepositAmt");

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

                // ServiceChargePercentage and TipsPercentage are double?, so null means no
                // percentage was recorded, while ServiceChargeAmt and TipsAmt are NOT NULL
                // decimals.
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

                b.Property<decimal>("TotalSurchargeAmt");

                b.Property<decimal>("TotalTaxAmt");

                // VoidReasonId is nullable. Only when it is set must it match a VoidReason row.
                b.Property<int?>("VoidReasonId");

                b.Property<int?>("VoidedBy");

                b.HasKey("ID");

                // Five indexes, one for each Restrict foreign key declared for Order in the second
                // pass.
                b.HasIndex("BranchID");

                b.HasIndex("CreatedBy");

                b.HasIndex("CustomerID");

                b.HasIndex("OrderTypeID");

                b.HasIndex("VoidReasonId");

                b.ToTable("order");
            });

            // A fixed list of display fields. MapperBranch_OrderDetailDisplayFormat refers to it,
            // and those links cascade when a format is deleted.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailDisplayFormat", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.HasKey("Id");

                b.ToTable("order_detail_display_format");

                // Seeds seven rows with keys 1 to 7. The link table refers to formats by these
                // keys, so renumbering a seed row would change which field existing links point
                // at. The names are stored exactly as written.
                b.HasData(
                    new {
                        Id = 1,
                        Name = "Invoice #"
                    },
                    new {
                        Id = 2,
                        Name = "Name"
                    },
                    new {
                        Id = 3,
                        Name = "Price"
                    },
                    new {
                        Id = 4,
                        Name = "Phone"
                    },
                    new {
                        Id = 5,
                        Name = "Address"
                    },
                    new {
                        Id = 6,
                        Name = "Chickin Time"
                    },
                    new {
                        Id = 7,
                        Name = "Cashier"
                    }
                );
            });

            // An order line. It cascades from Order, restricts deletion of its MenuItem, and owns
            // modifiers, discounts, promotions, tax items and variants, all cascading. The
            // InvoiceDetails rows made from it cascade as well.
            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b => {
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

                // OrderID is nullable even though the Order relationship cascades, so a line with
                // no order is never reached by an order delete.
                b.Property<string>("OrderID")
                    .HasMaxLength(36);

                b.Property<decimal>("Price");

                // PriceOverride is decimal?, so null stays distinct from an override of 0, while
                // Price is always present.
                b.Property<decimal?>("PriceOverride");

                b.Property<DateTime?>("PrintedTime");

                b.Property<int>("Qty");

                b.Property<int?>("SalesCategoryId");

                b.Property<int>("Seat");

                b.Property<int>("Status");

                b.Property<decimal>("SubtotalAmt");

                b.Property<decimal>("TaxAmt");

                b.Property<decimal>("TotalAmt");

                b.Property<decimal>("TotalDiscountAmt");

                b.Property<decimal>("Weight");

                b.HasKey("ID");

                b.HasIndex("MenuItemID");

                b.HasIndex("OrderID");

                b.ToTable("order_details");
            });

            // Discount rows on an order line, deleted with their line through DiscountList.
            // DiscountID is a nullable int with no foreign key.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b => {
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

            // Promotion rows on an order line. OrderDetailsID is required, so each row belongs to
            // exactly one line. Both the line and the Promotion relationships cascade.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b => {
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

            // The composite key (OrderDetailsID, TaxID) allows one tax row per tax per order line.
            // The leading OrderDetailsID serves the cascading foreign key, so no extra index is
            // needed.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b => {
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

            // Links an order line to a Variant, keyed by the pair. The line side cascades, and the
            // Restrict on the Variant side blocks deleting any variant used on an order line.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b => {
                b.Property<string>("OrderDetailsID")
                    .HasMaxLength(36);

                b.Property<int>("VariantID");

                b.HasKey("OrderDetailsID", "VariantID");

                b.HasIndex("VariantID");

                b.ToTable("order_details_variant");
            });

            // Order-level discount rows, deleted with their order through DiscountList and indexed
            // on OrderID.
            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b => {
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

            // Order-level surcharge rows, deleted with their order through SurchargeList.
            // SurchargeSettingID is a plain string with no foreign key.
            modelBuilder.Entity("ValdeTia.Models.OrderSurcharge", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                b.Property<bool>("IsAmtSurcharge");

                b.Property<string>("Name");

                b.Property<string>("OrderID");

                b.Property<decimal>("Rate");

                b.Property<int>("SurchargeBy");

                b.Property<string>("SurchargeSettingID");

                b.HasKey("ID");

                b.HasIndex("OrderID");

                b.ToTable("order_surcharge");
            });

            // Keyed by (OrderID, TaxID), so an order carries each tax once. OrderID leads the key
            // and serves the cascading foreign key from Order.
            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b => {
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

            // A seeded lookup of order types. Order and Invoice restrict their deletion, while
            // MapperCompany_OrderType and MapperTax_OrderType rows cascade with them, so only an
            // order type unused by orders and invoices can be deleted.
            modelBuilder.Entity("ValdeTia.Models.OrderType", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Color")
                    .HasMaxLength(32);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.HasKey("ID");

                b.ToTable("order_type");

                // Seeds five rows with IDs 1 to 5. Seed data must give key values explicitly even
                // though ID is value-generated on add, and EF Core uses these keys to match the
                // rows when a later model changes them.
                b.HasData(
                    new {
                        ID = 1,
                        Color = "#8EC894",
                        Name = "Delivery"
                    },
                    new {
                        ID = 2,
                        Color = "#64ACAE",
                        Name = "Pickup"
                    },
                    new {
                        ID = 3,
                        Color = "#72B5A5",
                        Name = "ToGo"
                    },
                    new {
                        ID = 4,
                        Color = "#80BF9D",
                        Name = "Bar"
                    },
                    new {
                        ID = 5,
                        Color = "#9CD28C",
                        Name = "Stay"
                    }
                );
            });

            // Maps to the branch_payment_type table. Its key TypeID is an auto-assigned int.
            // BranchID and CompanyID are required and have no foreign keys.
            modelBuilder.Entity("ValdeTia.Models.PaymentTypeSort", b => {
                b.Property<int>("TypeID")
                    .ValueGeneratedOnAdd();

                b.Property<string>("BranchID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("Icon");

                b.Property<int>("Index");

                b.Property<string>("Name");

                b.Property<string>("Unicode");

                b.HasKey("TypeID");

                b.ToTable("branch_payment_type");
            });

            // Payout refers to Staff through PayoutBy with cascade, so deleting a staff member
            // deletes their payouts. That delete still fails if the staff member created any order
            // or invoice, because those rows use Restrict.
            modelBuilder.Entity("ValdeTia.Models.Payout", b => {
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

                b.HasIndex("PayoutBy");

                b.ToTable("payout");
            });

            // No foreign key links Payout.PayoutCategoryID to this table, so deleting a category
            // leaves payouts in place.
            modelBuilder.Entity("ValdeTia.Models.PayoutCategory", b => {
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

            // PosDisplaySetting is the principal of MapperBranch_OrderDetailDisplayFormat through
            // OrderDetailDisplayFormats, with cascade. Its remaining columns are NOT NULL flags
            // and ints.
            modelBuilder.Entity("ValdeTia.Models.PosDisplaySetting", b => {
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

                b.Property<int>("CustomerDisplayType");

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

                b.Property<int>("SignatureType");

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

            // BranchID is optional and unbounded, and X, Y and TypeId are NOT NULL ints. No
            // relationships are declared.
            modelBuilder.Entity("ValdeTia.Models.PosHomeSetting", b => {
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

            // PosOtherSetting is the principal of MapperPos_Language through Languages, with
            // cascade. AutoLogout is int?, so it may be null as well as a number.
            modelBuilder.Entity("ValdeTia.Models.PosOtherSetting", b => {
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

            // Printer owns its language and order-type links, and menu-item links refer to it. All
            // of these cascade, so deleting a printer removes every one of them. Its optional
            // VirtualReceiptID uses EF Core's default for optional relationships.
            modelBuilder.Entity("ValdeTia.Models.Printer", b => {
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

                b.Property<bool>("SelfOrderPrinter");

                b.Property<string>("VirtualReceiptID");

                b.HasKey("ID");

                // Backs the optional foreign key to VirtualReceipt.
                b.HasIndex("VirtualReceiptID");

                b.ToTable("printer");
            });

            // Keyed by BranchID, so there is at most one printer-settings row per branch value. No
            // foreign key ties it to Branch.
            modelBuilder.Entity("ValdeTia.Models.PrinterSetting", b => {
                b.Property<string>("BranchID")
                    .ValueGeneratedOnAdd();

                b.Property<bool>("AutoSalesReceipt");

                b.Property<bool>("CCInSalesReceipt");

                b.Property<int>("CCReceiptPrintAction");

                b.Property<bool>("PrinterNumSlip");

                b.Property<bool>("ReqGiftCardSignature");

                b.HasKey("BranchID");

                b.ToTable("printer_setting");
            });

            // Promotion owns DayList, NameList, MenuCategories and MenuItems, all cascading. The
            // promotion rows on order and invoice lines also cascade from it, so deleting a
            // promotion deletes those records while leaving the lines themselves.
            modelBuilder.Entity("ValdeTia.Models.Promotion", b => {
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

                // PValue is decimal?, while BuyAmt and GetAmt are NOT NULL ints.
                b.Property<decimal?>("PValue");

                b.Property<DateTime?>("StartDate");

                b.Property<int>("Type");

                b.HasKey("ID");

                b.ToTable("promotion");
            });

            // Day rows for a promotion, deleted with it through DayList. StartTime and EndTime are
            // nullable.
            modelBuilder.Entity("ValdeTia.Models.PromotionDay", b => {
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

            // Names per language for a promotion. PromotionID cascades and is indexed.
            modelBuilder.Entity("ValdeTia.Models.PromotionName", b => {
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

            // No relationship in this model points at SalesCategory. MenuCategory, MenuItem and
            // the order and invoice lines hold SalesCategoryId values without foreign keys.
            modelBuilder.Entity("ValdeTia.Models.SalesCategory", b => {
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

            // Another receipt layout row of flags and sizes, with no relationships. HeaderText and
            // FooterText are unbounded and nullable.
            modelBuilder.Entity("ValdeTia.Models.SalesReceipt", b => {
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

            // Keyed by CompanyID, so there is one row per company. ImageID is a NOT NULL int here
            // with no foreign key.
            modelBuilder.Entity("ValdeTia.Models.SelfOrderSetting", b => {
                b.Property<string>("CompanyID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<bool>("AcceptCashPmt");

                b.Property<bool>("EnableRewards");

                b.Property<int>("ImageID");

                b.Property<bool>("ReceiptAfterPay");

                b.Property<bool>("ShowStayToGo");

                b.HasKey("CompanyID");

                b.ToTable("selforder_setting");
            });

            // Maps to the employee_calendar_event table. StaffTypeID is nullable, and its foreign
            // key to StaffType uses SetNull, so deleting a staff type keeps the shifts and clears
            // their StaffTypeID. StaffID has no foreign key.
            modelBuilder.Entity("ValdeTia.Models.Shift", b => {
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

            // Named time slots with Start and End. ParentId is a nullable int with no foreign key.
            modelBuilder.Entity("ValdeTia.Models.ShiftSlot", b => {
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

            // Staff is the principal of MapperStaff_StaffType and Payout, both cascading. Order
            // and Invoice refer to it through CreatedBy with Restrict.
            modelBuilder.Entity("ValdeTia.Models.Staff", b => {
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

                // PosPin is required and limited to 32 characters.
                b.Property<string>("PosPin")
                    .IsRequired()
                    .HasMaxLength(32);

                b.Property<string>("PostalCode")
                    .HasMaxLength(45);

                b.Property<string>("ReferBy")
                    .HasMaxLength(100);

                b.Property<string>("SSN")
                    .HasMaxLength(32);

                // Salary is a NOT NULL decimal and OtRate a NOT NULL double. SalaryType is a
                // nullable, unbounded string.
                b.Property<decimal>("Salary");

                b.Property<string>("SalaryType");

                b.Property<string>("State")
                    .HasMaxLength(45);

                b.Property<string>("Street")
                    .HasMaxLength(200);

                b.HasKey("ID");

                b.ToTable("staff");
            });

            // Permission flags for a staff type. Deleting a staff type removes its
            // MapperStaff_StaffType links and clears StaffTypeID on shifts. Every bool here is a
            // NOT NULL column.
            modelBuilder.Entity("ValdeTia.Models.StaffType", b => {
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

                // RewardRedeem and RewardReload match the two columns Up adds, both NOT NULL
                // bools, so this target model agrees with the schema after Up.
                b.Property<bool>("RewardRedeem");

                b.Property<bool>("RewardReload");

                b.Property<bool>("Surcharge");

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

            // Shaped like DiscountSetting. It is the principal of its order-type and payment-type
            // links, which cascade.
            modelBuilder.Entity("ValdeTia.Models.SurchargeSetting", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<bool>("Auto");

                b.Property<string>("BranchId")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("CompanyId")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<bool>("Index");

                b.Property<string>("Name");

                b.Property<double>("Rate");

                b.Property<int>("RateType");

                b.HasKey("ID");

                b.ToTable("surcharge_setting");
            });

            // Each row holds a required Action name, a required binary Data payload and an
            // IsUploaded flag. No relationships are declared.
            modelBuilder.Entity("ValdeTia.Models.SyncData", b => {
                b.Property<string>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Action")
                    .IsRequired()
                    .HasMaxLength(100);

                // MEDIUMBLOB is a MySQL column type that holds binary values up to 16,777,215
                // bytes, so a larger payload does not fit.
                b.Property<byte[]>("Data")
                    .IsRequired()
                    .HasColumnType("MEDIUMBLOB");

                b.Property<bool>("IsUploaded");

                // LastUpdate is generated on both insert and update and is marked as a concurrency
                // token. EF Core reads it back after each save and puts its original value in the
                // WHERE clause of UPDATE and DELETE. If another writer changed the row first, no
                // row matches and SaveChanges throws DbUpdateConcurrencyException.
                b.Property<DateTime>("LastUpdate")
                    .ValueGeneratedOnAddOrUpdate()
                    .IsConcurrencyToken();

                b.HasKey("Id");

                b.ToTable("sync_data");
            });

            // Tax is the principal of MapperTax_OrderType through ExcludedOrderTypes and of the
            // menu item and category tax links, all cascading.
            modelBuilder.Entity("ValdeTia.Models.Tax", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("BranchId")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("CompanyId")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("Description");

                // InclusiveTax is a NOT NULL flag, and Rate is a NOT NULL double.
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

            // Keyed by a string of up to 120 characters, the longest key limit in this model. Name
            // is required.
            modelBuilder.Entity("ValdeTia.Models.Terminal", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(120);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(100);

                b.HasKey("ID");

                b.ToTable("terminal");
            });

            // Tip1 to Tip4 and GratutityPercentage are double?, so each tip option may be unset.
            modelBuilder.Entity("ValdeTia.Models.TipsSetting", b => {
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

            // Variant cascades from VariantGroup. Order and invoice variant links restrict its
            // deletion, so a group delete that would reach a used variant fails.
            modelBuilder.Entity("ValdeTia.Models.Variant", b => {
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

            // VariantGroup is the principal of Variant and VariantGroupName, both cascading, and
            // of the menu item and category variant-group links.
            modelBuilder.Entity("ValdeTia.Models.VariantGroup", b => {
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

            // Names per language for a variant group. FullName is required, and VariantGroupID
            // cascades and is indexed.
            modelBuilder.Entity("ValdeTia.Models.VariantGroupName", b => {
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

            // Names per language for a variant. FullName is required, and VariantID cascades and
            // is indexed.
            modelBuilder.Entity("ValdeTia.Models.VariantName", b => {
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

            // Holds the Number that Up rewrites. The row is seeded here with Id 1.
            modelBuilder.Entity("ValdeTia.Models.Version", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Number")
                    .IsRequired()
                    .HasMaxLength(10);

                b.HasKey("Id");

                b.ToTable("version");

                // The seed row's Id of 1 is the keyValue that Up passes to UpdateData.
                b.HasData(
                    new {
                        Id = 1,
                        Number = "0.9.6"
                    }
                );
            });

            // Refers to layouts through the string ids CloseOutReportID, KitchenReceiptID,
            // LabelFormatID and SalesReceiptID, none of which is a foreign key. Only
            // Printer.VirtualReceiptID refers to this table through a foreign key.
            modelBuilder.Entity("ValdeTia.Models.VirtualReceipt", b => {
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

            // Order.VoidReasonId refers to this table with Restrict, so a void reason used by any
            // order cannot be deleted. Rows also carry an IsDeleted flag, and setting it triggers
            // no foreign key action.
            modelBuilder.Entity("ValdeTia.Models.VoidReason", b => {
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

            // Each Entity call from here on reopens an entity configured above and adds only its
            // relationships; EF Core merges the two calls by entity name. HasOne names the
            // principal and WithMany the collection on it, if any. HasForeignKey names the
            // dependent column, and OnDelete chooses what the database does to dependents when the
            // principal row is deleted.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b => {
                // Cascade: a branch with 7 open-day rows loses all 7 when it is deleted.
                b.HasOne("ValdeTia.Models.Branch")
                    .WithMany("OpenDays")
                    .HasForeignKey("BranchId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b => {
                b.HasOne("ValdeTia.Models.CardInvoice")
                    .WithMany("DetailsList")
                    .HasForeignKey("CardInvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.CardOrderDetails", b => {
                b.HasOne("ValdeTia.Models.CardOrder")
                    .WithMany("DetailsList")
                    .HasForeignKey("CardOrderID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.Component", b => {
                // Component has two cascading parents, so a row goes when either its Composition
                // or its InventoryItem is deleted.
                b.HasOne("ValdeTia.Models.Composition")
                    .WithMany("ComponentList")
                    .HasForeignKey("CompositionID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.InventoryItem", "InventoryItem")
                    .WithMany()
                    .HasForeignKey("InventoryItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b => {
                // Cascade from Component to its cost units. A composition delete reaches them
                // through Component as well.
                b.HasOne("ValdeTia.Models.Component")
                    .WithMany("CostUnits")
                    .HasForeignKey("ComponentId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.CompositionName", b => {
                b.HasOne("ValdeTia.Models.Composition")
                    .WithMany("NameList")
                    .HasForeignKey("CompositionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.CostPrice", b => {
                b.HasOne("ValdeTia.Models.InventoryItem")
                    .WithMany("CostPriceList")
                    .HasForeignKey("InventoryItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b => {
                // Makes card transactions follow their payment row. Deleting an invoice cascades
                // to its MapperInvoice_PaymentType rows and from there to these transactions.
                b.HasOne("ValdeTia.Models.MapperInvoice_PaymentType")
                    .WithMany("CreditCardTransactions")
                    .HasForeignKey("PaymentId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.Customer", b => {
                // The second argument names the navigation on Customer. WithMany() with no name
                // means Branch has no collection of customers.
                b.HasOne("ValdeTia.Models.Branch", "Branch")
                    .WithMany()
                    .HasForeignKey("BranchID")
                    .OnDelete(DeleteBehavior.Cascade);

                // No OnDelete is given and MembershipID is int?, so this optional relationship
                // gets EF Core's default: no cascade in the database, and EF Core nulls the key
                // only on tracked customers.
                b.HasOne("ValdeTia.Models.Membership", "Membership")
                    .WithMany("Customers")
                    .HasForeignKey("MembershipID");
            });

            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b => {
                b.HasOne("ValdeTia.Models.Customer")
                    .WithMany("Addresses")
                    .HasForeignKey("CustomerID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.CustomerPhone", b => {
                b.HasOne("ValdeTia.Models.Customer")
                    .WithMany("PhoneNumbers")
                    .HasForeignKey("CustomerID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionDecoration", b => {
                b.HasOne("ValdeTia.Models.FloorSection")
                    .WithMany("DecorationList")
                    .HasForeignKey("SectionId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionTable", b => {
                b.HasOne("ValdeTia.Models.FloorSection")
                    .WithMany("TableList")
                    .HasForeignKey("SectionId")
                    .OnDelete(DeleteBehavior.Cascade);

                // TableTypeId is nullable and no OnDelete is set, so the same optional default
                // applies as for Customer.Membership.
                b.HasOne("ValdeTia.Models.FloorSectionTableType", "TableType")
                    .WithMany()
                    .HasForeignKey("TableTypeId");
            });

            modelBuilder.Entity("ValdeTia.Models.Invoice", b => {
                // Restrict on all three: the database refuses to delete a branch, staff member or
                // order type that any invoice still refers to.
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

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b => {
                // InvoiceID is nullable, so this cascade reaches only the lines that name an
                // invoice.
                b.HasOne("ValdeTia.Models.Invoice")
                    .WithMany("DetailsList")
                    .HasForeignKey("InvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);

                // Restrict: a menu item on any invoice line cannot be deleted, and a MenuCategory
                // delete that would cascade to it fails as a whole.
                b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                    .WithMany()
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Restrict);

                // Cascade from order lines to invoice lines: deleting an OrderDetails row deletes
                // every InvoiceDetails row made from it.
                b.HasOne("ValdeTia.Models.OrderDetails", "OrderDetail")
                    .WithMany()
                    .HasForeignKey("OrderDetailsId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b => {
                b.HasOne("ValdeTia.Models.InvoiceDetails")
                    .WithMany("DiscountList")
                    .HasForeignKey("InvoiceDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b => {
                b.HasOne("ValdeTia.Models.InvoiceDetails")
                    .WithMany("PromotionList")
                    .HasForeignKey("InvoiceDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);

                // Cascade from Promotion: deleting a promotion removes the promotion rows on
                // invoice lines but not the lines.
                b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                    .WithMany()
                    .HasForeignKey("PromotionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b => {
                b.HasOne("ValdeTia.Models.InvoiceDetails")
                    .WithMany("TaxList")
                    .HasForeignKey("InvoiceDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b => {
                b.HasOne("ValdeTia.Models.InvoiceDetails")
                    .WithMany("VariantList")
                    .HasForeignKey("InvoiceDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);

                // Restrict from Variant: a variant named on any invoice line cannot be deleted.
                b.HasOne("ValdeTia.Models.Variant", "Variant")
                    .WithMany()
                    .HasForeignKey("VariantID")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDiscount", b => {
                b.HasOne("ValdeTia.Models.Invoice")
                    .WithMany("DiscountList")
                    .HasForeignKey("InvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b => {
                b.HasOne("ValdeTia.Models.InvoiceDetails")
                    .WithMany("ModifierList")
                    .HasForeignKey("InvoiceDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);

                // Restrict from ModifierItem: a modifier item named on any invoice modifier row
                // cannot be deleted.
                b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                    .WithMany()
                    .HasForeignKey("ModifierItemID")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceSurcharge", b => {
                b.HasOne("ValdeTia.Models.Invoice")
                    .WithMany("SurchargeList")
                    .HasForeignKey("InvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b => {
                b.HasOne("ValdeTia.Models.Invoice")
                    .WithMany("TaxList")
                    .HasForeignKey("InvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b => {
                b.HasOne("ValdeTia.Models.Branch")
                    .WithMany("AdImages")
                    .HasForeignKey("BranchId")
                    .OnDelete(DeleteBehavior.Cascade);

                // Deleting an image removes its branch ad links here, while menu items that use it
                // only have their ImageID cleared.
                b.HasOne("ValdeTia.Models.Image", "Image")
                    .WithMany()
                    .HasForeignKey("ImageId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b => {
                // Cascade from the seeded formats: deleting one of the seven seed rows removes
                // every link to it.
                b.HasOne("ValdeTia.Models.OrderDetailDisplayFormat", "OrderDetailDisplayFormat")
                    .WithMany()
                    .HasForeignKey("OrderDetailDisplayFormatId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.PosDisplaySetting")
                    .WithMany("OrderDetailDisplayFormats")
                    .HasForeignKey("PosDisplaySettingId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b => {
                b.HasOne("ValdeTia.Models.CardInvoice")
                    .WithMany("PaymentList")
                    .HasForeignKey("CardInvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b => {
                // Deleting an order type removes its company links, but only if no order or
                // invoice uses the type, since those rows restrict the delete.
                b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                    .WithMany()
                    .HasForeignKey("OrderTypeID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperDiscountSetting_OrderType", b => {
                b.HasOne("ValdeTia.Models.DiscountSetting")
                    .WithMany("OrderTypes")
                    .HasForeignKey("DiscountSettingId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperDiscountSetting_PaymentType", b => {
                b.HasOne("ValdeTia.Models.DiscountSetting")
                    .WithMany("PaymentTypes")
                    .HasForeignKey("DiscountSettingId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperFloorTable_Order", b => {
                // Fills FloorSectionTable.OrderList through FloorSectionTableId. That key is
                // nullable and has no OnDelete, so the optional default applies.
                b.HasOne("ValdeTia.Models.FloorSectionTable")
                    .WithMany("OrderList")
                    .HasForeignKey("FloorSectionTableId");

                // Uses the key column TableId as its foreign key, with cascade, so deleting a
                // floor table deletes its single mapping row. FloorTable is the navigation on the
                // mapping.
                b.HasOne("ValdeTia.Models.FloorSectionTable", "FloorTable")
                    .WithMany()
                    .HasForeignKey("TableId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b => {
                // Cascade from Invoice to its payments, which then cascades on to their card
                // transactions.
                b.HasOne("ValdeTia.Models.Invoice")
                    .WithMany("PaymentList")
                    .HasForeignKey("InvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_ModifierGroup", b => {
                b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                    .WithMany()
                    .HasForeignKey("MenuCategoryID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.ModifierGroup", "ModifierGroup")
                    .WithMany()
                    .HasForeignKey("ModifierGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Tax", b => {
                b.HasOne("ValdeTia.Models.Tax", "Tax")
                    .WithMany()
                    .HasForeignKey("TaxId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_VariantGroup", b => {
                b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                    .WithMany()
                    .HasForeignKey("MenuCategoryID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.VariantGroup", "VariantGroup")
                    .WithMany()
                    .HasForeignKey("VariantGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_ModifierGroup", b => {
                // The MenuItem side fills MenuItem.ModifierGroups and gives each link a MenuItem
                // navigation.
                b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                    .WithMany("ModifierGroups")
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.ModifierGroup", "ModifierGroup")
                    .WithMany()
                    .HasForeignKey("ModifierGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Printer", b => {
                b.HasOne("ValdeTia.Models.MenuItem")
                    .WithMany("Printers")
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);

                // The link's navigation to its Printer is named PrinterMulti.
                b.HasOne("ValdeTia.Models.Printer", "PrinterMulti")
                    .WithMany()
                    .HasForeignKey("PrinterID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Tax", b => {
                b.HasOne("ValdeTia.Models.MenuItem")
                    .WithMany("Taxes")
                    .HasForeignKey("MenuItemId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Tax", "Tax")
                    .WithMany()
                    .HasForeignKey("TaxId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_VariantGroup", b => {
                b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                    .WithMany("VariantGroups")
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.VariantGroup", "VariantGroup")
                    .WithMany()
                    .HasForeignKey("VariantGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuCategory", b => {
                b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                    .WithMany()
                    .HasForeignKey("MenuCategoryID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Menu")
                    .WithMany("MenuCategories")
                    .HasForeignKey("MenuID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuItem", b => {
                b.HasOne("ValdeTia.Models.Menu")
                    .WithMany("MenuItems")
                    .HasForeignKey("MenuID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                    .WithMany()
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b => {
                b.HasOne("ValdeTia.Models.PosOtherSetting")
                    .WithMany("Languages")
                    .HasForeignKey("PosOtherSettingId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_Language", b => {
                b.HasOne("ValdeTia.Models.Printer")
                    .WithMany("Languages")
                    .HasForeignKey("PrinterID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_OrderType", b => {
                b.HasOne("ValdeTia.Models.Printer")
                    .WithMany("OrderTypes")
                    .HasForeignKey("PrinterID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuCategory", b => {
                b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                    .WithMany()
                    .HasForeignKey("MenuCategoryID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                    .WithMany("MenuCategories")
                    .HasForeignKey("PromotionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuItem", b => {
                b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                    .WithMany("PromotionList")
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                    .WithMany("MenuItems")
                    .HasForeignKey("PromotionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b => {
                // The Staff side fills Staff.PermissionsList with these links.
                b.HasOne("ValdeTia.Models.Staff")
                    .WithMany("PermissionsList")
                    .HasForeignKey("StaffId")
                    .OnDelete(DeleteBehavior.Cascade);

                // StaffType has no collection of these links, but deleting a type still removes
                // all of them through the cascade.
                b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                    .WithMany()
                    .HasForeignKey("StaffTypeId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperSurchargeSetting_OrderType", b => {
                b.HasOne("ValdeTia.Models.SurchargeSetting")
                    .WithMany("OrderTypes")
                    .HasForeignKey("SurchargeSettingId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperSurchargeSetting_PaymentType", b => {
                b.HasOne("ValdeTia.Models.SurchargeSetting")
                    .WithMany("PaymentTypes")
                    .HasForeignKey("SurchargeSettingId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MapperTax_OrderType", b => {
                b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                    .WithMany()
                    .HasForeignKey("OrderTypeId")
                    .OnDelete(DeleteBehavior.Cascade);

                // The Tax side fills Tax.ExcludedOrderTypes with these rows.
                b.HasOne("ValdeTia.Models.Tax")
                    .WithMany("ExcludedOrderTypes")
                    .HasForeignKey("TaxId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MenuCategoryName", b => {
                b.HasOne("ValdeTia.Models.MenuCategory")
                    .WithMany("NameList")
                    .HasForeignKey("MenuCategoryID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MenuItem", b => {
                // SetNull: deleting an image sets ImageID to null on the menu items that used it.
                // This requires ImageID to be nullable, which int? allows.
                b.HasOne("ValdeTia.Models.Image", "Image")
                    .WithMany()
                    .HasForeignKey("ImageID")
                    .OnDelete(DeleteBehavior.SetNull);

                // Cascade from MenuCategory. Order and invoice lines restrict deletion of menu
                // items, so this cascade fails for a category that has any item in use.
                b.HasOne("ValdeTia.Models.MenuCategory")
                    .WithMany("MenuItems")
                    .HasForeignKey("MenuCategoryID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MenuItemName", b => {
                b.HasOne("ValdeTia.Models.MenuItem")
                    .WithMany("NameList")
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b => {
                b.HasOne("ValdeTia.Models.MenuItem")
                    .WithMany("PriceList")
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.MenuName", b => {
                b.HasOne("ValdeTia.Models.Menu")
                    .WithMany("NameList")
                    .HasForeignKey("MenuID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b => {
                // Restrict: a modifier item used on any order line cannot be deleted, and a
                // ModifierGroup delete that cascades to it fails.
                b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                    .WithMany()
                    .HasForeignKey("ModifierItemID")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("ValdeTia.Models.OrderDetails")
                    .WithMany("ModifierList")
                    .HasForeignKey("OrderDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.ModifierGroupName", b => {
                b.HasOne("ValdeTia.Models.ModifierGroup")
                    .WithMany("NameList")
                    .HasForeignKey("ModifierGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.ModifierItem", b => {
                b.HasOne("ValdeTia.Models.ModifierGroup")
                    .WithMany("ModifierItems")
                    .HasForeignKey("ModifierGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.ModifierItemName", b => {
                b.HasOne("ValdeTia.Models.ModifierItem")
                    .WithMany("NameList")
                    .HasForeignKey("ModifierItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.Order", b => {
                // Order has five Restrict references. Deleting any of those principals fails while
                // an order points at it.
                b.HasOne("ValdeTia.Models.Branch", "Branch")
                    .WithMany()
                    .HasForeignKey("BranchID")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("ValdeTia.Models.Staff", "CreatedStaff")
                    .WithMany()
                    .HasForeignKey("CreatedBy")
                    .OnDelete(DeleteBehavior.Restrict);

                // A customer with any order cannot be deleted, which also blocks a branch delete
                // that would cascade to that customer.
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

            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b => {
                // Restrict from MenuItem: a menu item used on any order line cannot be deleted.
                b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                    .WithMany()
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Restrict);

                // Cascade from Order to its lines. The lines' own children and the invoice lines
                // made from them follow.
                b.HasOne("ValdeTia.Models.Order")
                    .WithMany("DetailsList")
                    .HasForeignKey("OrderID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b => {
                b.HasOne("ValdeTia.Models.OrderDetails")
                    .WithMany("DiscountList")
                    .HasForeignKey("OrderDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b => {
                b.HasOne("ValdeTia.Models.OrderDetails")
                    .WithMany("PromotionList")
                    .HasForeignKey("OrderDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);

                // Cascade from Promotion: deleting a promotion deletes the promotion rows on order
                // lines.
                b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                    .WithMany()
                    .HasForeignKey("PromotionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b => {
                b.HasOne("ValdeTia.Models.OrderDetails")
                    .WithMany("TaxList")
                    .HasForeignKey("OrderDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b => {
                b.HasOne("ValdeTia.Models.OrderDetails")
                    .WithMany("VariantList")
                    .HasForeignKey("OrderDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);

                // Restrict from Variant: a variant chosen on any order line cannot be deleted.
                b.HasOne("ValdeTia.Models.Variant", "Variant")
                    .WithMany()
                    .HasForeignKey("VariantID")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b => {
                b.HasOne("ValdeTia.Models.Order")
                    .WithMany("DiscountList")
                    .HasForeignKey("OrderID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.OrderSurcharge", b => {
                b.HasOne("ValdeTia.Models.Order")
                    .WithMany("SurchargeList")
                    .HasForeignKey("OrderID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b => {
                b.HasOne("ValdeTia.Models.Order")
                    .WithMany("TaxList")
                    .HasForeignKey("OrderID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.Payout", b => {
                // Cascade from Staff: deleting a staff member deletes their payouts, as long as
                // the Restricts from Order and Invoice allow the delete at all.
                b.HasOne("ValdeTia.Models.Staff", "PayoutByStaff")
                    .WithMany()
                    .HasForeignKey("PayoutBy")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.Printer", b => {
                // Optional with no OnDelete, so deleting a virtual receipt does not cascade to
                // printers in the database.
                b.HasOne("ValdeTia.Models.VirtualReceipt", "VirtualReceipt")
                    .WithMany()
                    .HasForeignKey("VirtualReceiptID");
            });

            modelBuilder.Entity("ValdeTia.Models.PromotionDay", b => {
                b.HasOne("ValdeTia.Models.Promotion")
                    .WithMany("DayList")
                    .HasForeignKey("PromotionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.PromotionName", b => {
                b.HasOne("ValdeTia.Models.Promotion")
                    .WithMany("NameList")
                    .HasForeignKey("PromotionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.Shift", b => {
                // SetNull keeps shifts when their staff type is deleted and clears their
                // StaffTypeID.
                b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                    .WithMany()
                    .HasForeignKey("StaffTypeID")
                    .OnDelete(DeleteBehavior.SetNull);
            });

            modelBuilder.Entity("ValdeTia.Models.Variant", b => {
                // Cascade from VariantGroup to Variant. It is blocked when an order or invoice
                // line restricts deletion of one of the variants.
                b.HasOne("ValdeTia.Models.VariantGroup")
                    .WithMany("VariantList")
                    .HasForeignKey("VariantGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.VariantGroupName", b => {
                // Cascade from VariantGroup to its names.
                b.HasOne("ValdeTia.Models.VariantGroup")
                    .WithMany("NameList")
                    .HasForeignKey("VariantGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.VariantName", b => {
                // Cascade from Variant to its names, so a variant delete that passes the Restricts
                // removes its names too.
                b.HasOne("ValdeTia.Models.Variant")
                    .WithMany("NameList")
                    .HasForeignKey("VariantID")
                    .OnDelete(DeleteBehavior.Cascade);
            });
        }
    }
}
