/*
 * Adds two non-null boolean permission columns, AcceptCash and RemoveLocks, to staff_type and
 * moves the single version row to 1.6.24; Down drops both columns and writes 1.6.21 back into that
 * row. The EF Core migrator calls Up when the database moves forward past this migration and Down
 * when it rolls back below it. BuildTargetModel describes the whole entity model as it stands once
 * Up has run, and it emits no SQL of its own. It works in two passes: first every entity's
 * columns, keys, indexes and seed rows, then every relationship with its delete rule, so the
 * effect of deleting a row is read from the second pass.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    /// <summary>
    /// Ties the migration to SolmerenDbContext. When another context is migrated, tooling skips
    /// migrations tagged with a different context.
    /// </summary>
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20201214194842_Dec2020Permission")]
    public class Dec2020Permission : Migration
    {
        /// <summary>
        /// The three steps touch separate things: two columns on staff_type and one row in version.
        /// None of them reads the result of another. The version write comes last, so the row only
        /// reaches 1.6.24 after both AddColumn steps have been issued.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // nullable false together with defaultValue false is what existing rows receive when
            // the column appears. Every staff type already stored, for example one with ID 3,
            // starts with AcceptCash = false. No role gains the permission until a row is updated
            // to true.
            migrationBuilder.AddColumn<bool>(
                name: "AcceptCash",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            // RemoveLocks follows the same pattern as AcceptCash. Each existing staff_type row
            // gets false. The two columns are independent, so either could be added first.
            migrationBuilder.AddColumn<bool>(
                name: "RemoveLocks",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            // Rewrites the Number column of the version row whose Id is 1. The target model below
            // seeds Id 1 with the same 1.6.24, so a database built from the model and one migrated
            // here end with the same number. The column is bounded at 10 characters, and 1.6.24
            // has 6.
            migrationBuilder.UpdateData(
            table: "version",
            keyColumn: "Id",
            keyValue: 1,
            column: "Number",
            value: "1.6.24");
        }

        /// <summary>
        /// Reverses Up step by step. Dropping the columns discards the true/false value each role
        /// held. Migrating forward again re-adds both columns with false for every row, so earlier
        /// grants are not restored.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The table and column names must match Up exactly. A drop that names a column Up did
            // not create fails on a database that Up produced.
            migrationBuilder.DropColumn(
              name: "AcceptCash"
              , table: "staff_type");

            // This is the second of the two drops. Neither column depends on the other, so their
            // order here has no effect.
            migrationBuilder.DropColumn(
                name: "RemoveLocks"
                , table: "staff_type");

            // Writes 1.6.21 as a fixed value. It does not read or restore whatever the row held
            // before Up ran, so after a rollback the row reads 1.6.21 regardless of its earlier
            // contents.
            migrationBuilder.UpdateData(
            table: "version",
            keyColumn: "Id",
            keyValue: 1,
            column: "Number",
            value: "1.6.21");
        }

        /// <summary>
        /// EF Core uses this method as the migration's target model. Each modelBuilder.Entity call
        /// names its type by string, so the model is built from these strings rather than from the
        /// current model classes. Editing this method changes nothing in a database that has
        /// already been migrated.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // ProductVersion records which EF Core build produced this model. MaxIdentifierLength
            // 64 matches the MySQL limit and caps the names EF derives for keys, indexes and
            // foreign keys. For example, IX_ plus mapper__branch__order_detail_display_format plus
            // _OrderDetailDisplayFormatId comes to 73 characters, so EF shortens it to fit.
            modelBuilder
               .HasAnnotation("ProductVersion", "2.2.3-servicing-35854")
               .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Attendance keeps BranchID, ShiftID, StaffID and StaffTypeID as plain columns. No
            // relationship block in the second pass names Attendance, so the database does not
            // check these values against branch, shift or staff rows.
            modelBuilder.Entity("ValdeTia.Models.Attendance", b =>
                {
                    // ValueGeneratedOnAdd on an int key lets the store assign the ID on insert. EF
                    // reads the new value back after saving. A new entity whose ID is still 0 is
                    // treated as having no key yet.
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // IsRequired makes the column NOT NULL, and HasMaxLength(32) bounds its
                    // length. The bound matches the 32-character key of branch, although no
                    // foreign key ties the two together here.
                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // Date is a non-nullable DateTime, so every attendance row carries one. Start,
                    // End, TempStart and TempEnd are DateTime? and can stay null until a time is
                    // recorded.
                    b.Property<DateTime>("Date");

                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsCompleted");

                    b.Property<bool>("IsLate");

                    b.Property<bool>("IsLeaveEarly");

                    b.Property<bool>("IsOTRequest");

                    b.Property<bool>("IsOverTime");

                    // LateMins, Mins and OverMins are doubles, so minute counts can hold
                    // fractions. For example, 90 seconds is stored as 1.5.
                    b.Property<double>("LateMins");

                    b.Property<double>("Mins");

                    b.Property<int>("OtRequestStatus");

                    b.Property<double>("OverMins");

                    b.Property<string>("ShiftID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // ShiftTitle and Title are optional and bounded at 45 characters. Only the two
                    // ID columns in this entity are required strings.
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

            // Each row stores one LastBatchCloseTime under an auto-increment Id. TerminalIP has no
            // HasMaxLength, so the provider's default type for unbounded strings applies. Nothing
            // makes TerminalIP unique, so two rows can name the same terminal.
            modelBuilder.Entity("ValdeTia.Models.BatchCloseTime", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<DateTime>("LastBatchCloseTime");

                b.Property<string>("TerminalIP");

                b.HasKey("Id");

                b.ToTable("batch_close_time");
            });

            // Branch is keyed by a string of up to 32 characters. The second pass makes it the
            // principal of several relationships. Deleting a branch cascades to its open days,
            // ad-image links and customers. Orders and invoices that point at it use Restrict, so
            // they block the delete.
            modelBuilder.Entity("ValdeTia.Models.Branch", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    // AutoCloseOutTime is non-nullable. A time must be stored even in rows where
                    // DoAutoCloseout is false.
                    b.Property<DateTime>("AutoCloseOutTime");

                    b.Property<string>("City")
                        .HasMaxLength(45);

                    // CompanyID is required text, but no relationship to company is declared
                    // anywhere in this model. The value is never checked against company rows.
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

                    // ImageID is an int? with no relationship. Unlike MenuItem.ImageID, deleting
                    // an image does nothing to a branch that names it.
                    b.Property<int?>("ImageID");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsParent");

                    b.Property<bool>("IsThisBranch");

                    // Name (up to 100 characters) and Phone (up to 45) are required. An insert
                    // that leaves either null fails at the database.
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

            // Nothing makes the pair (BranchId, Day) unique, and nothing limits Day's range. A
            // branch can therefore hold more than one row with the same Day value.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    // This column is the foreign key to branch.ID declared in the second pass. It
                    // is required, so every open-day row belongs to some branch, and that
                    // relationship is configured to cascade.
                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int>("Day");

                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsEnabled");

                    b.Property<DateTime?>("Start");

                    b.HasKey("Id");

                    // The non-unique index on the foreign key column means loading one branch's
                    // open days does not scan the whole table.
                    b.HasIndex("BranchId");

                    b.ToTable("branch_open_day");
                });

            // CardInvoice is keyed by a 32-character string. CardOrderID is required, but no
            // relationship to card_order is configured, so the database does not check it. Its
            // detail and payment rows cascade from it.
            modelBuilder.Entity("ValdeTia.Models.CardInvoice", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    // AddedBy must always have a value. CanceledBy and ModifiedBy are int? and
                    // stay null until set. None of the three is tied to staff by a foreign key.
                    b.Property<int>("AddedBy");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int?>("CanceledBy");

                    b.Property<string>("CardOrderID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // Amounts use decimal so sums stay exact: 0.10 + 0.20 is exactly 0.30 in
                    // decimal but not in double. SubtotalAmt, PaidAmt and TotalAmt follow the same
                    // rule.
                    b.Property<decimal>("ChangeAmt");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<DateTime>("InvoiceTime");

                    b.Property<int?>("ModifiedBy");

                    b.Property<decimal>("PaidAmt");

                    b.Property<decimal>("SubtotalAmt");

                    // Terminal is required and bounded at 32 characters. It is plain text with no
                    // link to the terminal table, whose key allows 120 characters.
                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("TotalAmt");

                    b.HasKey("ID");

                    b.ToTable("card_invoice");
                });

            // Each detail row belongs to one card invoice through CardInvoiceID, which is required
            // and indexed. Deleting the invoice deletes its detail rows.
            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<decimal>("Amt");

                    b.Property<string>("CardInvoiceID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // CardNum has no length bound here. The matching column on card_order_details
                    // is bounded at 100.
                    b.Property<string>("CardNum");

                    b.Property<int>("CardType");

                    // CertificateID is an int? with no relationship, so it is not checked against
                    // certificate rows.
                    b.Property<int?>("CertificateID");

                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.Property<int>("TranType");

                    b.HasKey("ID");

                    b.HasIndex("CardInvoiceID");

                    b.ToTable("card_invoice_details");
                });

            // CardOrder mirrors CardInvoice without the paid and change amounts. Its detail rows
            // cascade from it through CardOrderID.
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

            // Card order details are keyed per line. CardOrderID is required and indexed for the
            // cascading relationship to card_order.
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

            // Certificate holds only an auto-increment ID and an optional CompanyID. The
            // CertificateID columns on card details and invoice payments are not linked to it by
            // any foreign key.
            modelBuilder.Entity("ValdeTia.Models.Certificate", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyID");

                    b.HasKey("ID");

                    b.ToTable("certificate");
                });

            // CloseOutReportSetting uses a string key with no HasMaxLength, so the provider
            // chooses the key column's type. Every column except CompanyID is a non-nullable bool.
            // A new object leaves any unset flag at C#'s default of false, and EF saves that
            // false.
            modelBuilder.Entity("ValdeTia.Models.CloseOutReportSetting", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AverageSales");

                    b.Property<bool>("Bar");

                    b.Property<bool>("BarBreakdown");

                    b.Property<bool>("BranchAddress");

                    b.Property<bool>("BranchPhone");

                    b.Property<bool>("CashPayment");

                    b.Property<bool>("CelebrationCakes");

                    b.Property<bool>("CertificateSales");

                    b.Property<bool>("CloseOutSummary");

                    // CompanyID is the only required text column in this settings row. As
                    // elsewhere, it has no foreign key.
                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("CreditCardBank");

                    b.Property<bool>("CreditCardPayment");

                    b.Property<bool>("CreditCardSale");

                    b.Property<bool>("CreditCardTips");

                    b.Property<bool>("DeletedDishBreakdown");

                    b.Property<bool>("Delivery");

                    b.Property<bool>("DeliveryBreakdown");

                    b.Property<bool>("DineIn");

                    b.Property<bool>("DineInBreakdown");

                    b.Property<bool>("Discount");

                    b.Property<bool>("FoodSales");

                    b.Property<bool>("GiftCardSales");

                    b.Property<bool>("Loyalty");

                    b.Property<bool>("LoyaltyReloads");

                    b.Property<bool>("OrderSummary");

                    b.Property<bool>("OtherDetails");

                    b.Property<bool>("OtherPayments");

                    b.Property<bool>("PaymentSummary");

                    b.Property<bool>("Payout");

                    b.Property<bool>("PickUp");

                    b.Property<bool>("PickUpBreakdown");

                    b.Property<bool>("Prepaid");

                    b.Property<bool>("Review");

                    b.Property<bool>("Sales");

                    b.Property<bool>("SalesBreakdown");

                    b.Property<bool>("SalesCategory");

                    b.Property<bool>("SalesSummary");

                    b.Property<bool>("ShowHeader");

                    b.Property<bool>("ShowTimeOfActions");

                    b.Property<bool>("Surcharge");

                    b.Property<bool>("TaxInfo");

                    b.Property<bool>("TaxSummary");

                    b.Property<bool>("TipSummary");

                    b.Property<bool>("Togo");

                    b.Property<bool>("TogoBreakdown");

                    b.Property<bool>("UnpaidOrder");

                    b.Property<bool>("VoidOrderBreakdown");

                    b.HasKey("ID");

                    b.ToTable("close_out_report_setting");
                });

            // Each row holds one LastCloseOutTime under an auto-increment Id. There is no seed
            // row, so the table starts empty.
            modelBuilder.Entity("ValdeTia.Models.CloseOutTime", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<DateTime>("LastCloseOutTime");

                b.HasKey("Id");

                b.ToTable("close_out_time");
            });

            // Company is keyed by a 32-character string, and only CompanyName is required. No
            // relationship in this model targets company, so the many CompanyID columns elsewhere
            // are unchecked.
            modelBuilder.Entity("ValdeTia.Models.Company", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<string>("City")
                        .HasMaxLength(45);

                    // CompanyName is required and bounded at 100 characters.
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

            // A component links one composition to one inventory item. Both foreign keys are
            // required, indexed and set to cascade, so deleting either parent removes the
            // component.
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

            // ComponentCostUnit has no generated key. Its key is the pair (ComponentId,
            // VariantId), so a component holds at most one CostUnit per VariantId: inserting (5,
            // 2) twice violates the primary key.
            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    b.Property<int>("ComponentId");

                    b.Property<int>("VariantId");

                    b.Property<double>("CostUnit");

                    // No separate index on ComponentId is needed because it leads the primary key.
                    // VariantId has no relationship configured.
                    b.HasKey("ComponentId", "VariantId");

                    b.ToTable("component_cost_unit");
                });

            // Composition stores CompositionGroupID, MenuCategoryID and MenuItemID as plain ints
            // with no relationships. Its components and names cascade from it.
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

            // The key (LanguageID, CompositionID) allows at most one name per language for each
            // composition. LanguageID is not linked to any table.
            modelBuilder.Entity("ValdeTia.Models.CompositionName", b =>
                {
                    b.Property<int>("LanguageID");

                    b.Property<int>("CompositionID");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("LanguageID", "CompositionID");

                    // CompositionID gets its own index because it is the second key column. The
                    // primary key index only helps lookups that start with LanguageID.
                    b.HasIndex("CompositionID");

                    b.ToTable("composition_name");
                });

            // CostPrice rows hang off an inventory item through an indexed, cascading
            // InventoryItemID. Nothing makes (InventoryItemID, BranchID) unique, so one branch can
            // have several rows for the same item.
            modelBuilder.Entity("ValdeTia.Models.CostPrice", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // ActualStockQty, LowStockQty, MaxStockQty and TargetStockQty are double?, so
                    // null means no value, which is distinct from 0. CurrentSaleQty and
                    // CurrentStockQty always hold a number.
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

                    // SaleUnitCost and StockUnitCost are decimal, while quantities are double. The
                    // unit costs therefore stay exact even when the quantities carry fractions.
                    b.Property<decimal>("SaleUnitCost");

                    b.Property<decimal>("StockUnitCost");

                    b.Property<double?>("TargetStockQty");

                    b.HasKey("ID");

                    b.HasIndex("InventoryItemID");

                    b.ToTable("cost_price");
                });

            // Each card transaction is keyed by a string of up to 36 characters. BranchID and
            // CompanyID are required but have no relationships. The only foreign key is PaymentId.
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

                    // CardType is stored as required text next to an int CardTypeID. Neither is
                    // linked to credit_card_type by a foreign key.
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

                    // InvoiceNumber is bounded at 10 characters, unlike InvoiceId at 36. They are
                    // separate optional columns, and neither is a foreign key.
                    b.Property<string>("InvoiceNumber")
                        .HasMaxLength(10);

                    b.Property<int>("InvoiceType");

                    b.Property<bool>("IsBatchClosed");

                    b.Property<string>("NameOnCard")
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    // PaymentId is an optional, indexed foreign key to
                    // mapper__invoice__payment_type and is set to cascade. Deleting that payment
                    // row deletes its card transactions. A transaction with a null PaymentId is
                    // untouched by such deletes.
                    b.Property<string>("PaymentId")
                        .HasMaxLength(36);

                    b.Property<string>("PosName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("RefNum")
                        .HasMaxLength(45);

                    // SaleAmount, TaxAmount, TipAmount and TotalAmount are independent decimal
                    // columns. The model does not compute one from the others.
                    b.Property<decimal>("SaleAmount");

                    // Signature has no length bound, so the provider's unbounded string type
                    // applies.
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

                    // TransactionTime is non-nullable, so every row records a time.
                    b.Property<DateTime>("TransactionTime");

                    b.HasKey("Id");

                    b.HasIndex("PaymentId");

                    b.ToTable("credit_card_transaction");
                });

            // CreditCardType has an auto-increment Id and a required Name with no length bound.
            // The CreditCardTypeId on invoice payments and the CardTypeID on transactions are not
            // linked to it.
            modelBuilder.Entity("ValdeTia.Models.CreditCardType", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Name")
                    .IsRequired();

                b.HasKey("Id");

                b.ToTable("credit_card_type");
            });

            // The key is Name itself, so two custom payment types cannot share a name. Because EF
            // Core does not let a tracked entity's key change, renaming one means deleting the row
            // and adding a new one.
            modelBuilder.Entity("ValdeTia.Models.CustomPaymentType", b =>
            {
                b.Property<string>("Name")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                b.Property<string>("Icon");

                // Index is a plain int. Nothing makes it unique, so two types can share the same
                // value.
                b.Property<int>("Index");

                b.Property<string>("Unicode");

                b.HasKey("Name");

                b.ToTable("custom_payment_type");
            });

            // Customer is keyed by a string of up to 36 characters. BranchID is required, indexed
            // and set to cascade from branch. Orders reference customers with Restrict, so a
            // customer delete fails while any order points at that customer.
            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<DateTime?>("Birthday");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(36);

                    // CompanyID is optional here, unlike on most entities. Like the others, it is
                    // not linked to company.
                    b.Property<string>("CompanyID")
                        .HasMaxLength(36);

                    b.Property<DateTime>("CreateDate");

                    b.Property<string>("Email")
                        .HasMaxLength(45);

                    b.Property<string>("FName")
                        .HasMaxLength(45);

                    b.Property<string>("Gender");

                    b.Property<string>("ImageID");

                    b.Property<bool>("IsDeleted");

                    b.Property<string>("LName")
                        .HasMaxLength(45);

                    b.Property<DateTime?>("LastActive");

                    // MembershipID is an optional, indexed foreign key with no explicit delete
                    // rule, so EF Core's default for optional relationships applies. The database
                    // refuses to delete a membership still named by customers. EF nulls
                    // MembershipID only on customers it already has loaded.
                    b.Property<int?>("MembershipID");

                    b.Property<string>("Notes");

                    // Points and Spending are single-precision floats. A value like 123456.78 is
                    // stored as 123456.78125, the nearest float.
                    b.Property<float>("Points");

                    b.Property<float>("Spending");

                    // Visits is a non-null int counter, and nothing in the model updates it.
                    b.Property<int>("Visits");

                    b.HasKey("ID");

                    b.HasIndex("BranchID");

                    b.HasIndex("MembershipID");

                    b.ToTable("customer");
                });

            // CustomerID is optional but cascades from customer. An address row with a null
            // CustomerID belongs to no customer and is untouched when customers are deleted.
            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("City")
                        .HasMaxLength(100);

                    b.Property<string>("CustomerID")
                        .HasMaxLength(36);

                    // Latitude and Longitude are non-nullable doubles. An address saved without
                    // coordinates stores 0 and 0.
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

            // Phone numbers follow the same optional, cascading CustomerID pattern as addresses.
            // Phone is bounded at 20 characters and Extention at 10.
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

            // DailySeq has an auto-increment Id, a non-null LastUpdate and SeqNumber, and an
            // optional OrderType. The seed row below means a row with Id 1 exists from the moment
            // the table is created.
            modelBuilder.Entity("ValdeTia.Models.DailySeq", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastUpdate");

                    b.Property<int?>("OrderType");

                    b.Property<int>("SeqNumber");

                    b.HasKey("Id");

                    b.ToTable("daily_seq");

                    // Seed rows must give the key explicitly even though Id is generated on add.
                    // EF compares seeds across models to decide whether a later migration inserts,
                    // updates or deletes them. This row sets SeqNumber to 0 and leaves OrderType
                    // null.
                    b.HasData(
                        new { Id = 1, LastUpdate = new DateTime(2019, 5, 17, 6, 0, 0, 0, DateTimeKind.Unspecified), SeqNumber = 0 });
                });

            // DiscountSetting is keyed by a string of up to 36 characters. Its order-type and
            // payment-type mapper rows cascade from it. BranchId and CompanyId are required, and
            // neither is linked.
            modelBuilder.Entity("ValdeTia.Models.DiscountSetting", b =>
                {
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

                    // Index is declared as a bool here, so it can only hold true or false.
                    b.Property<bool>("Index");

                    b.Property<string>("Name");

                    // Rate is a double, and RateType is an int that nothing in the model
                    // constrains. The model does not tie Rate to any particular RateType value.
                    b.Property<double>("Rate");

                    b.Property<int>("RateType");

                    b.HasKey("ID");

                    b.ToTable("discount_setting");
                });

            // FloorSection is keyed by a string of up to 45 characters. Its decorations and tables
            // cascade from it through SectionId, so deleting a section clears everything placed in
            // it.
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

                    // Height and Width are required doubles. A section saved without them stores
                    // 0.
                    b.Property<double>("Height");

                    b.Property<string>("Name")
                        .IsRequired();

                    b.Property<int>("OrderIndex");

                    b.Property<double>("Width");

                    b.HasKey("Id");

                    b.ToTable("floor_section");
                });

            // SectionId is required, indexed and set to cascade. SectionObjectId is a plain int
            // with no link to floor_section_object_type.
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

                    // X, Y, Width and Height are doubles and Rotation is an int. None of them has
                    // a range limit in the model.
                    b.Property<double>("X");

                    b.Property<double>("Y");

                    b.HasKey("Id");

                    b.HasIndex("SectionId");

                    b.ToTable("floor_section_decoration");
                });

            // FloorSectionObjectType is a name lookup with no seed rows. No foreign key in the
            // model points at it.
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

            // Tables are keyed by a string of up to 36 characters while SectionId allows 45.
            // SectionId is required and cascades, so every table sits in one section.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionTable", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("Color");

                    b.Property<double>("Height");

                    b.Property<string>("Name")
                        .HasMaxLength(200);

                    b.Property<int>("Rotation");

                    // SeatTime is nullable, while Seats and TableStatus are non-null ints.
                    b.Property<DateTime?>("SeatTime");

                    b.Property<int>("Seats");

                    b.Property<string>("SectionId")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("SectionObjectId");

                    b.Property<int>("TableStatus");

                    // TableTypeId is optional with no explicit delete rule, so the optional
                    // default applies. Deleting a table type still used by tables is refused at
                    // the database, except for tables EF has loaded, whose TableTypeId it nulls
                    // first.
                    b.Property<string>("TableTypeId");

                    b.Property<double>("Width");

                    b.Property<double>("X");

                    b.Property<double>("Y");

                    b.HasKey("Id");

                    b.HasIndex("SectionId");

                    b.HasIndex("TableTypeId");

                    b.ToTable("floor_section_table");
                });

            // Table types carry required BranchID, CompanyID and Name, each bounded at 45
            // characters. Floor tables reference them through the optional TableTypeId.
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

            // Image uses an auto-increment int ID. Two relationships point at it: ad-image links
            // cascade and menu items are set to null. Other ImageID columns, on branch, company,
            // staff, customer and self-order settings, are not linked.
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

                    // Type is a plain int. Nothing in the model restricts it to particular values.
                    b.Property<int>("Type");

                    b.HasKey("ID");

                    b.ToTable("image");
                });

            // InventoryItem keeps VendorID, InventoryGroupID and MenuItemID as unlinked columns.
            // Its cost-price rows and the components that use it cascade when it is deleted.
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

                    // SaleToStockUnitRatio is a non-nullable double with no constraint. A row
                    // saved without a value stores 0.
                    b.Property<double>("SaleToStockUnitRatio");

                    b.Property<string>("SaleUnitType")
                        .HasMaxLength(45);

                    b.Property<string>("StockUnitType")
                        .HasMaxLength(45);

                    b.Property<int?>("VendorID");

                    b.HasKey("ID");

                    b.ToTable("inventory_item");
                });

            // Invoice is keyed by a string of up to 36 characters. Branch, creating staff and
            // order type are Restrict relationships. Its details, discounts, surcharges, tax items
            // and payments all cascade from it.
            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    // The money columns are non-nullable decimals. An invoice saved without, for
                    // example, BalanceAmt stores 0 rather than null.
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

                    // CreatedBy is a required int, indexed, and a Restrict foreign key to staff. A
                    // staff member who created an invoice cannot be deleted while that invoice
                    // exists.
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

                    // InvoiceTime is non-nullable, while CloseTime and ToGoTime are nullable.
                    b.Property<DateTime>("InvoiceTime");

                    b.Property<bool>("IsCakeOrder");

                    b.Property<bool>("IsLastCheck");

                    b.Property<bool>("IsOnlineOrder");

                    b.Property<bool>("IsReprint");

                    b.Property<string>("Note");

                    b.Property<int>("NumOfGuest");

                    b.Property<int>("OrderBy");

                    b.Property<decimal>("OrderDiscountAmt");

                    // OrderID is required and bounded at 36 characters, the size of an order key.
                    // No relationship to order is configured for Invoice.
                    b.Property<string>("OrderID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int>("OrderSeqNum");

                    b.Property<int>("OrderTypeID");

                    b.Property<decimal>("PaidAmt");

                    b.Property<string>("PickupLocation");

                    b.Property<int>("PrintedCount");

                    b.Property<decimal>("ServiceChargeAmt");

                    // SplitIndex, SplitTotal and SplitType are non-null ints. The model sets no
                    // rule linking them; for example, it does not require SplitIndex to be below
                    // SplitTotal.
                    b.Property<int>("SplitIndex");

                    b.Property<int>("SplitTotal");

                    b.Property<int>("SplitType");

                    b.Property<int>("Status");

                    b.Property<decimal>("SubTotalAmt");

                    b.Property<string>("TableID")
                        .HasMaxLength(45);

                    b.Property<string>("TableName")
                        .HasMaxLength(200);

                    // TaxID here is unbounded text, while tax keys and the TaxID columns on
                    // tax-item rows are ints.
                    b.Property<string>("TaxID");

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

                    // VoidReasonId is an int? with no relationship on invoice. Order, by contrast,
                    // declares VoidReasonId as a Restrict foreign key.
                    b.Property<int?>("VoidReasonId");

                    b.Property<int?>("VoidedBy");

                    b.HasKey("ID");

                    // These three indexes back the three Restrict foreign keys declared for
                    // Invoice in the second pass.
                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("OrderTypeID");

                    b.ToTable("invoice");
                });

            // InvoiceDetails cascades from its invoice and also from the order line named in
            // OrderDetailsId. Deleting either an invoice or an order line removes the invoice
            // lines tied to it.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b =>
                {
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

                    // DesignFee is stored next to the IsUsingDesignFee flag. The model keeps both
                    // regardless of each other's value.
                    b.Property<decimal>("DesignFee");

                    b.Property<string>("InvoiceID")
                        .HasMaxLength(36);

                    b.Property<DateTime>("InvoiceTime");

                    b.Property<bool>("IsUsingDesignFee");

                    b.Property<decimal>("ItemCost");

                    b.Property<int>("MenuCategoryId");

                    b.Property<int?>("MenuGroupId");

                    // MenuItemID is required and a Restrict foreign key. A menu item that appears
                    // on any invoice line cannot be deleted.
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

                    // Weight is decimal, so scale readings such as 1.25 are stored exactly.
                    b.Property<decimal>("Weight");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.HasIndex("MenuItemID");

                    b.HasIndex("OrderDetailsId");

                    b.ToTable("invoice_details");
                });

            // Line discounts cascade from their invoice line through an optional, indexed
            // InvoiceDetailsID. Amt and MaxDiscount are decimal, while Rate is double.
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

                    b.Property<bool>("IsBirthdayDiscount");

                    b.Property<decimal>("MaxDiscount");

                    b.Property<string>("Name");

                    b.Property<double>("Rate");

                    b.Property<int>("RewardPointsUsed");

                    b.Property<string>("RewardSettingDiscountID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceDetailsID");

                    b.ToTable("invoice_details_discount");
                });

            // PromotionID is a required Restrict foreign key, so a promotion used on an invoice
            // line cannot be deleted. OrderDetailsID here is unbounded text with no relationship.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<int>("BuyQty");

                    b.Property<string>("Description");

                    b.Property<int>("GetQty");

                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<string>("OrderDetailsID");

                    b.Property<int>("PromotionID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceDetailsID");

                    b.HasIndex("PromotionID");

                    b.ToTable("invoice_details_promotion");
                });

            // The key (InvoiceDetailsID, TaxID) allows one amount per tax on each invoice line.
            // Adding the same tax twice to a line violates the key. TaxID is not linked to tax.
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

            // Each (InvoiceDetailsID, VariantID) pair appears once. VariantID gets its own index
            // because only the leading key column is covered by the primary key.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("InvoiceDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("invoice_details_variant");
                });

            // Invoice-level discounts cascade from the invoice through an optional, indexed
            // InvoiceID. DiscountID and RewardSettingDiscountID are unlinked.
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

                    b.Property<bool>("IsBdayDiscount");

                    b.Property<decimal>("MaxDiscount");

                    b.Property<string>("Name");

                    b.Property<double>("Rate");

                    b.Property<string>("RewardSettingDiscountID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.ToTable("invoice_discount");
                });

            // Modifier lines cascade from their invoice line. ModifierItemID is a Restrict foreign
            // key, so a modifier item used on an invoice cannot be deleted.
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

            // InvoiceID is unbounded text but still the cascading foreign key to invoice. Rate is
            // decimal here, whereas the discount tables store Rate as double.
            modelBuilder.Entity("ValdeTia.Models.InvoiceSurcharge", b =>
                {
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

            // Unlike the line-level tax items, these rows have their own ID key. Nothing stops one
            // invoice from holding two rows with the same TaxID.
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

            // KitchenReceipt is a print layout: int sizes and bool switches under a string key of
            // up to 36 characters. CompanyID is optional, and VirtualReceipt.KitchenReceiptID is
            // not a foreign key to this table.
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

            // LabelFormat's Id has no length bound, and CompanyId is required. Its column is
            // spelled SeprateModifier, while other receipt tables use SeparateModification.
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

            // The join row is keyed by (BranchId, ImageId), so an image is linked to a branch at
            // most once. Both sides cascade: deleting a branch or an image removes the link.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    b.Property<string>("BranchId")
                        .HasMaxLength(36);

                    b.Property<int>("ImageId");

                    b.HasKey("BranchId", "ImageId");

                    b.HasIndex("ImageId");

                    b.ToTable("mapper__branch__ad_image");
                });

            // The three-part key lets one display format be enabled per order type. For example,
            // (1, 3, 2) and (1, 3, 5) can coexist, but inserting (1, 3, 2) twice is rejected.
            // OrderTypeId has no relationship.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("PosDisplaySettingId");

                    b.Property<int>("OrderDetailDisplayFormatId");

                    b.Property<int>("OrderTypeId");

                    b.HasKey("PosDisplaySettingId", "OrderDetailDisplayFormatId", "OrderTypeId");

                    // Only OrderDetailDisplayFormatId gets its own index, because
                    // PosDisplaySettingId already leads the primary key.
                    b.HasIndex("OrderDetailDisplayFormatId");

                    b.ToTable("mapper__branch__order_detail_display_format");
                });

            // These payment rows have their own ID key. One card invoice can hold several rows
            // with the same PaymentTypeID, for example two card payments.
            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b =>
                {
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

            // The key (CompanyID, OrderTypeID) stores one IsEnabled flag per company and order
            // type. The OrderType relationship cascades, so deleting an order type removes these
            // rows.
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

            // The key (CompanyID, PaymentTypeID) holds an IsEnabled flag. No relationship is
            // configured for either column.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_PaymentType", b =>
                {
                    b.Property<string>("CompanyID")
                        .HasMaxLength(36);

                    b.Property<int>("PaymentTypeID");

                    b.Property<bool>("IsEnabled");

                    b.HasKey("CompanyID", "PaymentTypeID");

                    b.ToTable("mapper__company__payment_type");
                });

            // Links a discount setting to an order type. Only DiscountSettingId is a foreign key;
            // it leads the key, so no extra index is declared.
            modelBuilder.Entity("ValdeTia.Models.MapperDiscountSetting_OrderType", b =>
                {
                    b.Property<string>("DiscountSettingId")
                        .HasMaxLength(36);

                    b.Property<int>("OrderTypeId");

                    b.HasKey("DiscountSettingId", "OrderTypeId");

                    b.ToTable("mapper__discount_setting__order_type");
                });

            // Same shape as the order-type mapper above, but for payment types. PaymentTypeId is
            // unlinked.
            modelBuilder.Entity("ValdeTia.Models.MapperDiscountSetting_PaymentType", b =>
                {
                    b.Property<string>("DiscountSettingId")
                        .HasMaxLength(36);

                    b.Property<int>("PaymentTypeId");

                    b.HasKey("DiscountSettingId", "PaymentTypeId");

                    b.ToTable("mapper__discount_setting__payment_type");
                });

            // The key is TableId alone, so each floor table has at most one row here. TableId is
            // also the cascading foreign key to floor_section_table. Deleting a table removes its
            // row.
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

                    // FloorSectionTableId is a second, optional foreign key to
                    // floor_section_table, behind the OrderList navigation. It has no explicit
                    // delete rule, so the optional default applies.
                    b.Property<string>("FloorSectionTableId");

                    b.Property<bool>("IsLocked");

                    b.Property<string>("OrderId");

                    b.Property<int>("PartySize");

                    // ReleaseTime and SeatTime are non-nullable. SeatDuration is a double, and the
                    // model does not derive it from the two times.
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

            // Invoice payment rows have their own ID key and cascade from their invoice. Card
            // transactions cascade from them in turn, so an invoice delete reaches those
            // transactions too.
            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b =>
                {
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

                    // CouponAmt is decimal and IsCouponRate is a flag. The model stores both
                    // without tying their meaning together.
                    b.Property<decimal>("CouponAmt");

                    b.Property<string>("CouponID");

                    b.Property<int?>("CreditCardTypeId");

                    b.Property<string>("CustomName");

                    b.Property<string>("CustomerID");

                    b.Property<string>("InvoiceID")
                        .HasMaxLength(36);

                    b.Property<DateTime>("InvoiceTime");

                    b.Property<bool>("IsCouponRate");

                    b.Property<bool>("IsDeposit");

                    // IsVoided is a flag on the row. A voided payment stays in the table.
                    b.Property<bool>("IsVoided");

                    b.Property<string>("Note");

                    b.Property<decimal>("OrderAmt");

                    b.Property<decimal>("PaidAmt");

                    b.Property<int>("PaymentTypeID");

                    b.Property<decimal>("ServiceChargeAmt");

                    b.Property<string>("StaffName");

                    b.Property<decimal>("TaxAmt");

                    b.Property<decimal>("TipsAmt");

                    b.Property<int?>("VoucherGroupID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.ToTable("mapper__invoice__payment_type");
                });

            // The key (MenuCategoryID, ModifierGroupID) links a category to a modifier group once.
            // ParentMenuCategoryId and ParentModifierGroupId are plain int? columns with no
            // relationship.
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

            // Only the Tax side of this join has a relationship. MenuCategoryId is part of the key
            // but is not checked against menu_category.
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

            // OrderIndex is nullable here, whereas the category-to-modifier-group mapper requires
            // it.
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

            // The key (MenuItemID, ModifierGroupID) is unique per pair. Both sides cascade, so
            // deleting a menu item or a modifier group removes the link.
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

            // PrinterID is part of the key with no length bound, although printer keys are bounded
            // at 45. Both sides cascade.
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

            // The key (MenuItemId, TaxId) allows one link per tax on an item. TaxId gets its own
            // index because MenuItemId leads the key.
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

            // OrderIndex is nullable, as in the category variant mapper. Both the menu item and
            // the variant group cascade.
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

            // The key (MenuID, MenuCategoryID) places a category in a menu once. MenuCategoryID is
            // indexed separately because it is the second key column.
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

            // Items are linked directly to menus here, separate from the category route above.
            // Deleting either the menu or the item removes the link.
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

            // The key (PosOtherSettingId, LanguageId) allows each language once per setting row.
            // LanguageId is not linked.
            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    b.Property<int>("PosOtherSettingId");

                    b.Property<int>("LanguageId");

                    b.HasKey("PosOtherSettingId", "LanguageId");

                    b.ToTable("mapper__pos__language");
                });

            // OrderIndex is stored per (PrinterID, LanguageID) pair. Only the printer side has a
            // relationship.
            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_Language", b =>
                {
                    b.Property<string>("PrinterID");

                    b.Property<int>("LanguageID");

                    b.Property<int>("OrderIndex");

                    b.HasKey("PrinterID", "LanguageID");

                    b.ToTable("mapper__printer__language");
                });

            // Links a printer to an order type. OrderTypeID has no relationship, so the seeded
            // order types are not enforced here.
            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_OrderType", b =>
                {
                    b.Property<string>("PrinterID");

                    b.Property<int>("OrderTypeID");

                    b.HasKey("PrinterID", "OrderTypeID");

                    b.ToTable("mapper__printer__order_type");
                });

            // The key starts with MenuCategoryID, so PromotionID gets the extra index. The item
            // mapper below orders its key the other way round.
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

            // The key starts with PromotionID, so the separate index is on MenuItemID. Both sides
            // cascade.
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

            // The key (StaffId, StaffTypeId) lets one staff member hold several staff types, each
            // once. Deleting either the staff member or the type removes the link.
            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    b.Property<int>("StaffId");

                    b.Property<int>("StaffTypeId");

                    b.HasKey("StaffId", "StaffTypeId");

                    b.HasIndex("StaffTypeId");

                    b.ToTable("mapper__staff__staff_type");
                });

            // Links a surcharge setting to an order type. Only SurchargeSettingId, which leads the
            // key, has a relationship.
            modelBuilder.Entity("ValdeTia.Models.MapperSurchargeSetting_OrderType", b =>
                {
                    b.Property<string>("SurchargeSettingId")
                        .HasMaxLength(36);

                    b.Property<int>("OrderTypeId");

                    b.HasKey("SurchargeSettingId", "OrderTypeId");

                    b.ToTable("mapper__surcharge_setting__order_type");
                });

            // Links a surcharge setting to a payment type. PaymentTypeId is unlinked.
            modelBuilder.Entity("ValdeTia.Models.MapperSurchargeSetting_PaymentType", b =>
                {
                    b.Property<string>("SurchargeSettingId")
                        .HasMaxLength(36);

                    b.Property<int>("PaymentTypeId");

                    b.HasKey("SurchargeSettingId", "PaymentTypeId");

                    b.ToTable("mapper__surcharge_setting__payment_type");
                });

            // The key (TaxId, OrderTypeId) backs Tax's ExcludedOrderTypes navigation. OrderTypeId
            // cascades from order_type, and TaxId cascades from tax.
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

            // Membership has an auto-increment ID with required CompanyID and Name. Customers
            // reference it through an optional MembershipID.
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

            // The Menu entity maps to the table menu_group. Raw SQL has to use that table name.
            // ParentId is a plain int? with no self-relationship.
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

                    // Icon is required and bounded at 32 characters, while Unicode is optional and
                    // unbounded. On MenuCategory, Unicode is required.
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

                    b.Property<string>("Unicode");

                    b.HasKey("ID");

                    b.ToTable("menu_group");
                });

            // MenuCategory's menu items cascade from it, while order and invoice lines reference
            // those items with Restrict. Deleting a category whose items appear on any order
            // fails.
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

                    // SalesCategoryID is an int? with no relationship to sales_category.
                    b.Property<int?>("SalesCategoryID");

                    b.Property<string>("Unicode")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.HasKey("ID");

                    b.ToTable("menu_category");
                });

            // Names have their own ID key. Nothing makes (MenuCategoryID, LanguageID) unique,
            // unlike CompositionName's composite key.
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

            // MenuItem is keyed by an auto-increment int. Its category relationship cascades and
            // its image relationship sets null. Order and invoice lines reference it with
            // Restrict.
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

                    // DefaultPrice is decimal?, so null is distinct from a price of 0.
                    b.Property<decimal?>("DefaultPrice");

                    b.Property<string>("Description");

                    b.Property<int?>("ImageID");

                    // InventoryType is required and bounded at 10 characters.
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

                    // MenuCategoryID is optional yet cascades. An item with a null category is
                    // unaffected by category deletes.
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

            // The key (MenuItemID, OrderTypeID, VariantIds) allows one price per item, order type
            // and variant string. Two prices for item 10 under order type 2 must differ in
            // VariantIds. As a key column, VariantIds cannot be null.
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

                    // No extra index on MenuItemID is needed because it leads this key. The
                    // Parent* columns are unlinked.
                    b.HasKey("MenuItemID", "OrderTypeID", "VariantIds");

                    b.ToTable("menu_item_price");
                });

            // Menu names mirror the category and item name tables. They are keyed by ID and
            // cascade from the menu through an indexed MenuID.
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

            // Modifier lines on an order cascade from their order line. ModifierItemID is a
            // Restrict foreign key.
            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    // MenuItemQty and Qty are separate non-null ints. The model does not multiply
                    // or otherwise combine them.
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

            // MinSelections and MaxSelections are non-null ints. Nothing in the model checks that
            // Min is at most Max.
            modelBuilder.Entity("ValdeTia.Models.ModifierGroup", b =>
                {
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

                    b.Property<int>("MaxSelections");

                    b.Property<int>("MinSelections");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    // Type is required and bounded at 10 characters.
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

            // Items cascade from their modifier group. Order and invoice modifier lines use
            // Restrict, so deleting a group whose items were ever ordered fails.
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

                    b.Property<bool>("NoteRequired");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    // Price is a non-null decimal. An item saved without a price stores 0.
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

            // The Order entity maps to a table named order. ORDER is a reserved word in SQL, so EF
            // quotes the name and hand-written SQL must quote it too.
            modelBuilder.Entity("ValdeTia.Models.Order", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    // AuthorizedVoid, CompletedBy, SplittedBy and VoidedBy are int? columns with
                    // no relationships. Only CreatedBy is tied to staff.
                    b.Property<int?>("AuthorizedVoid");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("ChangeAmt");

                    // CheckInTime is non-nullable, while ToGoTime is nullable.
                    b.Property<DateTime>("CheckInTime");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int?>("CompletedBy");

                    b.Property<int>("CreatedBy");

                    b.Property<string>("CustomerAddress")
                        .HasMaxLength(200);

                    b.Property<string>("CustomerEmail")
                        .HasMaxLength(100);

                    b.Property<string>("CustomerID")
                        .HasMaxLength(36);

                    b.Property<string>("CustomerName")
                        .HasMaxLength(100);

                    b.Property<string>("CustomerPhone")
                        .HasMaxLength(20);

                    b.Property<decimal>("DeliveryFee");

                    b.Property<decimal>("DepositAmt");

                    b.Property<bool>("IsCakeOrder");

                    b.Property<bool>("IsOnlineOrder");

                    b.Property<bool>("IsReprint");

                    b.Property<string>("Note");

                    b.Property<int>("NumOfGuest");

                    // OnlineOrderStatus is free text and OrderStatus is an int. The two are stored
                    // independently.
                    b.Property<string>("OnlineOrderStatus");

                    b.Property<decimal>("OrderDiscountAmt");

                    b.Property<int>("OrderStatus");

                    b.Property<int>("OrderTypeID");

                    b.Property<decimal>("PaidAmt");

                    b.Property<string>("PickupLocation")
                        .HasMaxLength(32);

                    b.Property<int>("PrintedCount");

                    // SeqNum is a plain int. Nothing makes it unique.
                    b.Property<int>("SeqNum");

                    b.Property<decimal>("ServiceChargeAmt");

                    // ServiceChargePercentage and TipsPercentage are double? and may be null.
                    // ServiceChargeAmt and TipsAmt are non-null decimals.
                    b.Property<double?>("ServiceChargePercentage");

                    b.Property<int?>("SplittedBy");

                    b.Property<decimal>("SubtotalAmt");

                    b.Property<string>("TableID")
                        .HasMaxLength(45);

                    b.Property<string>("TableName")
                        .HasMaxLength(100);

                    b.Property<bool>("TaxExempt");

                    b.Property<string>("TaxID");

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

                    b.Property<int?>("VoidReasonId");

                    b.Property<int?>("VoidedBy");

                    b.HasKey("ID");

                    // These five indexes back the five Restrict foreign keys declared for Order in
                    // the second pass.
                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("CustomerID");

                    b.HasIndex("OrderTypeID");

                    b.HasIndex("VoidReasonId");

                    b.ToTable("order");
                });

            // The seven seed rows fix Ids 1 to 7. If a later model drops one of them, the next
            // migration deletes that row, and the cascade removes its mapper links.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("order_detail_display_format");

                    // Seed values are written exactly as given. Name must fit in 45 characters.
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

            // Order lines cascade from their order through an optional OrderID. MenuItemID is a
            // Restrict foreign key.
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

                    // DeletedBy is text, unlike AddedBy, CanceledBy and ModifiedBy, which are
                    // ints.
                    b.Property<string>("DeletedBy");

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

                    // PriceOverride is decimal?, so null means no override. Price itself is
                    // non-nullable.
                    b.Property<decimal?>("PriceOverride");

                    b.Property<DateTime?>("PrintedTime");

                    b.Property<int>("Qty");

                    b.Property<int?>("SalesCategoryId");

                    // Seat is a non-null int. Lines saved without a seat store 0.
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

            // Line discounts cascade from their order line. IsAmtDiscount is a flag stored next to
            // both Amt and Rate.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<int>("DiscountBy");

                    b.Property<int?>("DiscountID");

                    b.Property<bool>("IsAmtDiscount");

                    b.Property<bool>("IsBirthdayDiscount");

                    b.Property<decimal>("MaxDiscount");

                    b.Property<string>("Name")
                        .HasMaxLength(45);

                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<double>("Rate");

                    b.Property<int>("RewardPointsUsed");

                    b.Property<string>("RewardSettingDiscountID");

                    b.HasKey("ID");

                    b.HasIndex("OrderDetailsID");

                    b.ToTable("order_details_discount");
                });

            // OrderDetailsID is required here, whereas the invoice-side promotion row allows it to
            // be null. PromotionID uses Restrict.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<int>("BuyQty");

                    b.Property<string>("Description");

                    b.Property<int>("GetQty");

                    b.Property<string>("OrderDetailsID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int>("PromotionID");

                    b.HasKey("ID");

                    b.HasIndex("OrderDetailsID");

                    b.HasIndex("PromotionID");

                    b.ToTable("order_details_promotion");
                });

            // The key (OrderDetailsID, TaxID) allows one amount per tax on each order line.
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

            // Each (OrderDetailsID, VariantID) pair appears once. VariantID is a Restrict foreign
            // key.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("OrderDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("order_details_variant");
                });

            // Order-level discounts cascade from the order through an optional, indexed OrderID.
            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<int>("DiscountBy");

                    b.Property<int?>("DiscountID");

                    b.Property<bool>("IsAmtDiscount");

                    b.Property<bool>("IsBdayDiscount");

                    b.Property<decimal>("MaxDiscount");

                    b.Property<string>("Name")
                        .HasMaxLength(45);

                    b.Property<string>("OrderID")
                        .HasMaxLength(36);

                    b.Property<double>("Rate");

                    b.Property<string>("RewardSettingDiscountID");

                    b.HasKey("ID");

                    b.HasIndex("OrderID");

                    b.ToTable("order_discount");
                });

            // OrderID is unbounded text yet is the cascading foreign key to order.
            modelBuilder.Entity("ValdeTia.Models.OrderSurcharge", b =>
                {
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

            // The key (OrderID, TaxID) allows one row per tax on each order. The invoice-level
            // table uses its own ID instead.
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

            // OrderType is seeded with IDs 1 to 5. Orders and invoices reference it with Restrict,
            // so a type in use cannot be deleted. Company and tax mappers cascade from it.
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

                    // Seed keys are given explicitly even though ID is generated on add. Color
                    // must fit in 32 characters and Name in 45.
                    b.HasData(
                        new { ID = 1, Color = "#8EC894", Name = "Delivery" },
                        new { ID = 2, Color = "#64ACAE", Name = "Pickup" },
                        new { ID = 3, Color = "#72B5A5", Name = "ToGo" },
                        new { ID = 4, Color = "#80BF9D", Name = "Bar" },
                        new { ID = 5, Color = "#9CD28C", Name = "Stay" }
                    );
                });

            // PackerReceipt maps to the table TablePackerReceipt. It is keyed by a string of up to
            // 45 characters and holds required CompanyID with layout sizes and flags.
            modelBuilder.Entity("ValdeTia.Models.PackerReceipt", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<int>("CashierInfoSize");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("CustomerInfoSize");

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

                    b.Property<bool>("SeparateModification");

                    b.Property<bool>("ShowAbbreviate");

                    b.Property<bool>("ShowCashierInfo");

                    b.Property<bool>("ShowCustomerInfo");

                    b.Property<bool>("ShowFooter");

                    b.Property<bool>("ShowHeader");

                    b.Property<bool>("ShowItemPrice");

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

                    b.Property<bool>("ShowSidesPrice");

                    b.Property<bool>("ShowStoreInfo");

                    b.Property<bool>("ShowTable");

                    b.Property<bool>("ShowTips");

                    b.Property<bool>("SplitSameItems");

                    b.Property<int>("StoreInfoSize");

                    b.Property<int>("SubtotalSize");

                    b.Property<int>("TableSize");

                    b.Property<int>("TotalAmtSize");

                    b.HasKey("ID");

                    b.ToTable("TablePackerReceipt");
                });

            // PaymentTypeSort maps to the table branch_payment_type. Its key is an auto-increment
            // TypeID, and BranchID and CompanyID are required.
            modelBuilder.Entity("ValdeTia.Models.PaymentTypeSort", b =>
                {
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

            // Payout cascades from the staff member in PayoutBy, so deleting that staff member
            // deletes their payouts. PayoutCategoryID and PaymentTypeID are unlinked.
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

                    // PayoutTime is non-nullable, and Amount is a non-null decimal.
                    b.Property<DateTime>("PayoutTime");

                    b.Property<string>("PayoutTo");

                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("PayoutBy");

                    b.ToTable("payout");
                });

            // PayoutCategory has IsParent and an optional ParentId with no self-relationship.
            // IsSystemRequired and IsTips are plain flags.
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

            // The display-format mapper rows cascade from PosDisplaySetting. The many bool columns
            // are independent switches.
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

                    // OrderNumbers, SignatureType and SlideshowSpeed are ints. The model sets no
                    // range for them.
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

            // BranchID is optional and unbounded here. X and Y are ints, whereas floor objects use
            // doubles.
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

            // PosOtherSetting has language mapper rows that cascade from it. AutoLogout is int?
            // and may be null.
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

            // Printer is keyed by a string of up to 45 characters. Its language, order-type and
            // menu-item mapper rows cascade from it. VirtualReceiptID is an optional foreign key.
            modelBuilder.Entity("ValdeTia.Models.Printer", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(45);

                    // Copies is int?, so null is distinct from 0.
                    b.Property<int?>("Copies");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<bool>("SelfOrderPrinter");

                    b.Property<string>("VirtualReceiptID");

                    b.HasKey("ID");

                    b.HasIndex("VirtualReceiptID");

                    b.ToTable("printer");
                });

            // The key is BranchID, so each branch has at most one printer-settings row. BranchID
            // has no relationship to branch.
            modelBuilder.Entity("ValdeTia.Models.PrinterSetting", b =>
                {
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

            // Promotion is keyed by an auto-increment int. Its days, names and mapper rows cascade
            // from it. Order and invoice promotion rows use Restrict, so a promotion that was ever
            // applied cannot be deleted.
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

                    // PValue is decimal? and may be null. StartDate and EndDate are also nullable,
                    // and nothing checks that the start precedes the end.
                    b.Property<decimal?>("PValue");

                    b.Property<DateTime?>("StartDate");

                    b.Property<int>("Type");

                    b.HasKey("ID");

                    b.ToTable("promotion");
                });

            // Each promotion day cascades from its promotion through an indexed PromotionID.
            // Nothing makes (PromotionID, Day) unique.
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

            // Promotion names cascade from the promotion. Name is required and bounded at 45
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

            // SalesCategory has IsParent and ParentId without a self-relationship. The
            // SalesCategoryID columns on menus, items and lines are unlinked.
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

            // SalesReceipt's ID has no length bound. Its columns are layout sizes and flags, plus
            // optional header and footer text.
            modelBuilder.Entity("ValdeTia.Models.SalesReceipt", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("CashierInfoSize");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int>("CustomerInfoSize");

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

                    b.Property<bool>("ShowCustomerInfo");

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

            // The key OrderID is also the cascading foreign key to order, so an order has at most
            // one scheduled send time. It is not generated: the caller supplies the order's ID.
            modelBuilder.Entity("ValdeTia.Models.ScheduledOrder", b =>
                {
                    b.Property<string>("OrderID");

                    b.Property<DateTime>("SendTime");

                    b.HasKey("OrderID");

                    b.ToTable("scheduled_order");
                });

            // The key is CompanyID, so each company has at most one self-order settings row.
            // ImageID is a required int with no relationship.
            modelBuilder.Entity("ValdeTia.Models.SelfOrderSetting", b =>
                {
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

            // Shift maps to the table employee_calendar_event. StaffTypeID uses SetNull, while
            // StaffID is a required int with no relationship.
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

                    // Start and End are non-nullable. Nothing checks that End is later than Start.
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

            // ShiftSlot stores named Start and End times with IsParent and ParentId. It has no
            // relationships.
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

            // Staff is keyed by an auto-increment int. Orders and invoices it created block its
            // deletion through Restrict. Its payouts and staff-type links cascade.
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

                    // PosPin is required and bounded at 32 characters. Nothing makes it unique.
                    b.Property<string>("PosPin")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("PostalCode")
                        .HasMaxLength(45);

                    b.Property<string>("ReferBy")
                        .HasMaxLength(100);

                    b.Property<string>("SSN")
                        .HasMaxLength(32);

                    // Salary is decimal and OtRate is double.
                    b.Property<decimal>("Salary");

                    b.Property<string>("SalaryType");

                    b.Property<string>("State")
                        .HasMaxLength(45);

                    b.Property<string>("Street")
                        .HasMaxLength(200);

                    b.HasKey("ID");

                    b.ToTable("staff");
                });

            // StaffType holds one bool column per permission. Deleting a type removes its staff
            // links and nulls StaffTypeID on shifts.
            modelBuilder.Entity("ValdeTia.Models.StaffType", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // AcceptCash is one of the two columns added by Up. Declaring it here keeps
                    // the target model in step with the schema after Up.
                    b.Property<bool>("AcceptCash");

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

                    // EmployeeDiscount is a double. The model does not bound its range.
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

                    // RemoveLocks is the other column added by Up. Like AcceptCash, it is a
                    // non-null bool.
                    b.Property<bool>("RemoveLocks");

                    b.Property<bool>("ReopenOrders");

                    b.Property<bool>("RewardRedeem");

                    b.Property<bool>("RewardReload");

                    b.Property<bool>("Surcharge");

                    b.Property<bool>("TakeOrder");

                    b.Property<bool>("TaxExempt");

                    b.Property<bool>("TerminalSetting");

                    // TimeInterval is a non-null int with no range limit.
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

            // SurchargeSetting has the same shape as DiscountSetting, including a bool Index. Its
            // order-type and payment-type mappers cascade from it.
            modelBuilder.Entity("ValdeTia.Models.SurchargeSetting", b =>
                {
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

            // SyncData's Id has no length bound. Action is required and bounded at 100 characters.
            modelBuilder.Entity("ValdeTia.Models.SyncData", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Action")
                        .IsRequired()
                        .HasMaxLength(100);

                    // MEDIUMBLOB is a MySQL binary type holding up to 16,777,215 bytes. Data is
                    // required, so a row cannot be saved with a null payload.
                    b.Property<byte[]>("Data")
                        .IsRequired()
                        .HasColumnType("MEDIUMBLOB");

                    b.Property<bool>("IsUploaded");

                    // IsConcurrencyToken makes EF include the original LastUpdate in the WHERE
                    // clause of updates and deletes. If another writer changed the row, zero rows
                    // match and EF throws a concurrency exception. ValueGeneratedOnAddOrUpdate
                    // means EF reads the value back rather than sending it.
                    b.Property<DateTime>("LastUpdate")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate();

                    b.HasKey("Id");

                    b.ToTable("sync_data");
                });

            // Tax has its menu-item, menu-category and order-type mapper rows cascade from it, so
            // deleting a tax removes its links. TaxSectionId is an unlinked int.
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

                    // Rate is a non-null double. InclusiveTax is a flag stored next to it.
                    b.Property<double>("Rate");

                    b.Property<string>("TaxNumber")
                        .HasMaxLength(45);

                    b.Property<int>("TaxSectionId");

                    b.HasKey("Id");

                    b.ToTable("tax");
                });

            // Terminal is keyed by a string of up to 120 characters. OrderID is optional and not
            // linked to order.
            modelBuilder.Entity("ValdeTia.Models.Terminal", b =>
            {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(120);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<string>("OrderID")
                    .HasMaxLength(36);

                b.HasKey("ID");

                b.ToTable("terminal");
            });

            // Tip1 to Tip4 and GratutityPercentage are double? and may be null. IsTipBeforeTax is
            // a plain flag.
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

            // Variants cascade from their group. Order and invoice variant rows use Restrict, so a
            // group whose variants were ordered cannot be deleted.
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

            // VariantGroup has both IsActive and IsEnabled flags. Icon and Unicode are required.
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

            // Group names cascade from their group through an indexed VariantGroupID. Nothing
            // makes (VariantGroupID, LanguageID) unique.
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

            // Variant names cascade from their variant. FullName is required and bounded at 45
            // characters.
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

            // Version has one seeded row. Number is required and bounded at 10 characters.
            modelBuilder.Entity("ValdeTia.Models.Version", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Number")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("version");

                    // This seed matches what Up writes for Id 1. A database created from the model
                    // and one migrated through Up therefore both read 1.6.24.
                    b.HasData(
                        new { Id = 1, Number = "1.6.24" });
                });

            // VirtualReceipt keeps CloseOutReportID, KitchenReceiptID, LabelFormatID,
            // PackerReceiptID and SalesReceiptID as unlinked text. Printers reference it through
            // an optional foreign key.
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

                    b.Property<string>("PackerReceiptID");

                    b.Property<int>("ReceiptTypeID");

                    b.Property<string>("SalesReceiptID");

                    b.HasKey("ID");

                    b.ToTable("virtual_receipt");
                });

            // VoidReason is referenced only by Order.VoidReasonId, with Restrict. A reason used by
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

            modelBuilder.Entity("ValdeTia.Online.Models.OnlineOrderPayment", b =>
                {
                    b.Property<string>("OrderID")
                        .ValueGeneratedOnAdd();

                    // CardNumber and PaymentType are optional strings with no length bound.
                    b.Property<string>("CardNumber");

                    b.Property<string>("PaymentType");

                    b.HasKey("OrderID");

                    // This entity comes from the ValdeTia.Online.Models namespace but belongs to
                    // the same context and migrations as the rest. OrderID is its only key, so
                    // each order has at most one online payment row. No relationship to order is
                    // configured.
                    b.ToTable("onlineorder_payment");
                });

            // From here on, each block reopens an entity configured above and adds foreign keys,
            // navigation names and delete rules. Here, deleting a branch deletes its open days.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    b.HasOne("ValdeTia.Models.Branch")
                        .WithMany("OpenDays")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a card invoice deletes its detail rows through this cascade.
            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.CardInvoice")
                        .WithMany("DetailsList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a card order deletes its detail rows through this cascade.
            modelBuilder.Entity("ValdeTia.Models.CardOrderDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.CardOrder")
                        .WithMany("DetailsList")
                        .HasForeignKey("CardOrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A component has two cascading parents. Deleting either its composition or its
            // inventory item removes it.
            modelBuilder.Entity("ValdeTia.Models.Component", b =>
                {
                    b.HasOne("ValdeTia.Models.Composition")
                        .WithMany("ComponentList")
                        .HasForeignKey("CompositionID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.InventoryItem", "InventoryItem")
                        .WithMany()
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // This cascade continues the chain: deleting composition 7 removes its components, and
            // each of those components' cost units goes with them.
            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    b.HasOne("ValdeTia.Models.Component")
                        .WithMany("CostUnits")
                        .HasForeignKey("ComponentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Composition names cascade from their composition.
            modelBuilder.Entity("ValdeTia.Models.CompositionName", b =>
                {
                    b.HasOne("ValdeTia.Models.Composition")
                        .WithMany("NameList")
                        .HasForeignKey("CompositionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting an inventory item removes its cost-price rows here and its components
            // through the Component relationship above.
            modelBuilder.Entity("ValdeTia.Models.CostPrice", b =>
                {
                    b.HasOne("ValdeTia.Models.InventoryItem")
                        .WithMany("CostPriceList")
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // This chain runs invoice, then payment row, then card transaction. Deleting an
            // invoice reaches its card transactions.
            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b =>
                {
                    b.HasOne("ValdeTia.Models.MapperInvoice_PaymentType")
                        .WithMany("CreditCardTransactions")
                        .HasForeignKey("PaymentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Customer has two relationships: a required, cascading branch and an optional
            // membership.
            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    // This cascade means a branch delete also tries to delete its customers. If
                    // any of those customers has orders, the Restrict rule on Order.CustomerID
                    // makes the whole delete fail.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is given, so the optional default applies: the database refuses
                    // the delete while customers still point at the membership.
                    b.HasOne("ValdeTia.Models.Membership", "Membership")
                        .WithMany("Customers")
                        .HasForeignKey("MembershipID");
                });

            // Addresses cascade from their customer.
            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    b.HasOne("ValdeTia.Models.Customer")
                        .WithMany("Addresses")
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Phone numbers cascade from their customer.
            modelBuilder.Entity("ValdeTia.Models.CustomerPhone", b =>
                {
                    b.HasOne("ValdeTia.Models.Customer")
                        .WithMany("PhoneNumbers")
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Decorations cascade from their floor section.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionDecoration", b =>
                {
                    b.HasOne("ValdeTia.Models.FloorSection")
                        .WithMany("DecorationList")
                        .HasForeignKey("SectionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Tables cascade from their floor section. Through the TableId relationship below,
            // their order-mapper rows go with them.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionTable", b =>
                {
                    b.HasOne("ValdeTia.Models.FloorSection")
                        .WithMany("TableList")
                        .HasForeignKey("SectionId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // TableType has no OnDelete, so the optional default applies to table types.
                    b.HasOne("ValdeTia.Models.FloorSectionTableType", "TableType")
                        .WithMany()
                        .HasForeignKey("TableTypeId");
                });

            // All three Invoice relationships use Restrict. None of branch, staff or order type
            // can be deleted while an invoice references it.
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

            // Invoice lines have three relationships: cascade from the invoice, Restrict to the
            // menu item, and cascade from the order line.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("DetailsList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // With this cascade, deleting an order removes its lines, which in turn
                    // removes the invoice lines built from them, along with those lines'
                    // discounts, taxes, variants and modifiers.
                    b.HasOne("ValdeTia.Models.OrderDetails", "OrderDetail")
                        .WithMany()
                        .HasForeignKey("OrderDetailsId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Invoice line discounts cascade from their line.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b =>
                {
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("DiscountList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Promotion rows cascade from their invoice line but restrict deletion of the
            // promotion.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b =>
                {
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("PromotionList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Invoice line tax items cascade from their line.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b =>
                {
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("TaxList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Invoice line variants cascade from their line. The Variant side uses Restrict.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("VariantList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Variant", "Variant")
                        .WithMany()
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Invoice discounts cascade from the invoice.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDiscount", b =>
                {
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("DiscountList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Invoice modifier rows cascade from their line. The ModifierItem side uses Restrict.
            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("ModifierList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Invoice surcharges cascade from the invoice.
            modelBuilder.Entity("ValdeTia.Models.InvoiceSurcharge", b =>
                {
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("SurchargeList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Invoice tax items cascade from the invoice.
            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b =>
                {
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("TaxList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Both ends of the ad-image link cascade.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    b.HasOne("ValdeTia.Models.Branch")
                        .WithMany("AdImages")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // The display-format link cascades from both the format and the display setting.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderDetailDisplayFormat", "OrderDetailDisplayFormat")
                        .WithMany()
                        .HasForeignKey("OrderDetailDisplayFormatId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.PosDisplaySetting")
                        .WithMany("OrderDetailDisplayFormats")
                        .HasForeignKey("PosDisplaySettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Card invoice payments cascade from their card invoice.
            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b =>
                {
                    b.HasOne("ValdeTia.Models.CardInvoice")
                        .WithMany("PaymentList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Company order-type rows cascade from the order type.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Discount order-type links cascade from their discount setting.
            modelBuilder.Entity("ValdeTia.Models.MapperDiscountSetting_OrderType", b =>
                {
                    b.HasOne("ValdeTia.Models.DiscountSetting")
                        .WithMany("OrderTypes")
                        .HasForeignKey("DiscountSettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Discount payment-type links cascade from their discount setting.
            modelBuilder.Entity("ValdeTia.Models.MapperDiscountSetting_PaymentType", b =>
                {
                    b.HasOne("ValdeTia.Models.DiscountSetting")
                        .WithMany("PaymentTypes")
                        .HasForeignKey("DiscountSettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // This entity has two separate relationships to FloorSectionTable, each on its own
            // column.
            modelBuilder.Entity("ValdeTia.Models.MapperFloorTable_Order", b =>
                {
                    // This relationship, on FloorSectionTableId, has no OnDelete, so the optional
                    // default applies. The relationship at 4575, on TableId, cascades.
                    b.HasOne("ValdeTia.Models.FloorSectionTable")
                        .WithMany("OrderList")
                        .HasForeignKey("FloorSectionTableId");

                    b.HasOne("ValdeTia.Models.FloorSectionTable", "FloorTable")
                        .WithMany()
                        .HasForeignKey("TableId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Invoice payments cascade from the invoice.
            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b =>
                {
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("PaymentList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Both ends of the category-to-modifier-group link cascade.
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

            // Deleting a tax removes its category links. Deleting a category does not, because no
            // relationship is declared for MenuCategoryId.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Tax", b =>
                {
                    b.HasOne("ValdeTia.Models.Tax", "Tax")
                        .WithMany()
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Both ends of the category-to-variant-group link cascade.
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

            // Both ends of the item-to-modifier-group link cascade.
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

            // Both ends of the item-to-printer link cascade.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Printer", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("Printers")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Printer", "PrinterMulti")
                        .WithMany()
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting either the menu item or the tax removes the item-tax link.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Tax", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("Taxes")
                        .HasForeignKey("MenuItemId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Tax", "Tax")
                        .WithMany()
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Both ends of the item-to-variant-group link cascade.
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

            // Both ends of the menu-to-category link cascade.
            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuCategory", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("MenuCategories")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Both ends of the menu-to-item link cascade.
            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuItem", b =>
                {
                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("MenuItems")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // POS language links cascade from their setting row.
            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    b.HasOne("ValdeTia.Models.PosOtherSetting")
                        .WithMany("Languages")
                        .HasForeignKey("PosOtherSettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Printer language links cascade from their printer.
            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_Language", b =>
                {
                    b.HasOne("ValdeTia.Models.Printer")
                        .WithMany("Languages")
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Printer order-type links cascade from their printer.
            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_OrderType", b =>
                {
                    b.HasOne("ValdeTia.Models.Printer")
                        .WithMany("OrderTypes")
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Both ends of the promotion-to-category link cascade.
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

            // Both ends of the promotion-to-item link cascade.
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

            // Deleting a staff member or a staff type removes the link between them.
            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    b.HasOne("ValdeTia.Models.Staff")
                        .WithMany("PermissionsList")
                        .HasForeignKey("StaffId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperSurchargeSetting_OrderType", b =>
                {
                    b.HasOne("ValdeTia.Models.SurchargeSetting")
                        .WithMany("OrderTypes")
                        .HasForeignKey("SurchargeSettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperSurchargeSetting_PaymentType", b =>
                {
                    b.HasOne("ValdeTia.Models.SurchargeSetting")
                        .WithMany("PaymentTypes")
                        .HasForeignKey("SurchargeSettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Both ends of the tax-to-order-type link cascade.
            modelBuilder.Entity("ValdeTia.Models.MapperTax_OrderType", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Tax")
                        .WithMany("ExcludedOrderTypes")
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Category names cascade from their category.
            modelBuilder.Entity("ValdeTia.Models.MenuCategoryName", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuCategory")
                        .WithMany("NameList")
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // MenuItem has two principals, its image and its category, with different delete
            // rules.
            modelBuilder.Entity("ValdeTia.Models.MenuItem", b =>
                {
                    // SetNull means that deleting image 12 sets ImageID to null on every menu item
                    // that used it. The items themselves remain.
                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageID")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Deleting a category cascades to its items. If any item is on an order or
                    // invoice line, the Restrict rules there make the whole delete fail.
                    b.HasOne("ValdeTia.Models.MenuCategory")
                        .WithMany("MenuItems")
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Menu item names cascade from their item.
            modelBuilder.Entity("ValdeTia.Models.MenuItemName", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("NameList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a menu item removes every price row keyed to it.
            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("PriceList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Menu names cascade from their menu.
            modelBuilder.Entity("ValdeTia.Models.MenuName", b =>
                {
                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("NameList")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Order modifier rows restrict deletion of the modifier item and cascade from their
            // order line.
            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("ModifierList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Modifier group names cascade from their group.
            modelBuilder.Entity("ValdeTia.Models.ModifierGroupName", b =>
                {
                    b.HasOne("ValdeTia.Models.ModifierGroup")
                        .WithMany("NameList")
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Modifier items cascade from their group.
            modelBuilder.Entity("ValdeTia.Models.ModifierItem", b =>
                {
                    b.HasOne("ValdeTia.Models.ModifierGroup")
                        .WithMany("ModifierItems")
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Modifier item names cascade from their item.
            modelBuilder.Entity("ValdeTia.Models.ModifierItemName", b =>
                {
                    b.HasOne("ValdeTia.Models.ModifierItem")
                        .WithMany("NameList")
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Every relationship declared here for Order uses Restrict, so none of its principals
            // can be deleted while the order exists.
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

                    // Customer uses Restrict even though CustomerID is optional. An order with a
                    // null CustomerID does not block any customer delete.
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

            // OrderDetails restricts deletion of its menu item and cascades from its order.
            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Deleting an order removes its lines. From each line, the cascade reaches its
                    // discounts, promotions, tax items, variants, modifier rows and linked invoice
                    // lines.
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("DetailsList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Order line discounts cascade from their line.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("DiscountList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Order line promotions cascade from their line and restrict deletion of the
            // promotion.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("PromotionList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Order line tax items cascade from their line.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("TaxList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Order line variants cascade from their line. The Variant side uses Restrict.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("VariantList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.Variant", "Variant")
                        .WithMany()
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Order discounts cascade from the order.
            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b =>
                {
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("DiscountList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Order surcharges cascade from the order.
            modelBuilder.Entity("ValdeTia.Models.OrderSurcharge", b =>
                {
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("SurchargeList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Order tax items cascade from the order.
            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b =>
                {
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("TaxList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // This cascade on PayoutBy removes a staff member's payouts when that staff row is
            // deleted.
            modelBuilder.Entity("ValdeTia.Models.Payout", b =>
                {
                    b.HasOne("ValdeTia.Models.Staff", "PayoutByStaff")
                        .WithMany()
                        .HasForeignKey("PayoutBy")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // VirtualReceipt has no OnDelete, so the optional default applies: a virtual receipt
            // still used by printers cannot be deleted at the database.
            modelBuilder.Entity("ValdeTia.Models.Printer", b =>
                {
                    b.HasOne("ValdeTia.Models.VirtualReceipt", "VirtualReceipt")
                        .WithMany()
                        .HasForeignKey("VirtualReceiptID");
                });

            // Promotion days cascade from their promotion.
            modelBuilder.Entity("ValdeTia.Models.PromotionDay", b =>
                {
                    b.HasOne("ValdeTia.Models.Promotion")
                        .WithMany("DayList")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Promotion names cascade from their promotion.
            modelBuilder.Entity("ValdeTia.Models.PromotionName", b =>
                {
                    b.HasOne("ValdeTia.Models.Promotion")
                        .WithMany("NameList")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting an order removes its scheduled-order row, which shares the same key value.
            modelBuilder.Entity("ValdeTia.Models.ScheduledOrder", b =>
                {
                    b.HasOne("ValdeTia.Models.Order", "Order")
                        .WithMany()
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a staff type sets StaffTypeID to null on shifts that used it. The shifts
            // themselves remain.
            modelBuilder.Entity("ValdeTia.Models.Shift", b =>
                {
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            // Variants cascade from their group.
            modelBuilder.Entity("ValdeTia.Models.Variant", b =>
                {
                    b.HasOne("ValdeTia.Models.VariantGroup")
                        .WithMany("VariantList")
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Variant group names cascade from their group.
            modelBuilder.Entity("ValdeTia.Models.VariantGroupName", b =>
                {
                    b.HasOne("ValdeTia.Models.VariantGroup")
                        .WithMany("NameList")
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Variant names cascade from their variant. This is the last relationship in the
            // model.
            modelBuilder.Entity("ValdeTia.Models.VariantName", b =>
                {
                    b.HasOne("ValdeTia.Models.Variant")
                        .WithMany("NameList")
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
