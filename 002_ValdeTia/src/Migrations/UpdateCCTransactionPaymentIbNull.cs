/*
 * Makes the PaymentId column of credit_card_transaction accept NULL, and records in
 * BuildTargetModel the whole entity model as it stands once that change is in place. Up relaxes
 * the column while keeping its 36-character limit, and Down restores the NOT NULL rule with the
 * same limit, so Up followed by Down leaves the column as it was before. The DbContext attribute
 * ties the migration to SolmerenDbContext, and the Migration attribute gives the identifier EF
 * Core uses to order it among that context's migrations and to record it as applied.
 * BuildTargetModel first declares each entity's columns, keys, indexes and seed rows, then adds
 * all foreign keys and their delete rules in a second pass.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    /// <summary>
    /// Represents the UpdateCCTransactionPaymentIbNull migration.
    /// </summary>
    [DbContext(typeof(Models.SolmerenDbContext))]
    [Migration("20190601223054_UpdateCCTransactionPaymentIbNull")]
    public class UpdateCCTransactionPaymentIbNull : Migration
    {
        /// <summary>
        /// Performs the upgrade.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only nullability changes here. maxLength 36 is passed again alongside oldMaxLength
            // 36 because AlterColumn restates the whole column definition, and leaving it out
            // would let the column take the provider's default string type instead of a
            // 36-character one. oldClrType string confirms the stored type stays the same.
            // Existing values are untouched. The index and foreign key on PaymentId stay in place,
            // and a NULL value satisfies that foreign key without having to match any
            // mapper__invoice__payment_type row.
            migrationBuilder.AlterColumn<string>(
                name: "PaymentId",
                table: "credit_card_transaction",
                maxLength: 36,
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 36);
        }

        /// <summary>
        /// Performs the downgrade.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up by making PaymentId NOT NULL again, with oldNullable true describing the
            // state Up left behind. Any row that still holds NULL in PaymentId conflicts with the
            // restored rule, so before rolling back, such rows must be given a payment key or
            // removed. A key given to them must match an existing mapper__invoice__payment_type
            // ID, because the foreign key declared further down still applies to the column.
            migrationBuilder.AlterColumn<string>(
                name: "PaymentId",
                table: "credit_card_transaction",
                maxLength: 36,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 36,
                oldNullable: true);
        }
        
        /// <summary>
        /// Builds the target model.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 64 caps the names EF Core builds for keys, indexes and
            // constraints. For example, the foreign key from
            // mapper__menu_category__modifyier_group to modifier_group on ModifierGroupID would be
            // named FK_ plus both table names plus the column, which is 72 characters. That name
            // is shortened to fit 64, so the database names of such constraints may not match the
            // full pattern.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Each entity is named by its full type name as a string, and within a block the key
            // comes first and the remaining properties follow in alphabetical order. For
            // Attendance, BranchID and ShiftID are required 32-character strings, but no
            // relationship in the second pass points them at branch or shift rows, so the database
            // does not check that they refer to anything. StaffID and StaffTypeID are likewise
            // plain int columns.
            modelBuilder.Entity("ValdeTia.Models.Attendance", b =>
                {
                    // An int key marked ValueGeneratedOnAdd becomes a database-assigned
                    // auto-increment column. A new entity is inserted with its ID left at 0, and
                    // EF Core reads the assigned number back into the object after SaveChanges.
                    // Setting a non-zero ID before inserting sends that value instead.
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // Date is a non-nullable DateTime, so every row stores a value; an object
                    // saved without setting it stores DateTime.MinValue rather than NULL. Start,
                    // End, TempStart and TempEnd, by contrast, are nullable and may stay empty.
                    b.Property<DateTime>("Date");

                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsCompleted");

                    b.Property<bool>("IsLate");

                    b.Property<bool>("IsLeaveEarly");

                    b.Property<bool>("IsOTRequest");

                    b.Property<bool>("IsOverTime");

                    // LateMins, Mins and OverMins are doubles, so fractional values such as 7.5
                    // are kept as they are rather than rounded to whole numbers.
                    b.Property<double>("LateMins");

                    b.Property<double>("Mins");

                    // OtRequestStatus is stored as a plain int. Nothing in this model limits its
                    // range, so any int value the application writes is accepted.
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

            // Branch uses a 32-character string key. As a primary key it is NOT NULL and unique,
            // and the BranchID and BranchId columns across this model are also 32 characters, so
            // any branch key fits them. The relationship pass makes Branch the principal of
            // BranchOpenDay, MapperBranch_AdImage and Customer with cascade deletes, and of
            // Invoice and Order with restrict.
            modelBuilder.Entity("ValdeTia.Models.Branch", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    // AutoCloseOutTime is a non-nullable DateTime, so every branch row must store
                    // one; a Branch saved without it gets DateTime.MinValue.
                    b.Property<DateTime>("AutoCloseOutTime");

                    b.Property<string>("City")
                        .HasMaxLength(45);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("Country")
                        .HasMaxLength(45);

                    b.Property<string>("Email")
                        .HasMaxLength(45);

                    b.Property<string>("Fax")
                        .HasMaxLength(45);

                    // ImageID is a nullable int with no relationship declared for Branch, so it is
                    // not checked against the image table.
                    b.Property<int?>("ImageID");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsParent");

                    // IsRequired only makes the column NOT NULL. An empty string still passes at
                    // the database level, so a branch with Name set to "" is stored.
                    // HasMaxLength(100) sets the column width, so names longer than 100 characters
                    // do not fit.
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

            // BranchOpenDay rows belong to a branch through BranchId. Day is a plain int, and
            // Start and End are nullable, so a day row can exist with IsEnabled false and no hours
            // stored.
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

                    // EF Core adds a non-unique index for each foreign key column that is not
                    // already the leading column of a key. BranchId is the foreign key declared in
                    // the second pass, which is why this index exists. Because it is non-unique,
                    // one branch can have any number of open-day rows, including several with the
                    // same Day value.
                    b.HasIndex("BranchId");

                    b.ToTable("branch_open_day");
                });

            // CardInvoice holds header totals as decimal columns. CardOrderID is required, but it
            // has no relationship to card_order in this model, so the database does not check that
            // the referenced order exists. AddedBy is a required int, while CanceledBy and
            // ModifiedBy are nullable ints that stay NULL until set.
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

                    // Amounts use decimal so that sums stay exact in base ten. For example, 0.10 +
                    // 0.20 is exactly 0.30 as decimal, while the same sum in double is
                    // 0.30000000000000004. Rounding therefore depends only on the scale the column
                    // stores.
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

            // CardInvoiceDetails rows belong to a CardInvoice through CardInvoiceID, which is
            // indexed because it is the foreign key. CardNum has no HasMaxLength, so it maps to
            // the provider's unbounded text type and is nullable. CardType and TranType are plain
            // ints.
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

                    // CertificateID is a nullable int with no relationship, so any value, or none,
                    // is accepted.
                    b.Property<int?>("CertificateID");

                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.Property<int>("TranType");

                    b.HasKey("ID");

                    b.HasIndex("CardInvoiceID");

                    b.ToTable("card_invoice_details");
                });

            // CardOrder mirrors the header fields of CardInvoice except for payment amounts, and
            // has no relationship of its own to Branch or Company. Its DetailsList collection is
            // filled from card_order_details through CardOrderID, with cascade delete declared in
            // the relationship pass.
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

                    // CardNum here is limited to 100 characters and is nullable, since it is not
                    // marked IsRequired.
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

            // CloseOutReportSetting is a flat row of switches and sizes keyed by an auto-increment
            // ID, with CompanyID as the only link. Every bool maps to a NOT NULL column, so a row
            // saved from a new object with nothing set stores false for each flag and 0 for each
            // size field such as CashierInfoSize and TimeOfActionSize.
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

                    // HeaderText has no length limit and is not required, so it may be NULL or
                    // arbitrarily long text.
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

            // Company has a 32-character string key, and only CompanyName is required, with a
            // limit of 100 characters. The relationship pass declares no foreign keys that point
            // at company, so the CompanyID columns on other tables are not checked against it.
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

            // A Component joins a Composition to an InventoryItem. Both foreign keys are indexed
            // because neither is the key column. Deleting either parent row cascades to the
            // component, and from there to its component_cost_unit rows.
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

            // ComponentCostUnit has a two-part key that the database does not generate, so both
            // ComponentId and VariantId must be set before insert, and a second row with the same
            // pair violates the key. ComponentId leads the key, so lookups by component use the
            // primary key index and no separate index is declared. VariantId has no relationship
            // in this model.
            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    b.Property<int>("ComponentId");

                    b.Property<int>("VariantId");

                    // CostUnit is a double, so it holds fractional values but is not exact in base
                    // ten the way the decimal money columns are.
                    b.Property<double>("CostUnit");

                    b.HasKey("ComponentId", "VariantId");

                    b.ToTable("component_cost_unit");
                });

            // Composition links a menu item and category through plain int columns, MenuItemID,
            // MenuCategoryID and CompositionGroupID, with no foreign keys declared. Its children
            // are Component rows through ComponentList and CompositionName rows through NameList,
            // both removed with cascade when the composition is deleted.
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

            // CostPrice rows hang off an InventoryItem and are removed with it. The stock
            // quantities that can be absent, ActualStockQty, LowStockQty, MaxStockQty and
            // TargetStockQty, are nullable doubles. CurrentSaleQty, CurrentStockQty and
            // LastReportedDamaged are non-nullable and default to 0.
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

                    // The unit costs are decimal, while the quantities beside them are double, so
                    // a cost computed from a quantity mixes exact and binary floating-point
                    // values.
                    b.Property<decimal>("SaleUnitCost");

                    b.Property<decimal>("StockUnitCost");

                    b.Property<double?>("TargetStockQty");

                    b.HasKey("ID");

                    b.HasIndex("InventoryItemID");

                    b.ToTable("cost_price");
                });

            // CreditCardTransaction uses a 36-character string key, and most of its descriptive
            // fields are required 45-character strings. An insert fails if any of AuthCode,
            // CardNum, CardType, ECRRefNum, ExpDate, NameOnCard, PosName, RefNum, Status,
            // TerminalIP or TerminalPort is null. InvoiceId is optional and has no relationship,
            // so it is not checked against any invoice table.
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

                    b.Property<string>("InvoiceId")
                        .HasMaxLength(36);

                    // InvoiceNumber allows at most 10 characters and may be NULL.
                    b.Property<string>("InvoiceNumber")
                        .HasMaxLength(10);

                    b.Property<int>("InvoiceType");

                    b.Property<bool>("IsBatchClosed");

                    b.Property<string>("NameOnCard")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    // PaymentId has no IsRequired call, which matches the nullable column produced
                    // by Up. Its 36-character limit equals that of MapperInvoice_PaymentType.ID,
                    // the key it refers to, so any existing payment key fits. A transaction can
                    // now be saved before, or without, being tied to a payment row.
                    b.Property<string>("PaymentId")
                        .HasMaxLength(36);

                    b.Property<string>("PosName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("RefNum")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<decimal>("SaleAmount");

                    // Signature has no HasMaxLength, so it maps to unbounded text and may be NULL.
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

                    // The index on PaymentId comes from its foreign key. Being non-unique, it lets
                    // one payment row own several transactions, and rows with a NULL PaymentId can
                    // appear in it any number of times.
                    b.HasIndex("PaymentId");

                    b.ToTable("credit_card_transaction");
                });

            // CreditCardType is a simple lookup with a required but unbounded Name. No
            // relationship in this model points at it; CreditCardTypeId on
            // MapperInvoice_PaymentType is a plain nullable int.
            modelBuilder.Entity("ValdeTia.Models.CreditCardType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("Id");

                    b.ToTable("credit_card_type");
                });

            // Customer belongs to a branch with cascade delete and optionally to a Membership.
            // Both foreign keys, BranchID and MembershipID, are indexed. IsDeleted and LastActive
            // live on the row itself, so marking a customer deleted does not trigger any of the
            // delete rules.
            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<DateTime?>("Birthday");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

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

                    // Points and Spending are single-precision float, which keeps about seven
                    // significant digits. A value such as 123456.78 is stored as roughly 123456.8,
                    // while Visits is an exact int.
                    b.Property<float>("Points");

                    b.Property<float>("Spending");

                    b.Property<int>("Visits");

                    b.HasKey("ID");

                    b.HasIndex("BranchID");

                    b.HasIndex("MembershipID");

                    b.ToTable("customer");
                });

            // CustomerAddress rows are owned by a customer and removed with it. Latitude and
            // Longitude are non-nullable doubles, so an address saved without coordinates stores 0
            // for both rather than NULL. PostalCode is limited to 10 characters and Street and
            // City to 100.
            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("City")
                        .HasMaxLength(100);

                    b.Property<string>("CustomerID")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // CustomerPhone rows are likewise owned by a customer and removed with it. Phone
            // allows 20 characters and Extention 10, and both may be NULL, so an empty phone row
            // is accepted.
            modelBuilder.Entity("ValdeTia.Models.CustomerPhone", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CustomerID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("Extention")
                        .HasMaxLength(10);

                    b.Property<string>("Phone")
                        .HasMaxLength(20);

                    b.HasKey("ID");

                    b.HasIndex("CustomerID");

                    b.ToTable("customer_phone");
                });

            // DailySeq holds a sequence counter with its LastUpdate time. OrderType is a nullable
            // int, so a row can exist without one, as the seeded row does.
            modelBuilder.Entity("ValdeTia.Models.DailySeq", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastUpdate");

                    b.Property<int?>("OrderType");

                    b.Property<int>("SeqNumber");

                    b.HasKey("Id");

                    b.ToTable("daily_seq");

                    // HasData makes this row part of the model, so migrations insert it with Id 1,
                    // SeqNumber 0 and no OrderType. Seed rows must state their key even though Id
                    // is generated, and changing the seeded values in the model makes the next
                    // migration emit a data update rather than a runtime change. LastUpdate uses
                    // DateTimeKind.Unspecified, so it is stored exactly as written, without
                    // time-zone conversion.
                    b.HasData(
                        new { Id = 1, LastUpdate = new DateTime(2019, 5, 17, 6, 0, 0, 0, DateTimeKind.Unspecified), SeqNumber = 0 }
                    );
                });

            // Image rows carry a CompanyID, a Type int and optional names and URL. In the
            // relationship pass, MenuItem refers to Image with SetNull and MapperBranch_AdImage
            // with cascade. Deleting an image therefore clears ImageID on menu items but deletes
            // the branch ad-image links.
            modelBuilder.Entity("ValdeTia.Models.Image", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // InventoryItem is the parent of CostPrice and Component rows, and both cascade.
            // Deleting an item removes its cost rows, its components, and through those components
            // their cost units. VendorID, MenuItemID and InventoryGroupID are plain columns with
            // no relationships here.
            modelBuilder.Entity("ValdeTia.Models.InventoryItem", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Barcode")
                        .HasMaxLength(100);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int?>("InventoryGroupID");

                    b.Property<bool>("IsDeleted");

                    b.Property<string>("ItemCode")
                        .HasMaxLength(100);

                    b.Property<int?>("MenuItemID");

                    b.Property<int>("OrderIndex");

                    // SaleToStockUnitRatio is a non-nullable double that defaults to 0 when not
                    // set.
                    b.Property<double>("SaleToStockUnitRatio");

                    b.Property<string>("SaleUnitType")
                        .HasMaxLength(45);

                    b.Property<string>("StockUnitType")
                        .HasMaxLength(45);

                    b.Property<int>("VendorID");

                    b.HasKey("ID");

                    b.ToTable("inventory_item");
                });

            // Invoice is a header row with its money fields in decimal. It refers to Branch, Staff
            // (through CreatedBy) and OrderType, all with Restrict. OrderID is required, but it
            // has no relationship to the order table in this model. CustomerID, CouponID,
            // VoidReasonId and VoidedBy are plain nullable columns.
            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<decimal>("BalanceAmt");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("ChangeAmt");

                    // CloseTime is nullable, so a row can exist before a close time is recorded,
                    // while InvoiceTime must always be present.
                    b.Property<DateTime?>("CloseTime");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("CouponAmt");

                    b.Property<int?>("CouponID");

                    b.Property<decimal>("CouponRate");

                    b.Property<int>("CreatedBy");

                    b.Property<string>("CustomerID")
                        .HasMaxLength(32);

                    b.Property<decimal>("DeliveryFee");

                    b.Property<decimal>("DepositAmt");

                    b.Property<string>("InvoiceNum")
                        .HasMaxLength(10);

                    b.Property<DateTime>("InvoiceTime");

                    b.Property<bool>("IsAmtCoupon");

                    b.Property<bool>("IsLastCheck");

                    b.Property<int>("OrderBy");

                    b.Property<decimal>("OrderDiscountAmt");

                    b.Property<string>("OrderID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int>("OrderSeqNum");

                    b.Property<int>("OrderTypeID");

                    b.Property<decimal>("PaidAmt");

                    b.Property<int>("PrintedCount");

                    b.Property<decimal>("ServiceChargeAmt");

                    b.Property<int>("Status");

                    b.Property<decimal>("SubTotalAmt");

                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<decimal>("TipsAmt");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalCost");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.Property<decimal>("TotalTaxAmt");

                    b.Property<int?>("VoidReasonId");

                    b.Property<int?>("VoidedBy");

                    b.HasKey("ID");

                    // These three indexes match the three foreign keys declared for Invoice in the
                    // relationship pass, so lookups and delete checks on those columns do not scan
                    // the table.
                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("OrderTypeID");

                    b.ToTable("invoice");
                });

            // InvoiceDetails lines are owned by an Invoice and cascade with it. Each line also
            // refers to a MenuItem with Restrict, so a menu item used on any invoice line cannot
            // be deleted while that line exists. OrderDetailsId is required, but it is not tied to
            // order_details by any relationship.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<string>("Comment");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("DesignFee");

                    b.Property<string>("InvoiceID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("IsUsingDesignFee");

                    b.Property<decimal>("ItemCost");

                    // MenuCategoryId is a non-nullable int here, while MenuGroupId and
                    // SalesCategoryId are nullable. A line must therefore always carry a category
                    // value.
                    b.Property<int>("MenuCategoryId");

                    b.Property<int?>("MenuGroupId");

                    b.Property<int>("MenuItemID");

                    b.Property<string>("OrderDetailsId")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // InvoiceDetailsDiscount uses a 36-character key but refers to its line through a
            // 32-character InvoiceDetailsID, which matches the InvoiceDetails key length. Amt is
            // decimal and Rate is double, so a rate such as 0.15 is held as binary floating point
            // while the amount it produces is exact.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<int>("DiscountBy");

                    b.Property<int?>("DiscountID");

                    b.Property<string>("InvoiceDetailsID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("Name");

                    b.Property<double>("Rate");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceDetailsID");

                    b.ToTable("invoice_details_discount");
                });

            // InvoiceDetailsPromotion is owned by its line and also refers to Promotion with
            // cascade. Deleting a promotion therefore deletes every promotion entry on invoice
            // lines that used it, as well as on order lines through OrderDetailsPromotion.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<string>("Description");

                    b.Property<string>("InvoiceDetailsID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int>("PromotionID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceDetailsID");

                    b.HasIndex("PromotionID");

                    b.ToTable("invoice_details_promotion");
                });

            // InvoiceDetailsTaxItem has no ID of its own. The pair (InvoiceDetailsID, TaxID) is
            // the key, so one line carries each tax at most once. InvoiceDetailsID becomes NOT
            // NULL because key columns cannot hold NULL, even though it has no IsRequired call.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(32);

                    b.Property<int>("TaxID");

                    b.Property<decimal>("Amt");

                    b.Property<string>("Name");

                    b.Property<double>("TaxRate");

                    // InvoiceDetailsID leads this key, so the foreign key to InvoiceDetails is
                    // served by the primary key index and no separate index is declared.
                    b.HasKey("InvoiceDetailsID", "TaxID");

                    b.ToTable("invoice_details_tax_item");
                });

            // InvoiceDetailsVariant records which variants a line used, one row per (line,
            // variant) pair. The variant side uses Restrict, so a variant that appears on any
            // invoice line cannot be deleted. VariantID, which is not the leading key column, gets
            // its own index.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(32);

                    b.Property<int>("VariantID");

                    b.HasKey("InvoiceDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("invoice_details_variant");
                });

            // InvoiceDiscount applies at the invoice level and is removed with its invoice.
            // DiscountBy is a required int, while DiscountID is nullable, so a discount row can
            // exist without pointing at a stored discount definition.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDiscount", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<int>("DiscountBy");

                    b.Property<int?>("DiscountID");

                    b.Property<string>("InvoiceID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("Name");

                    b.Property<double>("Rate");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.ToTable("invoice_discount");
                });

            // InvoiceModifierDetails is owned by an invoice line with cascade, and refers to
            // ModifierItem with Restrict. Deleting a modifier item that appears on any invoice is
            // blocked, while order-side ModifierDetails rows that use it are deleted.
            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<string>("InvoiceDetailsID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int>("ModifierItemID");

                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceDetailsID");

                    b.HasIndex("ModifierItemID");

                    b.ToTable("invoice_modifier_details");
                });

            // InvoiceTaxItem has its own 36-character ID rather than a composite key, so the same
            // TaxID may appear on one invoice more than once. Line-level tax rows, by contrast,
            // are keyed by (line, TaxID) and can hold each tax only once.
            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<decimal>("Amt");

                    b.Property<string>("InvoiceID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("Name");

                    b.Property<int>("TaxID");

                    b.Property<double>("TaxRate");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.ToTable("invoice_tax_item");
                });

            // KitchenReceipt is a layout setting row with a 32-character string key and no company
            // or branch column. Its per-language ordering rows sit in
            // mapper__kitchen_receipt__language and are removed with it. Size fields are ints that
            // default to 0, and show flags default to false.
            modelBuilder.Entity("ValdeTia.Models.KitchenReceipt", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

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

            // LabelFormat owns two sets of language rows, ItemLanguages and ModifierLanguages.
            // Both live in separate tables keyed by (LabelFormatId, LanguageId) and are removed
            // with the format.
            modelBuilder.Entity("ValdeTia.Models.LabelFormat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // MapperBranch_AdImage links a branch to an image, with the pair as its key, so an
            // image is attached to a branch at most once. BranchId leads the key and needs no
            // extra index, while ImageId is indexed for its foreign key. Deleting either side
            // removes the link.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    b.Property<string>("BranchId")
                        .HasMaxLength(32);

                    b.Property<int>("ImageId");

                    b.HasKey("BranchId", "ImageId");

                    b.HasIndex("ImageId");

                    b.ToTable("mapper__branch__ad_image");
                });

            // This three-part key allows one row per (display setting, display format, order type)
            // combination. For example, setting 1 can list format 2 once for order type 1 and
            // again for order type 3. OrderTypeId has no relationship here, and only the display
            // format side gets an extra index.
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
                        .HasMaxLength(32);

                    b.Property<int>("PaymentTypeID");

                    b.Property<string>("CardInvoiceID")
                        .HasMaxLength(32);

                    b.Property<decimal>("Amt");

                    b.HasKey("CompanyID", "PaymentTypeID", "CardInvoiceID");

                    b.HasIndex("CardInvoiceID");

                    b.ToTable("mapper__card_invoice__payment_type");
                });

            // MapperCompany_OrderType stores whether each order type is enabled for a company, one
            // row per pair. Deleting an order type cascades to these rows. CompanyID is part of
            // the key, and so is NOT NULL without an IsRequired call.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b =>
                {
                    b.Property<string>("CompanyID")
                        .HasMaxLength(32);

                    b.Property<int>("OrderTypeID");

                    b.Property<bool>("IsEnabled");

                    b.HasKey("CompanyID", "OrderTypeID");

                    b.HasIndex("OrderTypeID");

                    b.ToTable("mapper__company__order_type");
                });

            // MapperCompany_PaymentType does the same for payment types. Removing a seeded payment
            // type would delete the company rows that enable it.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_PaymentType", b =>
                {
                    b.Property<string>("CompanyID")
                        .HasMaxLength(32);

                    b.Property<int>("PaymentTypeID");

                    b.Property<bool>("IsEnabled");

                    b.HasKey("CompanyID", "PaymentTypeID");

                    b.HasIndex("PaymentTypeID");

                    b.ToTable("mapper__company__payment_type");
                });

            // MapperCompany_Printer has its own auto-increment Id and a required Name. It is the
            // principal that MapperMenuCategory_Printer and MapperMenuItem_Printer reach through
            // their PrinterID columns, so deleting a row here removes those menu links by cascade.
            // PrinterId on this entity is a plain int with no relationship.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_Printer", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("IsEnabled");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("PrinterId");

                    b.HasKey("Id");

                    b.ToTable("mapper__company__printer");
                });

            // MapperInvoice_PaymentType records one payment line on an invoice under a
            // 36-character key. Its ID is what credit_card_transaction.PaymentId refers to.
            // Deleting an invoice cascades to these rows and then to their card transactions,
            // while transactions whose PaymentId is NULL are untouched by that chain.
            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("CardNumber");

                    b.Property<int?>("CertificateID");

                    b.Property<int?>("CreditCardTypeId");

                    b.Property<string>("InvoiceID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // IsVoided is a flag on the row, so voiding a payment keeps the row and its
                    // card transactions in place; only a delete triggers the cascade.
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

            // Each language mapper here is keyed by (owner, LanguageId), so a language appears
            // once per owner and OrderIndex orders them. Neither LanguageId has a relationship in
            // this model, and KitchenReceiptId is NOT NULL because it is part of the key.
            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b =>
                {
                    b.Property<string>("KitchenReceiptId")
                        .HasMaxLength(32);

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("KitchenReceiptId", "LanguageId");

                    b.ToTable("mapper__kitchen_receipt__language");
                });

            // MapperLabelItem_Language and MapperLabelModifier_Language share the same shape but
            // live in separate tables. One LabelFormat can therefore order item languages and
            // modifier languages independently.
            modelBuilder.Entity("ValdeTia.Models.MapperLabelItem_Language", b =>
                {
                    b.Property<int>("LabelFormatId");

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("LabelFormatId", "LanguageId");

                    b.ToTable("mapper__label_item__language");
                });

            modelBuilder.Entity("ValdeTia.Models.MapperLabelModifier_Language", b =>
                {
                    b.Property<int>("LabelFormatId");

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("LabelFormatId", "LanguageId");

                    b.ToTable("mapper__label_modifier__language");
                });

            // This join between menu categories and modifier groups is keyed by the pair, with an
            // OrderIndex. MenuCategoryID leads the key, so only ModifierGroupID gets its own
            // index. The Parent columns are plain nullable ints with no relationships. Deleting
            // either side removes the join row.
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

            // MapperMenuCategory_Printer declares only the printer relationship, through PrinterID
            // to MapperCompany_Printer.Id. MenuCategoryID is therefore not checked against
            // menu_category, and deleting a category leaves these rows in place.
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

            // MapperMenuCategory_Tax likewise has a relationship only to Tax, with cascade, so
            // removing a tax deletes its category links while MenuCategoryId stays unchecked.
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

            // Unlike the modifier-group joins, OrderIndex is a nullable int here, so a
            // category–variant-group link may be stored with no position. Both sides cascade.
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

            // MapperMenuItem_ModifierGroup is exposed on MenuItem as ModifierGroups. The key
            // (MenuItemID, ModifierGroupID) blocks attaching the same group to an item twice, and
            // deleting either the item or the group removes the link.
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

            // MapperMenuItem_Printer is exposed on MenuItem as Printers and refers to
            // MapperCompany_Printer through PrinterID. Deleting the menu item or the company
            // printer row removes the link.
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

            // MapperMenuItem_Tax is exposed on MenuItem as Taxes, one row per (item, tax) pair,
            // and is removed when either side is deleted.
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

            // MapperMenuItem_VariantGroup is exposed on MenuItem as VariantGroups, with a nullable
            // OrderIndex. Deleting a variant group removes its links to items.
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

            // MapperMenu_MenuCategory places categories in a Menu, with OrderIndex giving their
            // position. MenuID leads the key, so only MenuCategoryID gets an extra index. Deleting
            // a menu or a category removes the placement row.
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

            // MapperMenu_MenuItem places items directly in a Menu, keyed by (MenuID, MenuItemID).
            // An item appears once per menu, and the row is removed when either side is deleted.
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

            // MapperPos_Language lists languages for a PosOtherSetting row. The two-column key
            // makes each language appear once per setting, and since PosOtherSettingId leads it,
            // no extra index is needed.
            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    b.Property<int>("PosOtherSettingId");

                    b.Property<int>("LanguageId");

                    b.HasKey("PosOtherSettingId", "LanguageId");

                    b.ToTable("mapper__pos__language");
                });

            // MapperPromotion_MenuCategory is keyed with MenuCategoryID first, so PromotionID gets
            // the extra index. The reverse join for items below is keyed with PromotionID first,
            // so there MenuItemID is indexed instead.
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

            // MapperPromotion_MenuItem is exposed as MenuItems on Promotion and as PromotionList
            // on MenuItem, so the same rows are reachable from both sides. Deleting either side
            // removes them.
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

            // MapperSalesReceipt_Language orders languages for a SalesReceipt, one row per
            // (receipt, language) pair, and is removed with the receipt.
            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b =>
                {
                    b.Property<int>("SalesReceiptID");

                    b.Property<int>("LanguageID");

                    b.Property<int>("OrderIndex");

                    b.HasKey("SalesReceiptID", "LanguageID");

                    b.ToTable("mapper__sales_receipt__language");
                });

            // MapperStaff_StaffType assigns staff types to staff, one row per pair. Only the
            // StaffType side has a relationship, with cascade, so deleting a Staff row leaves
            // these rows unchecked, while deleting a StaffType removes them.
            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    b.Property<int>("StaffId");

                    b.Property<int>("StaffTypeId");

                    b.HasKey("StaffId", "StaffTypeId");

                    b.HasIndex("StaffTypeId");

                    b.ToTable("mapper__staff__staff_type");
                });

            // MapperTax_OrderType is exposed on Tax as ExcludedOrderTypes and cascades from both
            // Tax and OrderType. TaxId leads the key, so only OrderTypeId is indexed separately.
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

            // Membership is a named group per company. Customers point at it through a nullable
            // MembershipID, so a customer need not belong to one.
            modelBuilder.Entity("ValdeTia.Models.Membership", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.ToTable("membership");
                });

            // Menu rows are stored in the menu_group table. Icon and Unicode are required
            // 32-character strings, so a menu cannot be saved with either left null. ParentId is a
            // plain nullable int with no self relationship declared.
            modelBuilder.Entity("ValdeTia.Models.Menu", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("ColorCode")
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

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

                    // Because the Menu type maps to menu_group, hand-written SQL must use that
                    // table name even though MenuName and the mapper tables refer to it through
                    // MenuID.
                    b.ToTable("menu_group");
                });

            // MenuCategory is the parent of MenuItem rows with cascade. Deleting a category tries
            // to delete its items, and that fails if any of those items is used on order or
            // invoice lines, because those relationships are Restrict. SalesCategoryID and
            // ParentId are plain nullable ints.
            modelBuilder.Entity("ValdeTia.Models.MenuCategory", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("ColorCode")
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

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

                    // MenuItemSorting is a required int with no declared range, so it stores 0
                    // when not set.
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

            // MenuCategoryName keeps one row per name entry, with its own key. Nothing here stops
            // two rows for the same category and LanguageID, which differs from CompositionName,
            // where the language is part of the key.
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

            // MenuItem belongs to one MenuCategory with cascade and optionally to an Image with
            // SetNull, and both foreign keys are indexed. InventoryType is a required 10-character
            // string, so items cannot be saved without it. DefaultPrice is a nullable decimal, so
            // an item may have no default price at all.
            modelBuilder.Entity("ValdeTia.Models.MenuItem", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active");

                    b.Property<string>("Barcode")
                        .HasMaxLength(100);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("ColorCode")
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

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

                    b.Property<int>("MenuCategoryID");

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

            // MenuItemName rows hang off a menu item through NameList and are removed with it.
            // LocalName is required and limited to 45 characters, while OnlineName and ShortName
            // are optional.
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

            // MenuItemPrice is keyed by (MenuItemID, OrderTypeID, VariantIds), so one item has one
            // price per order type per VariantIds string. For item 7 and order type 2, two rows
            // may coexist only if their VariantIds values differ. As a key column, VariantIds is
            // NOT NULL despite having no IsRequired call, and it is limited to 45 characters.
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

                    // MenuItemID leads this key, so the cascade from MenuItem is served by the
                    // primary key index. OrderTypeID has no relationship in this model.
                    b.HasKey("MenuItemID", "OrderTypeID", "VariantIds");

                    b.ToTable("menu_item_price");
                });

            // MenuName rows belong to a Menu through MenuID and are removed with it. The index on
            // MenuID comes from that foreign key.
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

            // ModifierDetails rows are the modifiers chosen on an order line. Deleting either the
            // order line or the modifier item deletes them, so removing a ModifierItem clears it
            // from order lines but is blocked by any invoice modifier rows.
            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<int>("ModifierItemID");

                    b.Property<string>("OrderDetailsID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.HasKey("ID");

                    b.HasIndex("ModifierItemID");

                    b.HasIndex("OrderDetailsID");

                    b.ToTable("modifier_details");
                });

            // ModifierGroup requires Icon, Unicode and a Type of at most 10 characters.
            // MinSelections and MaxSelections are plain ints with no database check relating them,
            // so a row with a minimum above its maximum is stored as given.
            modelBuilder.Entity("ValdeTia.Models.ModifierGroup", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // ModifierItem belongs to a ModifierGroup with cascade, so deleting a group deletes
            // its items and, through them, their names and order modifier rows. That delete is
            // blocked if any invoice modifier row refers to one of the items.
            modelBuilder.Entity("ValdeTia.Models.ModifierItem", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("Enabled");

                    b.Property<bool>("IsDefault");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsMandatory");

                    b.Property<bool>("IsParent");

                    b.Property<int>("ModifierGroupID");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    // Price is a non-nullable decimal, so a free modifier stores 0 rather than
                    // NULL.
                    b.Property<decimal>("Price");

                    b.HasKey("ID");

                    b.HasIndex("ModifierGroupID");

                    b.ToTable("modifier_item");
                });

            // ModifierItemName mirrors the other name tables: a required LocalName, optional
            // OnlineName and ShortName, and removal with its ModifierItem.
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

            // Order is the working header behind invoices. It refers to Branch, Staff (as
            // CreatedStaff through CreatedBy), Customer, OrderType and VoidReason, all with
            // Restrict. Deleting any of those parent rows is refused while an order refers to it,
            // and deleting an order cascades to its details, discounts and tax items.
            modelBuilder.Entity("ValdeTia.Models.Order", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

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

                    // CustomerID is optional, so walk-in orders can be stored with no customer.
                    // When it is set, it must match an existing customer.
                    b.Property<string>("CustomerID")
                        .HasMaxLength(32);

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

                    // ServiceChargePercentage and TipsPercentage are nullable doubles next to
                    // decimal amounts, so a row can hold an amount with no percentage recorded.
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

                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("CustomerID");

                    b.HasIndex("OrderTypeID");

                    b.HasIndex("VoidReasonId");

                    // order is a reserved word in SQL. EF Core quotes the table name in the
                    // statements it generates, but hand-written queries must quote it as well.
                    b.ToTable("order");
                });

            // OrderDetailDisplayFormat is a fixed lookup whose rows come only from the seed data
            // below. Name is required and limited to 45 characters.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("order_detail_display_format");

                    // These five rows are inserted with explicit Ids 1 to 5. Because
                    // MapperBranch_OrderDetailDisplayFormat cascades from this table, removing a
                    // seeded row would delete every display-setting link that uses it.
                    b.HasData(
                        new { Id = 1, Name = "Invoice #" },
                        new { Id = 2, Name = "Name" },
                        new { Id = 3, Name = "Price" },
                        new { Id = 4, Name = "Phone" },
                        new { Id = 5, Name = "Address" }
                    );
                });

            // OrderDetails lines belong to an Order with cascade and refer to MenuItem with
            // Restrict. They carry IsDeleted and DeletedReason on the row, so a line marked
            // deleted stays in the table and keeps blocking deletion of its menu item.
            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<int>("AddedBy");

                    b.Property<int?>("CanceledBy");

                    b.Property<string>("Comment");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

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
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("Price");

                    // PriceOverride is a nullable decimal next to the non-nullable Price, so a
                    // line records both the normal price and, optionally, an override value.
                    b.Property<decimal?>("PriceOverride");

                    b.Property<DateTime?>("PrintedTime");

                    b.Property<int>("Qty");

                    b.Property<int?>("SalesCategoryId");

                    // Seat is nullable, so lines need not be assigned to a seat.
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

            // OrderDetailsDiscount adds IsAmtDiscount and a 45-character Name to the invoice-side
            // discount shape. It is removed with its order line.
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
                        .IsRequired()
                        .HasMaxLength(32);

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
                        .HasMaxLength(32);

                    b.Property<int>("PromotionID");

                    b.HasKey("ID");

                    b.HasIndex("OrderDetailsID");

                    b.HasIndex("PromotionID");

                    b.ToTable("order_details_promotion");
                });

            // OrderDetailsTaxItem is keyed by (OrderDetailsID, TaxID), so each tax appears once
            // per line. OrderDetailsID is NOT NULL as part of the key, and its leading position
            // covers the foreign key without a separate index.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b =>
                {
                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(32);

                    b.Property<int>("TaxID");

                    b.Property<decimal>("Amt");

                    b.Property<string>("Name")
                        .HasMaxLength(45);

                    b.Property<double>("TaxRate");

                    b.HasKey("OrderDetailsID", "TaxID");

                    b.ToTable("order_details_tax_item");
                });

            // OrderDetailsVariant records one row per (line, variant). The Restrict rule toward
            // Variant means a variant used on any order line cannot be deleted, and so a
            // VariantGroup whose variants are in use cannot be deleted either.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(32);

                    b.Property<int>("VariantID");

                    b.HasKey("OrderDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("order_details_variant");
                });

            // OrderDiscount is the order-level discount list, removed with its order. DiscountID
            // is nullable, while DiscountBy is a required int.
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
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<double>("Rate");

                    b.HasKey("ID");

                    b.HasIndex("OrderID");

                    b.ToTable("order_discount");
                });

            // OrderTaxItem is keyed by (OrderID, TaxID), so an order carries each tax once.
            // InvoiceTaxItem, with its own ID, has no such limit.
            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b =>
                {
                    b.Property<string>("OrderID")
                        .HasMaxLength(32);

                    b.Property<int>("TaxID");

                    b.Property<decimal>("Amt");

                    b.Property<string>("Name")
                        .HasMaxLength(45);

                    b.Property<double>("TaxRate");

                    b.HasKey("OrderID", "TaxID");

                    b.ToTable("order_tax_item");
                });

            // OrderType is a fixed lookup seeded with five rows. Invoice and Order refer to it
            // with Restrict, while the mapper tables cascade from it.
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

                    // The seed rows give explicit IDs 1 to 5, each with a Color string inside the
                    // 32-character limit. Deleting a seeded order type is refused while any
                    // invoice or order uses it; otherwise it deletes the company, tax and
                    // display-format links that reference it.
                    b.HasData(
                        new { ID = 1, Color = "#8EC894", Name = "Delivery" },
                        new { ID = 2, Color = "#64ACAE", Name = "ToGo" },
                        new { ID = 3, Color = "#72B5A5", Name = "Walk In" },
                        new { ID = 4, Color = "#80BF9D", Name = "Bar" },
                        new { ID = 5, Color = "#9CD28C", Name = "Stay" }
                    );
                });

            // PaymentType is the other fixed lookup, seeded with IDs 1 to 5.
            // MapperCompany_PaymentType, MapperInvoice_PaymentType and Payout all cascade from it,
            // so deleting a type removes the invoice payment rows of that type and, through them,
            // their card transactions.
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

            // Payout rows are deleted along with their PaymentType or with the Staff row in
            // PayoutBy, since both relationships cascade. PayoutCategoryID has no relationship
            // here, so it is not checked against payout_category.
            modelBuilder.Entity("ValdeTia.Models.Payout", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("Amount");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // PayoutCategory has required BranchId, CompanyId and Name fields plus flags. No
            // relationship points at it in this model.
            modelBuilder.Entity("ValdeTia.Models.PayoutCategory", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // PosDisplaySetting owns its OrderDetailDisplayFormats links through the three-part
            // mapper, which cascades when the setting is deleted.
            modelBuilder.Entity("ValdeTia.Models.PosDisplaySetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int>("DisplayFontSize");

                    b.Property<bool>("GroupSameProduct");

                    b.Property<int>("OrderNumbers");

                    b.Property<bool>("PayByGiftCard");

                    b.Property<bool>("PayByOthers");

                    b.Property<bool>("PayByVoucher");

                    b.HasKey("Id");

                    b.ToTable("pos_display_setting");
                });

            // PosOtherSetting owns its language list through MapperPos_Language. AutoLogout is a
            // nullable int, so a setting can be stored with no value for it, while TimeClock is
            // required.
            modelBuilder.Entity("ValdeTia.Models.PosOtherSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AllowPayout");

                    b.Property<int?>("AutoLogout");

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("ResetOrderNum");

                    b.Property<string>("ThemeColor")
                        .HasMaxLength(32);

                    b.Property<int>("TimeClock");

                    b.HasKey("Id");

                    b.ToTable("pos_other_setting");
                });

            // Promotion is the parent of PromotionDay, PromotionName and both promotion mappers,
            // all with cascade. Deleting a promotion also deletes promotion rows on order and
            // invoice lines. PValue is a nullable decimal, and StartDate and EndDate are nullable,
            // so a promotion can be stored with no value or period.
            modelBuilder.Entity("ValdeTia.Models.Promotion", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("Description");

                    b.Property<bool>("Enabled");

                    b.Property<DateTime?>("EndDate");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPeriod");

                    b.Property<decimal?>("PValue");

                    b.Property<DateTime?>("StartDate");

                    b.Property<int>("Type");

                    b.HasKey("ID");

                    b.ToTable("promotion");
                });

            // PromotionDay rows are removed with their promotion. StartTime and EndTime are
            // nullable, so a day can be enabled with no time window stored.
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

            // PromotionName has a required 45-character Name per row and an OrderIndex, and is
            // removed with its promotion.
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

            // SalesCategory rows have a required Name and flags. MenuCategory, MenuItem and the
            // detail lines refer to them only through plain nullable ints, so deleting a sales
            // category does not touch those rows.
            modelBuilder.Entity("ValdeTia.Models.SalesCategory", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsParent");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int?>("ParentId");

                    b.HasKey("ID");

                    b.ToTable("sales_category");
                });

            // SalesReceipt is a layout row of show flags and sizes for a company, with optional
            // HeaderText and FooterText of unbounded length. Its language ordering lives in
            // mapper__sales_receipt__language.
            modelBuilder.Entity("ValdeTia.Models.SalesReceipt", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("CashierInfoSize");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("DividedLine");

                    b.Property<int>("FooterSpace");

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

            // Shift rows are stored in the employee_calendar_event table, so hand-written SQL must
            // use that name. Start and End are non-nullable, and StaffTypeID is the only column
            // with a relationship, so StaffID is not checked.
            modelBuilder.Entity("ValdeTia.Models.Shift", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<bool>("AllDay");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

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

                    // StaffTypeID is indexed for its foreign key. With SetNull, deleting a staff
                    // type keeps the shift and clears this column.
                    b.HasIndex("StaffTypeID");

                    b.ToTable("employee_calendar_event");
                });

            // ShiftSlot stores named Start and End times per branch and company, with an
            // OrderIndex. Nothing refers to it in this model.
            modelBuilder.Entity("ValdeTia.Models.ShiftSlot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // Staff is the principal of StaffPermissions with cascade and of Invoice, Order and
            // Payout. Because Invoice and Order use Restrict, a staff member who created any
            // invoice or order cannot be deleted, while one with only payouts can, taking those
            // payouts along.
            modelBuilder.Entity("ValdeTia.Models.Staff", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("City")
                        .HasMaxLength(45);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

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

                    b.Property<DateTime?>("LastUpdate");

                    b.Property<string>("NickName")
                        .HasMaxLength(45);

                    b.Property<string>("Note");

                    b.Property<bool>("OnlineStatus");

                    b.Property<double>("OtRate");

                    b.Property<string>("Phone")
                        .HasMaxLength(45);

                    // PosPin is required and limited to 32 characters, so a staff row cannot be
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

                    // Salary is a non-nullable decimal, while SalaryType is an unbounded, optional
                    // string.
                    b.Property<decimal>("Salary");

                    b.Property<string>("SalaryType");

                    b.Property<string>("State")
                        .HasMaxLength(45);

                    b.Property<string>("Street")
                        .HasMaxLength(200);

                    b.HasKey("ID");

                    b.ToTable("staff");
                });

            // StaffPermissions copies the permission flags of StaffType for a single staff member
            // and refers to both Staff and StaffType with cascade. Deleting either parent deletes
            // these rows, and both foreign keys are indexed.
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

                    // EmployeeDiscount is a non-nullable double that defaults to 0.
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

                    b.Property<bool>("VoidOrders");

                    b.HasKey("ID");

                    b.HasIndex("StaffID");

                    b.HasIndex("StaffTypeID");

                    b.ToTable("staff_permissions");
                });

            // StaffType holds the default permission flags, TimeInterval and IsDeleted. Deleting
            // it cascades to StaffPermissions and MapperStaff_StaffType rows and clears
            // StaffTypeID on shifts.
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
                        .HasMaxLength(32);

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

                    b.Property<bool>("VoidOrders");

                    b.HasKey("ID");

                    b.ToTable("staff_type");
                });

            // SyncData queues actions with a binary payload and an IsUploaded flag. Action is
            // required and limited to 100 characters, and the row has no link to other tables.
            modelBuilder.Entity("ValdeTia.Models.SyncData", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Action")
                        .IsRequired()
                        .HasMaxLength(100);

                    // Data is a required byte array stored in a MEDIUMBLOB column, which holds up
                    // to 16,777,215 bytes. A larger payload does not fit.
                    b.Property<byte[]>("Data")
                        .IsRequired()
                        .HasColumnType("MEDIUMBLOB");

                    b.Property<bool>("IsUploaded");

                    b.HasKey("Id");

                    b.ToTable("sync_data");
                });

            // Tax has a double Rate and an InclusiveTax flag, and is the principal of
            // MapperMenuCategory_Tax, MapperMenuItem_Tax and MapperTax_OrderType, all with
            // cascade. Deleting a tax removes its links to categories, items and order types,
            // while tax rows already on orders and invoices keep their TaxID, since those tables
            // do not relate to Tax.
            modelBuilder.Entity("ValdeTia.Models.Tax", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // TipsSetting stores up to four tip values, Tip1 to Tip4, as nullable doubles, so any
            // of them can be left empty. GratutityCondition and GratutityPercentage are likewise
            // optional, and IsTipBeforeTax is a required flag.
            modelBuilder.Entity("ValdeTia.Models.TipsSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyId")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // Variant belongs to a VariantGroup with cascade and owns its VariantName rows. It
            // cannot be deleted while order or invoice lines refer to it, because both of those
            // relationships are Restrict.
            modelBuilder.Entity("ValdeTia.Models.Variant", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsEnabled");

                    b.Property<bool>("IsParent");

                    b.Property<int?>("ParentId");

                    b.Property<int>("VariantGroupID");

                    b.HasKey("ID");

                    b.HasIndex("VariantGroupID");

                    b.ToTable("variant");
                });

            // VariantGroup requires Icon and Unicode, and owns its variants and names. Deleting it
            // also removes its menu item and menu category links.
            modelBuilder.Entity("ValdeTia.Models.VariantGroup", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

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

            // VariantGroupName and VariantName use FullName as the required 45-character field,
            // rather than the LocalName used by the menu name tables. ShortName is optional in
            // both.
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

            // Version is a one-row table seeded with Id 1 and a Number of at most 10 characters.
            modelBuilder.Entity("ValdeTia.Models.Version", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Number")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("version");

                    // Changing this seeded Number in the model makes the next migration update the
                    // stored row.
                    b.HasData(
                        new { Id = 1, Number = "0.9.6" }
                    );
                });

            // VoidReason rows have a required Name and are referred to by Order through
            // VoidReasonId with Restrict, so a reason used on any order cannot be deleted. Invoice
            // also has a VoidReasonId column, but it carries no relationship.
            modelBuilder.Entity("ValdeTia.Models.VoidReason", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsParent");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int?>("ParentId");

                    b.HasKey("ID");

                    b.ToTable("void_reason");
                });

            // Calling Entity again with a name already configured above adds to that entity rather
            // than creating a new one. This second pass declares only relationships, after all
            // entity types and keys are in place. Passing null as the navigation means the
            // dependent has no reference property back to its principal, while the WithMany name
            // is the collection on the principal.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    b.HasOne("ValdeTia.Models.Branch", null)
                        .WithMany("OpenDays")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    // Deleting a card invoice deletes its DetailsList rows; the order side below
                    // does the same for card orders.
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
                    // A Component is reached from its Composition through ComponentList, and holds
                    // an InventoryItem reference of its own. Both sides cascade, so a component
                    // disappears when either parent is deleted.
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
                    // ComponentCostUnit rows are reached through CostUnits and removed with their
                    // component. That makes them the last link in the chain that starts at
                    // InventoryItem or Composition.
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
                    // Deleting an inventory item removes its CostPriceList rows. The components
                    // that use the item are removed too, through the relationship declared for
                    // Component.
                    b.HasOne("ValdeTia.Models.InventoryItem", null)
                        .WithMany("CostPriceList")
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b =>
                {
                    // The PaymentId foreign key is optional now that the column allows NULL. A
                    // transaction with a value must match a MapperInvoice_PaymentType row and is
                    // deleted with it, while one with NULL belongs to no payment and is not
                    // affected by any payment or invoice delete.
                    b.HasOne("ValdeTia.Models.MapperInvoice_PaymentType", null)
                        .WithMany("CreditCardTransactions")
                        .HasForeignKey("PaymentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    // Customer cascades from Branch, but Order refers to both Branch and Customer
                    // with Restrict. Deleting a branch that has orders is therefore refused
                    // outright, and deleting one whose customers have orders fails when the
                    // cascade reaches those customers.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is given for this optional relationship, so the default for
                    // nullable keys applies. EF Core sets MembershipID to null on customers it is
                    // tracking when their membership is deleted, while the database itself does
                    // not change other rows.
                    b.HasOne("ValdeTia.Models.Membership", "Membership")
                        .WithMany("Customers")
                        .HasForeignKey("MembershipID");
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    // Addresses and phone numbers are owned by the customer and are removed with
                    // it.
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

            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    // These three Restrict rules mean an invoice keeps its branch, creating staff
                    // member and order type alive. Deleting any of them fails while a referencing
                    // invoice exists.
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
                    // Deleting an invoice cascades to its lines, and from each line to its
                    // discounts, promotions, tax items, variants and modifier rows.
                    b.HasOne("ValdeTia.Models.Invoice", null)
                        .WithMany("DetailsList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict on MenuItem protects invoice history: a menu item used on any
                    // invoice line cannot be removed until those lines are.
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

                    // Cascade from Promotion means deleting a promotion silently removes the
                    // promotion entries on past invoice lines, without touching the line amounts.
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

                    // Restrict toward Variant keeps variants that appear on invoice lines from
                    // being deleted, which in turn blocks deleting their VariantGroup.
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

                    // Restrict toward ModifierItem blocks deleting any modifier item, or its
                    // group, that appears on an invoice.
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
                    // Deleting a branch removes its AdImages links, and deleting an image removes
                    // the links that use it, while the other side stays.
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
                    // Both sides cascade, so removing a display format or a PosDisplaySetting
                    // clears the matching three-part rows.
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
                    // PaymentList on CardInvoice is filled from the three-part mapper through
                    // CardInvoiceID and is removed with the card invoice.
                    b.HasOne("ValdeTia.Models.CardInvoice", null)
                        .WithMany("PaymentList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b =>
                {
                    // These company mappers cascade only from the lookup side; no relationship
                    // ties CompanyID to the company table.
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

            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b =>
                {
                    // Deleting an invoice removes its payment rows. Since credit card transactions
                    // cascade from those rows, the invoice delete reaches transactions that have a
                    // PaymentId.
                    b.HasOne("ValdeTia.Models.Invoice", null)
                        .WithMany("PaymentList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a payment type removes every invoice payment row of that type and,
                    // through them, their linked card transactions.
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b =>
                {
                    // The language mappers for kitchen receipts, label formats, POS settings and
                    // sales receipts are all removed with their owner row.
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

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Printer", b =>
                {
                    // The printer relationship for categories targets MapperCompany_Printer, whose
                    // key is Id. PrinterID values therefore hold that row's Id, and not the
                    // PrinterId column stored on it.
                    b.HasOne("ValdeTia.Models.MapperCompany_Printer", "Printer")
                        .WithMany()
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Tax", b =>
                {
                    // Only the Tax side is related here, so a MapperMenuCategory_Tax row outlives
                    // its menu category but not its tax.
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
                    // WithMany("ModifierGroups") names the collection on MenuItem that these join
                    // rows fill. The MenuItem navigation here lets a join row reach its item
                    // directly.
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

                    // Like the category printer mapping, this targets MapperCompany_Printer by its
                    // Id, and cascades when that row is deleted.
                    b.HasOne("ValdeTia.Models.MapperCompany_Printer", "Printer")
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

                    // Both sides cascade, so a menu's MenuCategories list empties when the menu is
                    // deleted, and a category disappears from all menus when it is deleted.
                    b.HasOne("ValdeTia.Models.Menu", null)
                        .WithMany("MenuCategories")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuItem", b =>
                {
                    // Deleting a menu or a menu item removes its MenuItems placement rows, without
                    // deleting the item or the menu on the other side.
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

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuCategory", b =>
                {
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Promotion exposes MenuCategories and MenuItems collections from these joins,
                    // and deleting the promotion removes both sets.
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

            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b =>
                {
                    b.HasOne("ValdeTia.Models.SalesReceipt", null)
                        .WithMany("Languages")
                        .HasForeignKey("SalesReceiptID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    // Only StaffType is related, so deleting a staff type removes its assignments
                    // while StaffId stays unchecked.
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

                    // The mapper rows form the tax's ExcludedOrderTypes collection and are removed
                    // with the tax or with the order type.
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
                    // SetNull keeps menu items when their image is deleted and clears ImageID
                    // instead; ImageID is nullable, which this rule needs.
                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageID")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Deleting a menu category cascades to its MenuItems. That delete fails as a
                    // whole if any of those items appears on order or invoice lines.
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
                    // MenuItem owns its names and prices through NameList and PriceList, and both
                    // are removed with the item.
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
                    // Cascade from ModifierItem removes order modifier rows when their item is
                    // deleted, unlike InvoiceModifierDetails, which uses Restrict.
                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Cascade);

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
                    // Every Order relationship is Restrict. Branch, creating staff, customer,
                    // order type and void reason rows cannot be deleted while an order refers to
                    // them, and the order must be deleted first.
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

                    // VoidReasonId is nullable, so only orders that actually carry a reason block
                    // deleting that reason.
                    b.HasOne("ValdeTia.Models.VoidReason", "VoidReason")
                        .WithMany()
                        .HasForeignKey("VoidReasonId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b =>
                {
                    // An order line keeps its menu item alive through Restrict, and is itself
                    // removed when its order is deleted.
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

                    // Deleting a promotion removes its entries on order lines as well, matching
                    // the invoice side.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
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
                    // Payout cascades from both PaymentType and Staff. A payout is deleted when
                    // either its payment type or the staff member in PayoutBy is removed, provided
                    // that staff member has no orders or invoices.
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

            modelBuilder.Entity("ValdeTia.Models.Shift", b =>
                {
                    // Only a nullable StaffTypeID can be cleared by SetNull. Shifts whose type is
                    // deleted remain with that column empty.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("ValdeTia.Models.StaffPermissions", b =>
                {
                    // Staff exposes PermissionsList from these rows. Deleting a staff member or a
                    // staff type removes the matching permission rows.
                    b.HasOne("ValdeTia.Models.Staff", null)
                        .WithMany("PermissionsList")
                        .HasForeignKey("StaffID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Variant", b =>
                {
                    // Deleting a variant group cascades to its VariantList and names. It stops
                    // with an error if any of those variants is used on order or invoice lines,
                    // because those relationships are Restrict.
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
                    // VariantName rows are the last level of the variant chain and are removed
                    // with their variant.
                    b.HasOne("ValdeTia.Models.Variant", null)
                        .WithMany("NameList")
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
