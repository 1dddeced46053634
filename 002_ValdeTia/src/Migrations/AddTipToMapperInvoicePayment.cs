/*
 * Changes the database schema by one step and records the entity model as it stands after that
 * step. Up turns sync_data.LastUpdate into a row-version column and adds a non-null decimal
 * TipsAmt column, defaulting to 0, to mapper__invoice__payment_type. Down removes that column and
 * clears the row-version flag, undoing the steps in reverse order. EF's migrator calls Up when it
 * moves the database forward past this migration and Down when it moves it back before it.
 * BuildTargetModel rebuilds the whole model by string names, including the new TipsAmt property
 * and the concurrency settings on SyncData.LastUpdate, so the migrations tooling works from a
 * fixed model even after the model classes change.
 */
using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    /// <summary>
    /// Ties this migration to SolmerenDbContext, so the EF tools list and apply it only for that
    /// context. EF sorts on the id in the Migration attribute to decide apply order, and writes the
    /// id to its history table once Up has run. The id must stay as it is after it has been applied
    /// anywhere. Otherwise EF treats the migration as new and runs Up again, and the AddColumn
    /// fails because TipsAmt already exists.
    /// </summary>
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190730231026_AddTipToMapperInvoicePayment")]
    public class AddTipToMapperInvoicePayment : Migration
    {
        /// <summary>
        /// Up runs when the migrator moves the database forward past this migration, once every
        /// migration sorted before it has been applied. It changes one column and adds one. The two
        /// operations touch different tables, so neither depends on the other having run first.
        /// After Up succeeds, the migration id goes into the history table, and only Down takes
        /// both steps back out.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Marks sync_data.LastUpdate as a row-version column and keeps it a nullable DateTime.
            // The old* arguments describe the column as it stood before, so the provider can see
            // that the rowVersion flag is the only change. The provider decides what DDL that flag
            // becomes. In the model below, the same property appears as a concurrency token whose
            // value the database generates on insert and update.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // Adds the tip column to the invoice payment mapping table as NOT NULL. The 0m default
            // lets this succeed on a table that already holds rows, because each existing payment
            // row is filled with 0. For example, a row with PaidAmt 25.00 reads TipsAmt 0
            // afterwards. No precision is given, so the column gets the provider's default decimal
            // type, matching the TipsAmt property in the model below.
            migrationBuilder.AddColumn<decimal>(
                name: "TipsAmt",
                table: "mapper__invoice__payment_type",
                nullable: false,
                defaultValue: 0m);
        }

        /// <summary>
        /// Down runs when the database is moved back before this migration, after which EF removes
        /// the id from the history table. It undoes the steps of Up in reverse order. Rolling back
        /// loses data: every tip stored in TipsAmt disappears when the column is dropped. Applying
        /// Up again restores the column with 0 in each row, not the earlier amounts.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops the column Up added. Any SQL that still names TipsAmt on
            // mapper__invoice__payment_type fails against a database rolled back this far.
            migrationBuilder.DropColumn(
                name: "TipsAmt",
                table: "mapper__invoice__payment_type");

            // Reverses the first step of Up. Here the old* arguments describe the column after Up,
            // with oldRowVersion true, and the new arguments leave rowVersion unset, so the
            // provider sees that only the row-version flag is being removed. Nullability is true
            // on both sides and does not change.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);
        }

        /// <summary>
        /// Rebuilds the model as it stands once Up has run. EF calls this to fill the migration's
        /// TargetModel, which the migrations machinery uses when it compares models and generates
        /// SQL for this migration. The running application queries through the context's own model,
        /// not this one. Entity types are named by string, so this method keeps compiling and stays
        /// unchanged after model classes are renamed or edited.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The ProductVersion annotation records the EF Core build that wrote this model.
            // MaxIdentifierLength 64 caps the names EF derives for keys, indexes and foreign-key
            // constraints. A derived name such as the foreign key from
            // mapper__branch__order_detail_display_format to order_detail_display_format runs well
            // past 64 characters, so EF shortens it to fit.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Attendance rows have an int key that the database generates on insert. Value-type
            // properties such as Date, IsLate or LateMins are not marked required, but they still
            // map to NOT NULL columns because their CLR types cannot hold null. Start, End,
            // TempStart and TempEnd are declared DateTime?, so those are the nullable time
            // columns.
            modelBuilder.Entity("ValdeTia.Models.Attendance", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // IsRequired makes this string column NOT NULL, and HasMaxLength(32) sizes it.
                    // EF does not check the length before saving, so the database decides what
                    // happens to a 33-character value.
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

                    // ShiftID, StaffID and StaffTypeID are plain columns. No relationship for
                    // Attendance is configured in the second half of this method, so the database
                    // keeps no foreign key that checks them against shifts, staff or staff types.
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

            // Holds a last batch close time together with a terminal address, under a generated
            // int key.
            modelBuilder.Entity("ValdeTia.Models.BatchCloseTime", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastBatchCloseTime");

                    // TerminalIP sets neither a max length nor IsRequired, so it maps to the
                    // provider's default string type with no length limit, and the column accepts
                    // null.
                    b.Property<string>("TerminalIP");

                    b.HasKey("Id");

                    b.ToTable("batch_close_time");
                });

            // Branch has a string key of length 32 marked ValueGeneratedOnAdd. It is the principal
            // for BranchOpenDay, MapperBranch_AdImage, Customer, Invoice and Order in the
            // relationship section below. Deleting a branch cascades to the first three. The
            // delete is refused while any invoice or order points at the branch, because those two
            // links use Restrict.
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

                    b.Property<string>("Email")
                        .HasMaxLength(45);

                    b.Property<string>("Fax")
                        .HasMaxLength(45);

                    // ImageID is a nullable int with no relationship configured for Branch, so
                    // nothing in the database ties it to the image table.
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

            // Open-day settings of a branch. The index on BranchId supports the foreign key
            // configured below, which cascades, so deleting the branch deletes its open-day rows.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchId")
                        .IsRequired()
                        .HasMaxLength(32);

                    // Day is a plain int. Nothing here limits its range or stops two rows with the
                    // same BranchId and Day.
                    b.Property<int>("Day");

                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsEnabled");

                    b.Property<DateTime?>("Start");

                    b.HasKey("Id");

                    b.HasIndex("BranchId");

                    b.ToTable("branch_open_day");
                });

            // CardInvoice is the parent of CardInvoiceDetails and MapperCardInvoice_PaymentType,
            // both through cascading foreign keys set up below. Deleting a card invoice therefore
            // removes its lines and its payment rows in the same delete.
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

                    // CardOrderID is required and sized like the CardOrder key, but no foreign key
                    // to card_order is configured. The database does not check that the order
                    // exists, and deleting the order leaves this invoice in place.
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

            // Detail lines of a card invoice. CardInvoiceID is required, so a line cannot be
            // stored without a parent, and the index on it supports the cascading foreign key
            // below.
            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<decimal>("Amt");

                    b.Property<string>("CardInvoiceID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // CardNum has no max length here, while the matching column on
                    // card_order_details is limited to 100 characters.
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

            // Has the same branch, company, terminal, staff and amount fields as CardInvoice, with
            // OrderTime in place of InvoiceTime. CardOrderDetails rows are its cascading children.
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

            // Lines of a card order, required to belong to one through CardOrderID. Deleting the
            // order deletes them. CertificateID is nullable and has no foreign key.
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

            // Holds the switches and sizes for the close-out report. The bool and int columns are
            // NOT NULL, and EF sends false or 0 for any property left unset on a new object.
            // CompanyID is the one required string, and no foreign key ties it to the company
            // table.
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

            // Holds a single LastCloseOutTime under a generated int key. Unlike BatchCloseTime it
            // has no terminal column.
            modelBuilder.Entity("ValdeTia.Models.CloseOutTime", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastCloseOutTime");

                    b.HasKey("Id");

                    b.ToTable("close_out_time");
                });

            // Company has a string key of length 32. The CompanyID columns on other tables, sized
            // 32 or 36, are not tied to this table by any foreign key in this model.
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

            // Links a composition to an inventory item. Both ids are indexed for their foreign
            // keys below, and both keys cascade. Deleting either the composition or the inventory
            // item deletes the component, and that delete cascades on to its ComponentCostUnit
            // rows.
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

            // Keyed by the pair (ComponentId, VariantId), so a component holds at most one cost
            // unit per variant: inserting (5, 2) a second time fails on the key. ComponentId gets
            // no separate index because it leads the key, which already serves the cascading
            // foreign key below. VariantId has no foreign key.
            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    b.Property<int>("ComponentId");

                    b.Property<int>("VariantId");

                    b.Property<double>("CostUnit");

                    b.HasKey("ComponentId", "VariantId");

                    b.ToTable("component_cost_unit");
                });

            // Principal for Component through ComponentList and for CompositionName through
            // NameList, both cascading. CompositionGroupID, MenuCategoryID and MenuItemID are
            // plain ints with no foreign keys here, so deleting a menu item does not touch its
            // compositions.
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

            // Composite key (LanguageID, CompositionID) gives one name per composition per
            // language. For example, (1, 7) and (2, 7) can both exist, but a second (1, 7) is a
            // duplicate key. CompositionID is not the leading key column, so it gets its own index
            // for the cascading foreign key below.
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

            // Stock and cost figures for an inventory item at a branch. Quantities are doubles and
            // the two unit costs are decimals. ActualStockQty, LowStockQty, MaxStockQty and
            // TargetStockQty are nullable, so a row can leave them unset. Deleting the inventory
            // item cascades to these rows.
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

            // Card transaction records, keyed by a string of length 36. PaymentId ties a
            // transaction to a MapperInvoice_PaymentType row through the cascading foreign key
            // below. PaymentId is nullable, so a transaction row can exist with no payment row.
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

                    // InvoiceId and InvoiceNumber are only columns. No foreign key to invoice
                    // exists, so deleting an invoice reaches these rows only through the payment
                    // row that PaymentId names.
                    b.Property<string>("InvoiceId")
                        .HasMaxLength(36);

                    b.Property<string>("InvoiceNumber")
                        .HasMaxLength(10);

                    b.Property<int>("InvoiceType");

                    b.Property<bool>("IsBatchClosed");

                    b.Property<string>("NameOnCard")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("OrderIndex");

                    b.Property<string>("PaymentId")
                        .HasMaxLength(36);

                    b.Property<string>("PosName")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<string>("RefNum")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<decimal>("SaleAmount");

                    // Signature has no length limit and is nullable, unlike the required,
                    // 45-character text fields around it.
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

                    // A tip is stored here per card transaction and, with this migration, also in
                    // TipsAmt on the payment row the transaction hangs off. The model does not tie
                    // the two values together, nor TotalAmount to SaleAmount, TaxAmount and
                    // TipAmount. Any such relation is kept by the code that writes them.
                    b.Property<decimal>("TipAmount");

                    b.Property<decimal>("TotalAmount");

                    b.Property<DateTime>("TransactionTime");

                    b.HasKey("Id");

                    b.HasIndex("PaymentId");

                    b.ToTable("credit_card_transaction");
                });

            // Name is required but has no length limit. MapperInvoice_PaymentType carries a
            // nullable CreditCardTypeId, but no foreign key to this table is configured.
            modelBuilder.Entity("ValdeTia.Models.CreditCardType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("Id");

                    b.ToTable("credit_card_type");
                });

            // A customer belongs to one branch and is deleted with it. Membership is optional,
            // since MembershipID is nullable. Addresses and PhoneNumbers cascade from the
            // customer. Orders point at it with Restrict, so a customer who has orders cannot be
            // deleted, and neither can that customer's branch.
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

                    // Points and Spending map to single-precision float columns, not decimal like
                    // the money columns elsewhere, so they hold about seven significant digits.
                    b.Property<float>("Points");

                    b.Property<float>("Spending");

                    b.Property<int>("Visits");

                    b.HasKey("ID");

                    b.HasIndex("BranchID");

                    b.HasIndex("MembershipID");

                    b.ToTable("customer");
                });

            // CustomerID is nullable on the column, so an address row can exist with no customer.
            // When it is set, deleting the customer deletes the address. Latitude and Longitude
            // are non-null doubles and are 0 when not set.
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

            // Phone numbers of a customer, up to 20 characters with an extension of up to 10. Like
            // addresses, they are deleted with the customer, and a row with a null CustomerID is
            // allowed.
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

            // Holds sequence counters under a generated int key, with LastUpdate, an optional
            // OrderType and SeqNumber.
            modelBuilder.Entity("ValdeTia.Models.DailySeq", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastUpdate");

                    b.Property<int?>("OrderType");

                    b.Property<int>("SeqNumber");

                    b.HasKey("Id");

                    b.ToTable("daily_seq");

                    // Seed rows need explicit key values even though Id is generated on add. EF
                    // compares this seed with the next migration's model to decide whether to emit
                    // insert, update or delete statements. OrderType is left out, so the seeded
                    // row has OrderType null. LastUpdate is a fixed value of Unspecified kind, so
                    // it carries no time zone.
                    b.HasData(
                        new { Id = 1, LastUpdate = new DateTime(2019, 5, 17, 6, 0, 0, 0, DateTimeKind.Unspecified), SeqNumber = 0 }
                    );
                });

            // Floor sections have a string key of length 45. They are the principal for
            // FloorSectionDecoration and FloorSectionTable through SectionId, and both links
            // cascade. Deleting a section removes its decorations and tables, and each removed
            // table cascades on to the MapperFloorTable_Order row keyed by it.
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

            // A decoration sits in a section and refers to a FloorSectionObject. Both foreign keys
            // cascade, so deleting either the section or the object deletes the decoration. X, Y,
            // Width, Height and Rotation have no bounds set here.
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

            // The shared object that tables and decorations point at. TypeId is indexed for its
            // cascading foreign key to FloorSectionObjectType. Deleting a type deletes its
            // objects, and through them every table and decoration that uses one of those objects.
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

            // Name is required and limited to 45 characters. This type heads the cascade chain
            // type → object → table → MapperFloorTable_Order, with object → decoration as a side
            // branch.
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

            // Tables belong to a section, a section object and a table type, and deleting any of
            // the three deletes the table. The OrderList collection comes from the
            // FloorSectionTableId relationship below, while the FloorTable navigation on the
            // mapping row uses TableId.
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

                    // SeatTime is the one nullable time column, and TableStatus is a plain int
                    // with no range set here.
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

            // BranchID, CompanyID and Name are all required. Deleting a table type deletes every
            // FloorSectionTable that uses it, through the cascade configured below.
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

            // Image rows have a generated int key. They are the principal for MenuItem.ImageID,
            // which is set to null when the image is deleted, and for MapperBranch_AdImage rows,
            // which are deleted with it. Branch, Company and Staff also carry ImageID columns, but
            // those have no foreign key here.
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

            // Inventory items are the principal for CostPrice and Component, and both links
            // cascade. InventoryGroupID, MenuItemID and VendorID are nullable ints with no foreign
            // key, so the database does not check them.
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

            // Invoices are keyed by a 36-character string. They point at Branch, at Staff through
            // CreatedBy, and at OrderType, all with Restrict, so none of those three can be
            // deleted while an invoice refers to it. Deleting an invoice cascades to its details,
            // discounts, tax items and payment rows, and from the payment rows on to their credit
            // card transactions.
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

                    b.Property<int>("OrderBy");

                    b.Property<decimal>("OrderDiscountAmt");

                    // OrderID is required but has no foreign key to order. The database does not
                    // check that the order exists, and deleting the order leaves the invoice in
                    // place.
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

                    // The invoice has its own TipsAmt. The payment-level TipsAmt added by this
                    // migration sits beside it, and nothing in the model requires the payment
                    // values to add up to this one.
                    b.Property<decimal>("TipsAmt");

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

                    b.HasIndex("OrderTypeID");

                    b.ToTable("invoice");
                });

            // Invoice lines. InvoiceID is nullable on the column, but the relationship cascades,
            // so lines are deleted with their invoice. MenuItemID uses Restrict. A menu item that
            // appears on any invoice line cannot be deleted, and neither can its menu category,
            // because the category cascades to its items.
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

                    b.Property<decimal>("SubTotalAmt");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.Property<decimal>("TotalTaxAmt");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.HasIndex("MenuItemID");

                    b.ToTable("invoice_details");
                });

            // Discount rows for an invoice line, deleted with the line. Rate is a double and Amt a
            // decimal. DiscountID is nullable and not tied to any table.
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

            // A promotion applied to an invoice line. Its link to Promotion cascades, so deleting
            // a promotion removes these rows. OrderDetailsPromotion links to Promotion with
            // Restrict instead, so while any order-line promotion row exists, the promotion delete
            // fails and these rows stay as well.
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

            // Keyed by (InvoiceDetailsID, TaxID), so a line carries each tax at most once. Because
            // InvoiceDetailsID is part of the key, it cannot be null even though it is not marked
            // required. TaxID has no foreign key; the row holds its own Name and TaxRate columns.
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

            // A link table keyed by (InvoiceDetailsID, VariantID). Deleting the invoice line
            // removes its links. VariantID is Restrict, so a variant named on any invoice line
            // cannot be deleted, and neither can its variant group, which cascades to its
            // variants.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("InvoiceDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("invoice_details_variant");
                });

            // Invoice-level discounts, with the same columns as line discounts. They are deleted
            // with the invoice through the DiscountList relationship.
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

            // Modifiers on an invoice line, deleted with the line. ModifierItemID is Restrict, so
            // a modifier item used on any invoice blocks its own deletion, and also blocks
            // deleting its group, since ModifierGroup cascades to ModifierItem.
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

            // Invoice-level tax rows have their own 36-character key, unlike
            // InvoiceDetailsTaxItem. Nothing in the key stops one invoice from holding two rows
            // with the same TaxID.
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

            // Kitchen receipt layout switches and sizes, keyed by a string. Its Languages
            // collection comes from MapperKitchenReceipt_Language, which cascades. No column ties
            // a kitchen receipt to a company or branch.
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

            // Label layout settings for a company. It has two language lists, ItemLanguages and
            // ModifierLanguages, held in two separate mapping tables that both cascade on
            // LabelFormatId.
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

            // Links a branch to an image. The key is the pair, so the same image can be linked to
            // a branch only once. Deleting either the branch or the image removes the link.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    b.Property<string>("BranchId")
                        .HasMaxLength(36);

                    b.Property<int>("ImageId");

                    b.HasKey("BranchId", "ImageId");

                    b.HasIndex("ImageId");

                    b.ToTable("mapper__branch__ad_image");
                });

            // Keyed by three columns: display setting, display format and order type. One format
            // can appear for a display setting once per order type, so (1, 2, 3) and (1, 2, 4)
            // both fit. OrderTypeId has no foreign key here.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("PosDisplaySettingId");

                    b.Property<int>("OrderDetailDisplayFormatId");

                    b.Property<int>("OrderTypeId");

                    b.HasKey("PosDisplaySettingId", "OrderDetailDisplayFormatId", "OrderTypeId");

                    b.HasIndex("OrderDetailDisplayFormatId");

                    b.ToTable("mapper__branch__order_detail_display_format");
                });

            // Payment rows of a card invoice, keyed by (CompanyID, PaymentTypeID, CardInvoiceID).
            // With this key, a card invoice holds at most one row per payment type within a
            // company, so two cash amounts for one invoice fit only as a single row. PaymentTypeID
            // has no foreign key, and deleting the card invoice removes these rows.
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

            // Records which order types a company uses, with IsEnabled per pair. The key
            // (CompanyID, OrderTypeID) allows one row per pair. Deleting an order type deletes
            // these rows, but invoices and orders restrict that delete.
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

            // Records which payment types a company uses, one row per pair. Deleting a payment
            // type cascades here, to Payout rows, and to MapperInvoice_PaymentType rows, and from
            // those on to their credit card transactions.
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

            // This table has its own generated int key, and PrinterId is a plain column. The
            // PrinterID columns on MapperMenuCategory_Printer and MapperMenuItem_Printer reference
            // this table's Id, not PrinterId, and both links cascade.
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

            // Keyed by TableId alone, so a table has at most one row here. Two relationships point
            // at FloorSectionTable. TableId cascades and backs the FloorTable navigation. The
            // nullable FloorSectionTableId backs the table's OrderList. OrderId is a plain string
            // with no length limit or foreign key.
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

            // Payment rows of an invoice. Each row has its own 36-character key, so an invoice can
            // hold several rows of one payment type. InvoiceID is nullable on the column, but the
            // relationship cascades, and deleting a payment row cascades to its credit card
            // transactions.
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

                    // The property Up adds as the TipsAmt column. It is a non-nullable decimal, so
                    // rows written before this migration read back as 0, the value the default
                    // filled in. OrderAmt, PaidAmt and TipsAmt are separate columns, and the model
                    // does not tie the tip to the paid amount.
                    b.Property<decimal>("TipsAmt");

                    b.Property<int?>("VoucherGroupID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.HasIndex("PaymentTypeID");

                    b.ToTable("mapper__invoice__payment_type");
                });

            // Ordered language list of a kitchen receipt, keyed by (KitchenReceiptId, LanguageId),
            // with OrderIndex holding the position. LanguageId has no foreign key, and nothing
            // here keeps OrderIndex values distinct within one receipt.
            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b =>
                {
                    b.Property<string>("KitchenReceiptId")
                        .HasMaxLength(36);

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("KitchenReceiptId", "LanguageId");

                    b.ToTable("mapper__kitchen_receipt__language");
                });

            // Item languages of a label format, keyed by (LabelFormatId, LanguageId) with an
            // OrderIndex. The modifier-language table that follows has the same shape and its own
            // key space, so one language can appear in both lists.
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

            // Keyed by (MenuCategoryID, ModifierGroupID) with an OrderIndex, and deleting either
            // side removes the link. ParentMenuCategoryId and ParentModifierGroupId are nullable
            // ints with no foreign keys.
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

            // Only PrinterID has a relationship, which cascades from MapperCompany_Printer.
            // MenuCategoryID has no foreign key, so deleting a category leaves these rows behind.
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

            // Like the printer mapping above, only TaxId has a relationship, cascading from tax.
            // Rows keyed by a deleted category's MenuCategoryId remain.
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

            // Keyed by (MenuCategoryID, VariantGroupID), and both sides cascade. OrderIndex is
            // nullable here, while the modifier-group mapping declares it as a non-null int.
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

            // Keyed by (MenuItemID, ModifierGroupID). The MenuItem side fills the item's
            // ModifierGroups collection, and deleting either side removes the link.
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

            // Links a menu item to a MapperCompany_Printer row. Deleting either the item or that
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

            // Links a menu item to a tax. The item side fills Taxes, and both sides cascade.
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

            // Keyed by (MenuItemID, VariantGroupID), filling the item's VariantGroups collection.
            // OrderIndex is nullable, and both sides cascade.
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

            // Keyed by (MenuID, MenuCategoryID). The Menu side fills MenuCategories, and deleting
            // the menu or the category removes the row.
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

            // Keyed by (MenuID, MenuItemID). The Menu side fills MenuItems, and both sides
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

            // Language list of a PosOtherSetting row, keyed by the pair, with no order column.
            // Rows are deleted with the setting, and LanguageId has no foreign key.
            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    b.Property<int>("PosOtherSettingId");

                    b.Property<int>("LanguageId");

                    b.HasKey("PosOtherSettingId", "LanguageId");

                    b.ToTable("mapper__pos__language");
                });

            // Keyed by (MenuCategoryID, PromotionID). It fills the promotion's MenuCategories, and
            // both sides cascade.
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

            // Keyed by (PromotionID, MenuItemID). It fills both the item's PromotionList and the
            // promotion's MenuItems, and deleting either side removes the link.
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

            // Language list of a sales receipt, keyed by an int SalesReceiptID, which matches
            // SalesReceipt's int key. Rows cascade with the receipt.
            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b =>
                {
                    b.Property<int>("SalesReceiptID");

                    b.Property<int>("LanguageID");

                    b.Property<int>("OrderIndex");

                    b.HasKey("SalesReceiptID", "LanguageID");

                    b.ToTable("mapper__sales_receipt__language");
                });

            // Keyed by (StaffId, StaffTypeId). Only StaffTypeId has a foreign key, which cascades.
            // StaffId is a plain int, so deleting a staff member leaves these rows behind.
            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    b.Property<int>("StaffId");

                    b.Property<int>("StaffTypeId");

                    b.HasKey("StaffId", "StaffTypeId");

                    b.HasIndex("StaffTypeId");

                    b.ToTable("mapper__staff__staff_type");
                });

            // Keyed by (TaxId, OrderTypeId). The tax side fills the collection named
            // ExcludedOrderTypes, and deleting either the tax or the order type removes the row.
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

            // Memberships have a generated int key and a required name and company id. Customers
            // point at a membership through the nullable MembershipID configured below.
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

            // The Menu entity maps to the menu_group table, so SQL written directly against the
            // database uses that name. Menus cascade to MenuName rows and to both menu mapping
            // tables.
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

            // Menu categories cascade to their names and to their menu items.
            // MenuItem.MenuCategoryID is nullable, so items can exist without a category, but
            // deleting a category still deletes the items that name it.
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

            // Has its own int key, so unlike CompositionName, nothing in the key stops two names
            // in the same language for one category.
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

            // Menu items are the principal for names, prices, modifier groups, printers, taxes,
            // variant groups and promotion links, all cascading. Order and invoice lines point at
            // them with Restrict. Deleting an item that has been sold fails, and deleting an
            // unsold one removes all of those child rows.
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

                    // InventoryType is required and limited to 10 characters. No list of allowed
                    // values is set here.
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

                    b.HasKey("ID");

                    b.HasIndex("ImageID");

                    b.HasIndex("MenuCategoryID");

                    b.ToTable("menu_item");
                });

            // Menu item names have their own int key, with a required LocalName and optional
            // OnlineName and ShortName of up to 45 characters each. They are deleted with the
            // item.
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

            // Keyed by (MenuItemID, OrderTypeID, VariantIds). VariantIds is a string of up to 45
            // characters and, as part of the key, cannot be null. Item 10 can have prices keyed
            // (10, 1, v) and (10, 2, v), but a second (10, 1, v) is rejected. OrderTypeID has no
            // foreign key here.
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

            // Menu names have their own int key and are deleted with the menu through NameList.
            // Unlike the item and category names, they have no ParentId column.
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

            // Modifiers on an order line, deleted with the line. ModifierItemID is Restrict, the
            // same rule InvoiceModifierDetails follows.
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

            // Modifier groups cascade to their names and items. Items used on order or invoice
            // lines restrict that cascade, so a group whose items have been sold cannot be
            // deleted.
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

                    // MaxSelections and MinSelections are plain ints. Nothing here bounds them or
                    // requires MinSelections to stay at or below MaxSelections.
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

            // Modifier items belong to a group through ModifierGroupID and cascade to their names.
            // Price is a non-null decimal, so an item with no surcharge stores 0.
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

            // Modifier item names have their own int key and are deleted with the item.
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

            // Orders point at Branch, at Staff through CreatedBy, and at Customer, OrderType and
            // VoidReason, all with Restrict, so none of those can be deleted while an order refers
            // to it. Deleting an order cascades to its details, discounts and tax items, and from
            // the details on to their modifiers, discounts, promotions, tax items and variants.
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

                    // ServiceChargePercentage is a nullable double stored beside the decimal
                    // ServiceChargeAmt. The model does not derive one from the other.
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

                    // TipsAmt is a non-null decimal, and TipsPercentage is a nullable double that
                    // can be left unset.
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

            // Display formats that branches pick through MapperBranch_OrderDetailDisplayFormat,
            // with a required name of up to 45 characters.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("order_detail_display_format");

                    // Seeds five formats with ids 1 to 5. Mapping rows reference these ids and
                    // cascade on delete. If a later model removes or renumbers a seed row, EF
                    // emits a delete that also removes every mapping using that format.
                    b.HasData(
                        new { Id = 1, Name = "Invoice #" },
                        new { Id = 2, Name = "Name" },
                        new { Id = 3, Name = "Price" },
                        new { Id = 4, Name = "Phone" },
                        new { Id = 5, Name = "Address" }
                    );
                });

            // Order lines. OrderID is nullable with a cascade, and MenuItemID uses Restrict.
            // IsDeleted and DeletedReason are ordinary columns, so a line marked deleted stays in
            // the table.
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

                    // PriceOverride is a nullable decimal beside the non-null Price, so a line can
                    // store no override at all.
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

            // Discount rows of an order line, deleted with the line. Unlike invoice-line
            // discounts, these carry IsAmtDiscount and limit Name to 45 characters.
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

            // OrderDetailsID is required here, while InvoiceDetailsPromotion leaves its line id
            // nullable. The link to Promotion is Restrict, so a promotion used on any order line
            // cannot be deleted.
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

            // Keyed by (OrderDetailsID, TaxID), so an order line carries each tax once. TaxID has
            // no foreign key, and rows are deleted with their line.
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

            // A link table keyed by (OrderDetailsID, VariantID). It is removed with the line, and
            // a variant named here cannot be deleted.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("OrderDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("order_details_variant");
                });

            // Order-level discounts, deleted with the order. They have the same columns as
            // order-line discounts.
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

            // Keyed by (OrderID, TaxID), so an order holds each tax once. InvoiceTaxItem uses a
            // separate key and allows repeats.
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

            // Order types have a generated int key, a required name and an optional color string
            // of up to 32 characters.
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

                    // Seeds five order types with ids 1 to 5. Invoice and Order refer to these ids
                    // with Restrict. Once any order uses a type, a later model that drops that
                    // seed row produces a delete statement that the database refuses.
                    b.HasData(
                        new { ID = 1, Color = "#8EC894", Name = "Delivery" },
                        new { ID = 2, Color = "#64ACAE", Name = "Pickup" },
                        new { ID = 3, Color = "#72B5A5", Name = "ToGo" },
                        new { ID = 4, Color = "#80BF9D", Name = "Bar" },
                        new { ID = 5, Color = "#9CD28C", Name = "Stay" }
                    );
                });

            // Payment types have a generated int key, a required name and an optional color of up
            // to 45 characters.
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

                    // Seeds Cash, Voucher, Credit Card, Certificate and Gift Card as ids 1 to 5.
                    // Invoice payment rows, company mappings and payouts all cascade from these
                    // ids. Deleting a seeded type in a later model would delete every invoice
                    // payment of that type, with its card transactions, and every payout paid with
                    // it.
                    b.HasData(
                        new { ID = 1, Color = "#9CD28C", Name = "Cash" },
                        new { ID = 2, Color = "#57A3B7", Name = "Voucher" },
                        new { ID = 3, Color = "#8EC894", Name = "Credit Card" },
                        new { ID = 4, Color = "#72B5A5", Name = "Certificate" },
                        new { ID = 5, Color = "#8DC5A7", Name = "Gift Card" }
                    );
                });

            // PaymentTypeID and PayoutBy both cascade, so deleting a payment type or a staff
            // member deletes their payouts. PayoutCategoryID is a plain int with no foreign key to
            // payout_category.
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

            // Payout categories per branch and company. ParentId is nullable and has no foreign
            // key, so the database does not check the parent. IsTips and IsSystemRequired are
            // plain flags.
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

            // Display settings for a branch. This is the principal for
            // MapperBranch_OrderDetailDisplayFormat through OrderDetailDisplayFormats, and
            // deleting a setting removes its mapping rows.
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

            // Other settings for a branch. AutoLogout is a nullable int, TimeClock a non-null int,
            // and the Languages collection comes from MapperPos_Language.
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

            // Promotions cascade to their days, names, menu item and category links, and
            // invoice-line promotion rows. Order-line promotion rows use Restrict and block the
            // delete. StartDate, EndDate and PValue are nullable.
            modelBuilder.Entity("ValdeTia.Models.Promotion", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(36);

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

            // Day entries of a promotion, deleted with it. StartTime and EndTime are nullable, and
            // Day is a plain int.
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

            // Promotion names have their own int key, one required name of up to 45 characters per
            // row, and an OrderIndex. They are deleted with the promotion.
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

            // Sales categories per branch and company. No foreign key references them, so the
            // SalesCategoryID columns on menu categories, menu items and lines are not checked
            // against this table.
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

            // Sales receipt layout settings with an int key, unlike KitchenReceipt's string key.
            // Its Languages collection cascades from MapperSalesReceipt_Language.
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

            // The Shift entity maps to the employee_calendar_event table. StaffTypeID is nullable
            // and set to null when the staff type is deleted. StaffID has no foreign key.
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

            // Shift slots per branch and company, with Start and End as non-null DateTime values.
            // ParentId is nullable and has no foreign key.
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

            // Staff is the principal for StaffPermissions and payouts, both cascading, and for
            // invoices and orders through CreatedBy, which use Restrict. A staff member who has
            // created any invoice or order cannot be deleted.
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

                    // PosPin is required, up to 32 characters. Nothing here makes it unique across
                    // staff.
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

            // Has the same permission columns as StaffType, plus StaffID and StaffTypeID. Both
            // foreign keys cascade, so a permissions row is deleted when either its staff member
            // or its staff type is deleted.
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

                    b.HasIndex("StaffID");

                    b.HasIndex("StaffTypeID");

                    b.ToTable("staff_permissions");
                });

            // Staff types are the principal for StaffPermissions and MapperStaff_StaffType rows,
            // which cascade, and for shifts, which are kept with a cleared StaffTypeID.
            // TimeInterval is a column that StaffPermissions does not have.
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

            // Id is a string key generated on add, with no length limit. Action is required and
            // limited to 100 characters.
            modelBuilder.Entity("ValdeTia.Models.SyncData", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Action")
                        .IsRequired()
                        .HasMaxLength(100);

                    // Data is required and stored with the explicit MEDIUMBLOB column type, which
                    // overrides the provider's default mapping for byte arrays.
                    b.Property<byte[]>("Data")
                        .IsRequired()
                        .HasColumnType("MEDIUMBLOB");

                    b.Property<bool>("IsUploaded");

                    // This is where the row-version change from Up appears in the model. As a
                    // concurrency token, the original LastUpdate value goes into the WHERE clause
                    // of EF's UPDATE and DELETE statements for SyncData. If another writer changed
                    // the row first, no row matches and SaveChanges throws
                    // DbUpdateConcurrencyException. ValueGeneratedOnAddOrUpdate marks the value as
                    // produced by the database, and EF reads it back after saving.
                    b.Property<DateTime?>("LastUpdate")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate();

                    b.HasKey("Id");

                    b.ToTable("sync_data");
                });

            // Taxes cascade to the menu item and menu category tax mappings and to
            // MapperTax_OrderType. Rate is a double, InclusiveTax a flag, and TaxSectionId a plain
            // int.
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

            // Tip presets for a branch: Tip1 to Tip4 and GratutityPercentage are nullable doubles,
            // and GratutityCondition is a nullable int. IsTipBeforeTax is a non-null flag.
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

            // Variants belong to a group and cascade with it. Line variants on orders and invoices
            // restrict their deletion. ParentId has no foreign key.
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

            // Variant groups cascade to their variants and names, and to both menu variant-group
            // mappings. Icon and Unicode are required strings of up to 32 characters.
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

            // Group names have their own int key, a required FullName and an optional ShortName,
            // and are deleted with the group.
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

            // Variant names follow the same pattern as group names and are deleted with their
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

            // A version table with a generated int key and a required Number of up to 10
            // characters.
            modelBuilder.Entity("ValdeTia.Models.Version", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Number")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("version");

                    // Seeds one row with Id 1. Its five-character number fits the 10-character
                    // limit. A later model that changes the value makes EF emit an update for this
                    // row.
                    b.HasData(
                        new { Id = 1, Number = "0.9.6" }
                    );
                });

            // Void reasons are referenced by Order.VoidReasonId with Restrict, so a reason used on
            // any order cannot be deleted. Invoice.VoidReasonId has no foreign key.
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

            // From here on, each Entity call only adds relationships to types declared above. They
            // come after all the entity types so that every HasOne target already exists by name.
            // HasOne with null means the dependent has no navigation back, while the WithMany
            // string names the collection on the principal, here Branch.OpenDays.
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

                    // A HasOne with a name, such as InventoryItem here, gives the dependent a
                    // navigation. An empty WithMany gives the principal no collection back, so an
                    // InventoryItem does not list its components.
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
                    // PaymentId is nullable, so a transaction with no PaymentId is never reached
                    // by a payment-row delete. One with a PaymentId is deleted together with that
                    // payment row.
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

                    // No OnDelete is set, so this optional relationship gets EF's default
                    // ClientSetNull. EF clears MembershipID only on customers it has loaded, and
                    // the database constraint itself neither cascades nor sets null, so a
                    // membership with unloaded customers cannot be deleted.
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
                        .HasForeignKey("TableTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    // Under Restrict, EF leaves dependents alone. Deleting a Branch that still has
                    // invoices fails, so those invoices have to be removed or pointed at another
                    // branch first.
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
                    // The display-format side has a navigation on the mapping row, while the
                    // display-setting side has only the collection on the principal. Both cascade.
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
                    // This relationship sets no OnDelete, so the optional FloorSectionTableId gets
                    // ClientSetNull, as the Membership link does. Only the TableId relationship
                    // below cascades in the database.
                    b.HasOne("ValdeTia.Models.FloorSectionTable", null)
                        .WithMany("OrderList")
                        .HasForeignKey("FloorSectionTableId");

                    // TableId is both the key of the mapping row and its foreign key, so a table
                    // can be tied to at most one row. Deleting the table deletes that row.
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

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Printer", b =>
                {
                    // PrinterID points at MapperCompany_Printer's generated Id. Deleting a printer
                    // row there removes every category mapping that used it.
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

            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b =>
                {
                    b.HasOne("ValdeTia.Models.SalesReceipt", null)
                        .WithMany("Languages")
                        .HasForeignKey("SalesReceiptID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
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
                    // SetNull works here because ImageID is int?. Deleting image 12 leaves each
                    // menu item that used it with ImageID null, and the items themselves stay.
                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageID")
                        .OnDelete(DeleteBehavior.SetNull);

                    // MenuCategoryID is nullable, but this link still cascades. Items with a
                    // category are deleted with it, and items whose MenuCategoryID is null are
                    // unaffected.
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
                    // StaffTypeID is int?, so deleting a staff type keeps the shifts and clears
                    // their StaffTypeID. The StaffPermissions rows for the same type are deleted
                    // instead, by the cascade further down.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("ValdeTia.Models.StaffPermissions", b =>
                {
                    b.HasOne("ValdeTia.Models.Staff", null)
                        .WithMany("PermissionsList")
                        .HasForeignKey("StaffID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // StaffPermissions can be reached by cascade from two principals, Staff and
                    // StaffType. A delete of either removes the row, whichever happens first.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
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

            // Variant names end the chain VariantGroup → Variant → VariantName. Deleting a group
            // removes all three levels, unless a line variant restricts one of its variants.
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
