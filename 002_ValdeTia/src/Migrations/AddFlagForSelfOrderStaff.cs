/*
 * Moves the schema forward by adding four NOT NULL bool flags, defaulting to false, to staff_type,
 * staff_permissions and staff (two of them on staff), and six nullable customer name, phone and
 * address columns to order and invoice. It moves the schema back by dropping the four flags. EF
 * Core runs Up or Down through the MigrationBuilder when a database is moved across this
 * migration, and records the id from the Migration attribute in its history table once Up
 * succeeds. BuildTargetModel describes, through the ModelBuilder, the whole entity model as it
 * stands after Up. For each entity it gives the columns, lengths, nullability, keys, indexes and
 * seed rows, and then each relationship with its delete rule.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    /// <summary>
    /// Binds this migration to the context type named here. The migrator and the tools list a
    /// migration only under the context it is bound to, so this attribute must name the context
    /// whose model BuildTargetModel describes.
    /// </summary>
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190624191308_AddFlagForSelfOrderStaff")]
    public class AddFlagForSelfOrderStaff : Migration
    {
        /// <summary>
        /// Adds ten columns: four bool flags and six customer strings. The bool columns are NOT
        /// NULL with default false, which lets them be added to tables that already hold rows, and
        /// every existing row reads false afterwards. The string columns are nullable with no
        /// default, so existing orders and invoices hold null in them. No step depends on another,
        /// so the order of the calls does not change the result.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Without defaultValue, a NOT NULL column could not be added to a staff_type table
            // that already has rows. With it, each existing staff type starts unflagged. The same
            // column name is added to staff_permissions next, matching the IsForSelfOrderUser
            // property that both entities declare in the target model.
            migrationBuilder.AddColumn<bool>(
                name: "IsForSelfOrderUser",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            // staff_permissions gets its own copy of the flag and does not read it through its
            // StaffTypeID. In the target model StaffPermissions repeats most StaffType columns the
            // same way, so the two IsForSelfOrderUser columns are separate values and nothing in
            // this migration links them.
            migrationBuilder.AddColumn<bool>(
                name: "IsForSelfOrderUser",
                table: "staff_permissions",
                nullable: false,
                defaultValue: false);

            // With defaultValue false, every staff row present when Up runs gets IsSelfOrderUser
            // false, so this step turns no existing account into a self-order user.
            migrationBuilder.AddColumn<bool>(
                name: "IsSelfOrderUser",
                table: "staff",
                nullable: false,
                defaultValue: false);

            // IsSuperUser follows the same pattern on the same table: NOT NULL, and false for all
            // existing rows. The two staff flags are independent columns, and nothing here stops
            // one row from having both set.
            migrationBuilder.AddColumn<bool>(
                name: "IsSuperUser",
                table: "staff",
                nullable: false,
                defaultValue: false);

            // Changes that the model of this migration shows and the steps above leave out.
            migrationBuilder.AddColumn<string>(
                name: "CustomerAddress",
                table: "order",
                maxLength: 200,
                nullable: true);

            // Nullable, up to 100 characters. The lengths used in these steps (200 for address,
            // 100 for name, 20 for phone) are the HasMaxLength values the target model declares
            // for Order, so the schema produced by Up agrees with that model.
            migrationBuilder.AddColumn<string>(
                name: "CustomerName",
                table: "order",
                maxLength: 100,
                nullable: true);

            // The phone column takes at most 20 characters, and a longer value cannot be stored in
            // it. Because the column is nullable, every order that existed before Up holds null
            // here.
            migrationBuilder.AddColumn<string>(
                name: "CustomerPhone",
                table: "order",
                maxLength: 20,
                nullable: true);

            // invoice gets the same three columns with the same lengths as order. A value that
            // fits the order column therefore also fits the invoice column: an address of up to
            // 200 characters fits both.
            migrationBuilder.AddColumn<string>(
                name: "CustomerAddress",
                table: "invoice",
                maxLength: 200,
                nullable: true);

            // Nullable with no default, so invoices created before this migration have no customer
            // name stored.
            migrationBuilder.AddColumn<string>(
                name: "CustomerName",
                table: "invoice",
                maxLength: 100,
                nullable: true);

            // Last step of Up. Once it completes, all ten columns exist and the migration id is
            // recorded as applied.
            migrationBuilder.AddColumn<string>(
                name: "CustomerPhone",
                table: "invoice",
                maxLength: 20,
                nullable: true);
        }

        /// <summary>
        /// Reverts by dropping IsForSelfOrderUser from staff_type and staff_permissions, and
        /// IsSelfOrderUser and IsSuperUser from staff. Dropping a column discards its values, so
        /// any flag set after Up is lost. If Up runs again later, the columns come back as false
        /// for every row.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // None of the four dropped columns is part of a key, an index or a foreign key in the
            // target model, so they can be dropped in any order without another drop getting in
            // the way.
            migrationBuilder.DropColumn(
                name: "IsForSelfOrderUser",
                table: "staff_type");

            // Removes the permission-level copy of the flag. The staff_type column dropped just
            // before is a separate column, so each needs its own drop.
            migrationBuilder.DropColumn(
                name: "IsForSelfOrderUser",
                table: "staff_permissions");

            // Only this column is removed; every other staff column and its data stays as it was.
            migrationBuilder.DropColumn(
                name: "IsSelfOrderUser",
                table: "staff");

            // Drops the super-user flag, the last of the four columns this method removes.
            migrationBuilder.DropColumn(
                name: "IsSuperUser",
                table: "staff");
        }

        /// <summary>
        /// Declares the full model after this migration, which EF Core exposes as the migration's
        /// TargetModel. The body has three parts: model-wide annotations; one Entity block per type
        /// giving its columns, key, indexes, table and seed rows; and a second Entity block for
        /// each dependent type that adds its relationships and delete rules. Entity types are named
        /// by string rather than by CLR type, so editing the model classes later does not change
        /// what this method describes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 64 tells EF Core the longest name the database accepts for
            // tables, keys, indexes and constraints. Names EF Core derives for indexes and foreign
            // keys that would be longer than 64 characters are shortened to fit.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Attendance has no relationship in this model. BranchID, StaffID, StaffTypeID and
            // ShiftID are plain columns with no foreign key, so the database accepts values that
            // match no row elsewhere, and deleting those rows leaves attendance rows untouched.
            // Date is required while Start, End, TempStart and TempEnd are nullable, so a row can
            // carry a Date with none of its times set.
            modelBuilder.Entity("ValdeTia.Models.Attendance", b =>
                {
                    // An int key marked ValueGeneratedOnAdd becomes a database-generated column.
                    // Inserts leave ID out and read back the value the database assigned. The
                    // other int ID keys in this model follow the same pattern.
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // IsRequired makes the string column NOT NULL, and HasMaxLength(32) limits it
                    // to 32 characters, the same length as Branch.ID.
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

                    // LateMins, Mins and OverMins are doubles, so fractional minutes such as 7.5
                    // can be stored. IsLate, IsLeaveEarly and IsOverTime are separate bool columns
                    // that this model does not tie to those numbers.
                    b.Property<double>("LateMins");

                    b.Property<double>("Mins");

                    // A non-nullable int, so every row holds a value, and that value is 0 when the
                    // entity leaves the property at its default.
                    b.Property<int>("OtRequestStatus");

                    b.Property<double>("OverMins");

                    b.Property<string>("ShiftID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // ShiftTitle and Title are optional strings of up to 45 characters. Unlike
                    // ShiftID, they may be null.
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

            // Branch is the principal for BranchOpenDay, MapperBranch_AdImage and Customer, all of
            // which cascade, and for Order and Invoice, which restrict. Deleting a branch deletes
            // its open days, ad images and customers. The delete is refused if any order or
            // invoice names the branch, or if any of its customers has an order, because Order
            // restricts Customer as well.
            modelBuilder.Entity("ValdeTia.Models.Branch", b =>
                {
                    // A string key of up to 32 characters, marked as generated on add. Any value
                    // assigned to it must fit the 32-character column.
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    // AutoCloseOutTime is a non-nullable DateTime, so every branch row must carry
                    // a value for it.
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

                    // ImageID is a nullable int, and no relationship is declared for it on Branch,
                    // so it is not checked against the image table.
                    b.Property<int?>("ImageID");

                    // IsDeleted is a plain bool column. Setting it changes no row in another
                    // table; only an actual DELETE of the row is subject to the delete rules
                    // declared further down.
                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsParent");

                    // Name and Phone are the only required strings besides CompanyID. All the
                    // address and contact columns around them may be null.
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

            // Day is an int, and Start and End are nullable, so an open-day row can have IsEnabled
            // set and no hours. Nothing in the model limits Day to a range or makes (BranchId,
            // Day) unique, so two rows for the same branch and day can both exist.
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

                    // Backs the foreign key to Branch declared in the relationships section. It
                    // lets the cascade from a branch delete find that branch's rows without
                    // scanning the whole table.
                    b.HasIndex("BranchId");

                    b.ToTable("branch_open_day");
                });

            // CardInvoice is the principal for CardInvoiceDetails and
            // MapperCardInvoice_PaymentType, and both cascade, so deleting a card invoice deletes
            // its detail lines and payment rows with it. CardOrderID is required but has no
            // relationship, so it is not checked against card_order.
            modelBuilder.Entity("ValdeTia.Models.CardInvoice", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    // AddedBy is a required int while CanceledBy and ModifiedBy are nullable, so
                    // only AddedBy must be known at insert. None of the three has a foreign key to
                    // staff in this model.
                    b.Property<int>("AddedBy");

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<int?>("CanceledBy");

                    b.Property<string>("CardOrderID")
                        .IsRequired()
                        .HasMaxLength(32);

                    // The money columns are decimals, so a sum such as 19.99 + 0.01 comes out
                    // exact. The model sets no precision or scale, so the provider's default
                    // decimal mapping applies.
                    b.Property<decimal>("ChangeAmt");

                    b.Property<string>("CompanyID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<DateTime>("InvoiceTime");

                    b.Property<int?>("ModifiedBy");

                    b.Property<decimal>("PaidAmt");

                    b.Property<decimal>("SubtotalAmt");

                    // Terminal is required, so a card invoice cannot be stored without a terminal
                    // value of up to 32 characters.
                    b.Property<string>("Terminal")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("TotalAmt");

                    b.HasKey("ID");

                    b.ToTable("card_invoice");
                });

            // Each detail row belongs to one card invoice through the required CardInvoiceID and
            // is deleted with it. CardNum here has no length limit and may be null, while
            // CardOrderDetails caps its CardNum at 100 characters.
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

                    // CardType and TranType are ints with no lookup table or foreign key in this
                    // model, so the database accepts any integer for them.
                    b.Property<int>("CardType");

                    b.Property<int?>("CertificateID");

                    // Qty, Amt and TotalAmt are all stored. The model does not derive TotalAmt
                    // from the other two, so the database accepts any combination of the three.
                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.Property<int>("TranType");

                    b.HasKey("ID");

                    b.HasIndex("CardInvoiceID");

                    b.ToTable("card_invoice_details");
                });

            // Same header shape as CardInvoice, with OrderTime in place of InvoiceTime and no paid
            // or change amounts. Its only dependents are CardOrderDetails rows, which are removed
            // by cascade when the card order is deleted.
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

            // Mirrors CardInvoiceDetails, except that CardNum is capped at 100 characters and
            // there is no TranType. CardOrderID is required, so once the foreign key below is in
            // place each line must name an existing card order.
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

            // One row of close-out report options, keyed by an int and tagged with CompanyID, with
            // no relationship to company. Every column except HeaderText is NOT NULL, so the bool
            // toggles store false and the size and spacing ints store 0 when the entity leaves
            // them at their defaults.
            modelBuilder.Entity("ValdeTia.Models.CloseOutReportSetting", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Advanced");

                    b.Property<bool>("BarPaymentBreakdown");

                    b.Property<bool>("CashPayment");

                    b.Property<bool>("CashPaymentBreakdown");

                    // The size ints in this entity (CashierInfoSize, CashierStationSize,
                    // StoreInfoSize, TimeOfActionSize) and HeaderSpace have no range constraint,
                    // so the database accepts negative or very large values.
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

                    // HeaderText is the one nullable column in this entity, and it has no length
                    // limit.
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

            // Company has a string ID of up to 32 characters and no relationship in this model.
            // Other tables hold CompanyID strings without a foreign key to this table, so deleting
            // a company neither cascades to those rows nor is blocked by them.
            modelBuilder.Entity("ValdeTia.Models.Company", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    b.Property<string>("City")
                        .HasMaxLength(45);

                    // CompanyName is the only required column besides the key. FName, LName and
                    // every address field may be null.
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

            // Links a composition to an inventory item. Both foreign keys cascade, so a component
            // row disappears when either its composition or its inventory item is deleted. Each
            // foreign-key column gets its own index, matching the two relationships declared
            // further down.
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

            // Keyed by the pair (ComponentId, VariantId), so a component has at most one CostUnit
            // per variant: inserting (5, 2) twice is rejected. ComponentId leads the key, whose
            // index already serves lookups by it, so no separate index is declared. VariantId has
            // no relationship.
            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    b.Property<int>("ComponentId");

                    b.Property<int>("VariantId");

                    // CostUnit is a double, unlike the decimal money columns used elsewhere, so it
                    // follows binary floating-point rounding.
                    b.Property<double>("CostUnit");

                    b.HasKey("ComponentId", "VariantId");

                    b.ToTable("component_cost_unit");
                });

            // CompanyId is required. CompositionGroupID, MenuCategoryID and MenuItemID are
            // required ints with no relationship, so they are stored without being checked against
            // other tables. Deleting a composition cascades to its Component and CompositionName
            // rows.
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

                    // OrderIndex is a plain int with no uniqueness rule, so two sibling rows can
                    // share a value and any ordering by it can tie.
                    b.Property<int>("OrderIndex");

                    b.HasKey("ID");

                    b.ToTable("composition");
                });

            // One name per (LanguageID, CompositionID) pair. LanguageID comes first in the key, so
            // the key's index does not serve lookups by composition alone. That is why
            // CompositionID gets its own index, which the cascade from Composition uses.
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

            // Per-branch cost and stock figures for an inventory item. The quantities are doubles;
            // ActualStockQty, LowStockQty, MaxStockQty and TargetStockQty are nullable, so each
            // can be absent, while CurrentStockQty and CurrentSaleQty are not. The two unit costs
            // are decimals. Rows are removed with their inventory item through the cascade
            // declared below, and BranchID has no foreign key.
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

            // Stores the terminal's record of a card payment under a string Id of up to 36
            // characters. PaymentId links the row to a MapperInvoice_PaymentType row and cascades,
            // so deleting that payment row, or the invoice that owns it, deletes this transaction
            // too. InvoiceId and InvoiceNumber are stored without any foreign key.
            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    // Every terminal field marked IsRequired in this entity must be present, so an
                    // insert with, for example, a null ExpDate is rejected by the database.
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

                    b.Property<string>("InvoiceNumber")
                        .HasMaxLength(10);

                    // InvoiceType and ConnectionType are plain ints. IsBatchClosed is a NOT NULL
                    // bool that is stored as false when the entity leaves it unset.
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

                    // The four amounts (SaleAmount, TaxAmount, TipAmount, TotalAmount) are stored
                    // separately, and the model does not require TotalAmount to equal the sum of
                    // the others.
                    b.Property<decimal>("SaleAmount");

                    // Signature is a nullable string with no length limit.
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

            // Name is required but has no HasMaxLength, so it uses the provider's default
            // unbounded string type. No relationship in this model points at this table;
            // MapperInvoice_PaymentType.CreditCardTypeId is a plain nullable int.
            modelBuilder.Entity("ValdeTia.Models.CreditCardType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("Id");

                    b.ToTable("credit_card_type");
                });

            // Customer is the principal for CustomerAddress and CustomerPhone, which cascade, and
            // for Order, which restricts. It is itself a dependent of Branch, with cascade, and of
            // Membership, with no delete rule set. Deleting a customer who has any order is
            // refused; a customer with no orders is deleted together with its addresses and phone
            // numbers.
            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    // Customer ids are 36-character strings, the same width as Order.CustomerID.
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    // Birthday and LastActive are nullable but CreateDate is not, so every
                    // customer row must carry a creation time.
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

                    // MembershipID is nullable, which makes the Membership relationship optional.
                    // A customer with no membership is valid, and once a value is set it must
                    // match an existing membership.
                    b.Property<int?>("MembershipID");

                    b.Property<string>("Notes");

                    // Points and Spending are float, a single-precision type, and Visits is an
                    // int. None of them is derived from orders in this model.
                    b.Property<float>("Points");

                    b.Property<float>("Spending");

                    b.Property<int>("Visits");

                    b.HasKey("ID");

                    // These two indexes back the Branch and Membership foreign keys declared
                    // below.
                    b.HasIndex("BranchID");

                    b.HasIndex("MembershipID");

                    b.ToTable("customer");
                });

            // CustomerID is nullable, so an address row may belong to no customer. When it is set,
            // it must match a customer, and the row is deleted with that customer.
            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("City")
                        .HasMaxLength(100);

                    b.Property<string>("CustomerID")
                        .HasMaxLength(36);

                    // Latitude and Longitude are NOT NULL doubles, so an address saved without
                    // coordinates stores 0 in both.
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

            // Phone is capped at 20 characters, the same width as the CustomerPhone columns that
            // Up adds to order and invoice, so a value that fits here also fits there. Extention
            // holds up to 10 characters.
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

            // A counter table: SeqNumber is a NOT NULL int, and OrderType is an optional int with
            // no relationship. The seed data below means the database contains a row with Id 1 and
            // SeqNumber 0 once migrations have run.
            modelBuilder.Entity("ValdeTia.Models.DailySeq", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastUpdate");

                    b.Property<int?>("OrderType");

                    b.Property<int>("SeqNumber");

                    b.HasKey("Id");

                    b.ToTable("daily_seq");

                    // Seed rows are matched by key from one migration to the next. Changing
                    // SeqNumber or LastUpdate here makes the next migration update row 1, while
                    // changing the Id makes it delete row 1 and insert a new one.
                    b.HasData(
                        new { Id = 1, LastUpdate = new DateTime(2019, 5, 17, 6, 0, 0, 0, DateTimeKind.Unspecified), SeqNumber = 0 }
                    );
                });

            // MenuItem references images and clears its ImageID when the image is deleted;
            // MapperBranch_AdImage rows are deleted with the image. Branch, Company and Staff also
            // have ImageID columns, but no relationship to this table is declared for them.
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

                    // Type is an int with no lookup table, so the database accepts any integer.
                    b.Property<int>("Type");

                    b.HasKey("ID");

                    b.ToTable("image");
                });

            // Principal for CostPrice and Component, both of which cascade, so deleting an
            // inventory item deletes its cost rows and every component that uses it. MenuItemID,
            // InventoryGroupID and VendorID are optional ints with no relationship in this model.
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

                    // SaleToStockUnitRatio is a NOT NULL double, so a row saved without setting it
                    // stores 0.
                    b.Property<double>("SaleToStockUnitRatio");

                    b.Property<string>("SaleUnitType")
                        .HasMaxLength(45);

                    b.Property<string>("StockUnitType")
                        .HasMaxLength(45);

                    b.Property<int?>("VendorID");

                    b.HasKey("ID");

                    b.ToTable("inventory_item");
                });

            // Invoice depends on Branch, on Staff through CreatedBy, and on OrderType, all with
            // restrict, so none of those rows can be deleted while an invoice points at it. As a
            // principal it cascades to its detail lines, discounts, tax items and payments. From
            // the lines the cascade reaches their discounts, promotions, tax items, variants and
            // modifiers, and from the payments their credit card transactions.
            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    // BalanceAmt, PaidAmt and ChangeAmt are separate decimals, and the database
                    // computes none of them from the others.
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

                    // CustomerAddress, CustomerName and CustomerPhone appear here with the same
                    // lengths Up gives them. That match is what makes this model agree with the
                    // schema after Up.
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

                    // OrderID is required but has no relationship. Each invoice must name an order
                    // with a string of up to 36 characters, but the database does not check that
                    // the order exists, and deleting the order leaves the invoice in place.
                    b.Property<string>("OrderID")
                        .IsRequired()
                        .HasMaxLength(36);

                    b.Property<int>("OrderSeqNum");

                    b.Property<int>("OrderTypeID");

                    b.Property<decimal>("PaidAmt");

                    // PickupLocation has no length limit here; Order limits its PickupLocation to
                    // 32 characters.
                    b.Property<string>("PickupLocation");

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

                    b.Property<int?>("VoidReasonId");

                    b.Property<int?>("VoidedBy");

                    b.HasKey("ID");

                    // These three indexes back the three restrict relationships declared for
                    // Invoice below. When a branch, staff member or order type is deleted, the
                    // database uses them to check whether any invoice still points at it.
                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("OrderTypeID");

                    b.ToTable("invoice");
                });

            // One line of an invoice. InvoiceID is nullable, so a line may exist without an
            // invoice; when it is set, the line is deleted with its invoice. MenuItemID is
            // required and restricts, so a menu item that appears on any invoice line cannot be
            // deleted. Five child tables hang off each line (discounts, promotions, tax items,
            // variants and modifiers), and all of them are removed with the line.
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

                    // MenuCategoryId is a required int, while MenuGroupId and SalesCategoryId are
                    // nullable. None of the three has a foreign key.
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

            // Rate is a double and Amt a decimal, stored side by side, and the model does not
            // compute one from the other. DiscountID is nullable with no relationship, and Name
            // has no length limit.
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

            // Linked to its invoice line and to a Promotion, and both relationships cascade, so
            // deleting a promotion deletes the matching invoice-line rows. OrderDetailsPromotion
            // uses restrict for the same link, so there a promotion delete is refused instead.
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

            // Keyed by (InvoiceDetailsID, TaxID), so each tax appears at most once per invoice
            // line. InvoiceDetailsID is part of the key and therefore cannot be null, even without
            // IsRequired. As the key's leading column it also serves the cascade from
            // InvoiceDetails, so no separate index is declared.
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

            // Holds a line's chosen variants as (InvoiceDetailsID, VariantID) pairs, so the same
            // variant cannot be attached twice to one line. VariantID gets its own index and a
            // restrict relationship, so a variant used on any invoice line cannot be deleted.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("InvoiceDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("invoice_details_variant");
                });

            // Invoice-level counterpart of InvoiceDetailsDiscount, with the same columns. Because
            // it is keyed by its own ID, one invoice can hold several discounts, including two
            // with the same DiscountID.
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

            // Modifier selections on an invoice line. They are deleted with the line, and the
            // restrict link to ModifierItem refuses the delete of any modifier item that an
            // invoice line still uses.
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

            // This table has its own ID key, unlike OrderTaxItem, which is keyed by (OrderID,
            // TaxID). The database therefore accepts the same TaxID twice on one invoice.
            // InvoiceID is indexed for the cascade from Invoice.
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

            // A string-keyed settings row of NOT NULL bools and ints, with no company or branch
            // column. Its languages are MapperKitchenReceipt_Language rows, which are deleted with
            // it.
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

            // Label settings per CompanyId. It is the principal for two language mappers,
            // ItemLanguages and ModifierLanguages; both are keyed by LabelFormatId and both are
            // deleted with the format.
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

            // Pairs a branch with an image, and the composite key stops the same image from being
            // attached to one branch twice. Both sides cascade, so the pair disappears when either
            // the branch or the image is deleted. BranchId leads the key, so only ImageId needs
            // its own index.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    b.Property<string>("BranchId")
                        .HasMaxLength(36);

                    b.Property<int>("ImageId");

                    b.HasKey("BranchId", "ImageId");

                    b.HasIndex("ImageId");

                    b.ToTable("mapper__branch__ad_image");
                });

            // Three-part key (PosDisplaySettingId, OrderDetailDisplayFormatId, OrderTypeId). A
            // display setting can select the same format for several order types, so (1, 2, 1) and
            // (1, 2, 3) can coexist, but (1, 2, 1) cannot appear twice. Rows cascade from
            // PosDisplaySetting and from OrderDetailDisplayFormat; OrderTypeId has no
            // relationship.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("PosDisplaySettingId");

                    b.Property<int>("OrderDetailDisplayFormatId");

                    b.Property<int>("OrderTypeId");

                    b.HasKey("PosDisplaySettingId", "OrderDetailDisplayFormatId", "OrderTypeId");

                    b.HasIndex("OrderDetailDisplayFormatId");

                    b.ToTable("mapper__branch__order_detail_display_format");
                });

            // Keyed by (CompanyID, PaymentTypeID, CardInvoiceID), so within a company a card
            // invoice holds at most one Amt per payment type, and two amounts of the same type
            // cannot be stored as separate rows. CardInvoiceID is not the leading key column, so
            // it gets its own index for the cascade from CardInvoice.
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

            // One row per (CompanyID, OrderTypeID), with an IsEnabled switch. Deleting an order
            // type deletes its rows here, but that delete is refused while any order or invoice
            // uses the type.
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

            // Same shape for payment types. PaymentTypeID is indexed for the cascade from
            // PaymentType, because CompanyID leads the key.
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

            // A printer entry with its own int Id. MapperMenuCategory_Printer and
            // MapperMenuItem_Printer point at this Id through their PrinterID columns; the
            // PrinterId column here has no relationship.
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

            // One payment on an invoice, keyed by its own string ID, so an invoice can take
            // several payments of the same type. It cascades from both Invoice and PaymentType,
            // and it is itself the principal for CreditCardTransaction, so deleting it also
            // deletes the card transactions whose PaymentId names it.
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

                    // IsDeposit and IsVoided are NOT NULL flags. Setting IsVoided deletes nothing,
                    // so the row and its CreditCardTransaction rows stay in place.
                    b.Property<bool>("IsDeposit");

                    b.Property<bool>("IsVoided");

                    // OrderAmt and PaidAmt are independent decimals, and nothing in the model ties
                    // one to the other.
                    b.Property<decimal>("OrderAmt");

                    b.Property<decimal>("PaidAmt");

                    b.Property<int>("PaymentTypeID");

                    b.Property<int?>("VoucherGroupID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.HasIndex("PaymentTypeID");

                    b.ToTable("mapper__invoice__payment_type");
                });

            // The key (KitchenReceiptId, LanguageId) lets each language appear once per kitchen
            // receipt, with OrderIndex giving its position. LanguageId has no relationship, and
            // KitchenReceiptId leads the key, so no extra index is declared.
            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b =>
                {
                    b.Property<string>("KitchenReceiptId")
                        .HasMaxLength(36);

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("KitchenReceiptId", "LanguageId");

                    b.ToTable("mapper__kitchen_receipt__language");
                });

            // Languages used for item text on a label format. The pair key stops a language from
            // being listed twice for the same format.
            modelBuilder.Entity("ValdeTia.Models.MapperLabelItem_Language", b =>
                {
                    b.Property<int>("LabelFormatId");

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("LabelFormatId", "LanguageId");

                    b.ToTable("mapper__label_item__language");
                });

            // A separate table with the same columns for modifier text, so a format lists item
            // languages and modifier languages independently. Both tables cascade from
            // LabelFormat.
            modelBuilder.Entity("ValdeTia.Models.MapperLabelModifier_Language", b =>
                {
                    b.Property<int>("LabelFormatId");

                    b.Property<int>("LanguageId");

                    b.Property<int>("OrderIndex");

                    b.HasKey("LabelFormatId", "LanguageId");

                    b.ToTable("mapper__label_modifier__language");
                });

            // Pairs a menu category with a modifier group, at most once per pair, in OrderIndex
            // order. ParentMenuCategoryId and ParentModifierGroupId are nullable ints with no
            // relationship. A delete on either side cascades here.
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

            // Only PrinterID has a relationship, to MapperCompany_Printer with cascade.
            // MenuCategoryID is part of the key but is not a foreign key in this model, so
            // deleting a menu category leaves these rows in place.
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

            // Same pattern with Tax: deleting a tax removes its rows here, while MenuCategoryId
            // has no foreign key.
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

            // OrderIndex is nullable here, unlike in the modifier-group mapper, so a pairing may
            // have no position. Both sides cascade.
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

            // Backs MenuItem's ModifierGroups collection. Rows are deleted when either the item or
            // the group is deleted.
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

            // Unlike the category printer mapper, this one also has a relationship to MenuItem, so
            // rows are deleted with either the item or the printer entry.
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

            // Taxes attached to a menu item, each tax at most once per item, removed with either
            // side.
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

            // Variant groups attached to a menu item, with a nullable OrderIndex. TaxId-style
            // leading-key rules apply: MenuItemID leads, so only VariantGroupID is indexed
            // separately.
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

            // Places a category in a menu. The pair key keeps a category from appearing twice in
            // the same menu, and a delete on either side cascades here.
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

            // Places menu items directly in a menu, alongside the category placement above.
            // Deleting a menu removes these rows but not the items themselves.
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

            // Only a key, (PosOtherSettingId, LanguageId), plus a cascade from PosOtherSetting, so
            // a language is either in the list once or not at all.
            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    b.Property<int>("PosOtherSettingId");

                    b.Property<int>("LanguageId");

                    b.HasKey("PosOtherSettingId", "LanguageId");

                    b.ToTable("mapper__pos__language");
                });

            // Promotions by menu category. PromotionID is indexed separately because
            // MenuCategoryID leads the key.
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

            // Here PromotionID leads the key, so MenuItemID is the column that gets the separate
            // index. Rows are deleted with either the promotion or the menu item.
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

            // Languages for a sales receipt, one row per pair, removed with the receipt.
            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b =>
                {
                    b.Property<int>("SalesReceiptID");

                    b.Property<int>("LanguageID");

                    b.Property<int>("OrderIndex");

                    b.HasKey("SalesReceiptID", "LanguageID");

                    b.ToTable("mapper__sales_receipt__language");
                });

            // Pairs staff with staff types. Only StaffTypeId has a relationship, so deleting a
            // staff type removes its rows here, while StaffId is not a foreign key in this model.
            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    b.Property<int>("StaffId");

                    b.Property<int>("StaffTypeId");

                    b.HasKey("StaffId", "StaffTypeId");

                    b.HasIndex("StaffTypeId");

                    b.ToTable("mapper__staff__staff_type");
                });

            // These rows make up Tax's ExcludedOrderTypes collection and are deleted with either
            // the tax or the order type.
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

            // Principal for Customer.MembershipID. That relationship sets no delete behavior, so
            // EF Core's default for an optional relationship applies instead of a cascade.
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

            // Menu maps to the menu_group table. It is the principal for MapperMenu_MenuCategory,
            // MapperMenu_MenuItem and MenuName, all of which cascade, so deleting a menu removes
            // its category and item placements and its names, but not the categories or items
            // themselves.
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

                    // ParentId is a nullable int with no relationship declared, so it is not
                    // checked against another row. The other ParentId columns in this model are
                    // the same.
                    b.Property<int?>("ParentId");

                    b.Property<string>("Unicode")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.HasKey("ID");

                    b.ToTable("menu_group");
                });

            // MenuCategory cascades to its MenuItems, its NameList and its mapper rows. MenuItem
            // in turn is restricted by OrderDetails and InvoiceDetails. So deleting a category
            // whose items appear on any order or invoice line fails as a whole: the cascade
            // reaches the item, the item's delete is refused, and so is the category's.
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

                    // MenuItemSorting is a NOT NULL int with no lookup table.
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

            // Names with their own ID key, so, unlike CompositionName, the same language can have
            // two name rows for one category. LocalName is required; OnlineName and ShortName may
            // be null.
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

            // MenuItem has an optional MenuCategoryID and an optional ImageID. Deleting its
            // category deletes the item, while deleting its image only clears ImageID. As a
            // principal it cascades to its names, prices and its printer, tax, variant-group,
            // modifier-group and promotion mappings, while order and invoice lines restrict its
            // deletion.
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

                    // DefaultPrice is nullable, so an item can exist with no default price. The
                    // per-order-type prices in MenuItemPrice are required decimals.
                    b.Property<decimal?>("DefaultPrice");

                    b.Property<string>("Description");

                    b.Property<int?>("ImageID");

                    // InventoryType is required and limited to 10 characters, so an item cannot be
                    // saved without it.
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

            // Same layout as MenuCategoryName, with its own ID key and a cascade from MenuItem
            // through the MenuItemID index.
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

            // Keyed by (MenuItemID, OrderTypeID, VariantIds), so an item has one price per order
            // type per VariantIds value. With one VariantIds value v, item 7 can have rows (7, 1,
            // v) and (7, 2, v), but not two rows (7, 1, v).
            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b =>
                {
                    b.Property<int>("MenuItemID");

                    b.Property<int>("OrderTypeID");

                    // VariantIds is a key column, so it cannot be null and must fit in 45
                    // characters.
                    b.Property<string>("VariantIds")
                        .HasMaxLength(45);

                    b.Property<decimal>("DesignFee");

                    b.Property<bool>("IsDefault");

                    b.Property<int?>("ParentMenuItemId");

                    b.Property<int?>("ParentOrderTypeId");

                    // ParentVariantIds has no length limit and may be null.
                    b.Property<string>("ParentVariantIds");

                    // Price is a required decimal. IsDefault is a plain flag, and nothing in the
                    // model stops several price rows of one item from having it set.
                    b.Property<decimal>("Price");

                    b.HasKey("MenuItemID", "OrderTypeID", "VariantIds");

                    b.ToTable("menu_item_price");
                });

            // Names for a menu. Unlike the category and item name tables, this one has no ParentId
            // column.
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

            // Modifier selections on an order line. They are deleted with the line, and because of
            // the restrict declared below, a modifier item in use here cannot be deleted.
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

            // MinSelections and MaxSelections are independent NOT NULL ints, and the model does
            // not require the first to be at most the second. Deleting a group cascades to its
            // items, its names and both modifier-group mappers.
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

                    // With no check constraint, a group can store MaxSelections 1 and
                    // MinSelections 3, and the database accepts it.
                    b.Property<int>("MaxSelections");

                    b.Property<int>("MinSelections");

                    b.Property<int>("OrderIndex");

                    b.Property<int?>("ParentId");

                    // Type is a required string of up to 10 characters, so every group must carry
                    // one.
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

            // Deleting a modifier group cascades here, but an item that any order or invoice line
            // uses restricts that delete. Such a group therefore cannot be removed as a whole.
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

                    // Price is a required decimal and is stored as 0 when the entity leaves it
                    // unset.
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

            // Order is restricted from Branch, from Staff through CreatedBy, from Customer, from
            // OrderType and from VoidReason, so none of those rows can be deleted while an order
            // refers to it. Deleting an order cascades to OrderDetails, OrderDiscount and
            // OrderTaxItem, and from OrderDetails on to modifiers, discounts, promotions, tax
            // items and variants. Invoice.OrderID has no foreign key, so invoices stay in place.
            modelBuilder.Entity("ValdeTia.Models.Order", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(36);

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<decimal>("ChangeAmt");

                    // CheckInTime is NOT NULL while ToGoTime is nullable.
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

                    // ServiceChargePercentage and TipsPercentage are nullable doubles stored next
                    // to the decimals ServiceChargeAmt and TipsAmt. The model keeps both forms and
                    // computes neither from the other.
                    b.Property<double?>("ServiceChargePercentage");

                    // SplittedBy, CompletedBy and VoidedBy are nullable ints with no foreign key
                    // to staff.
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

                    // Five indexes, one per restrict relationship declared below, so each check
                    // made when a referenced row is deleted is an index lookup.
                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("CustomerID");

                    b.HasIndex("OrderTypeID");

                    b.HasIndex("VoidReasonId");

                    // order is a reserved word in SQL. EF Core delimits table names in the SQL it
                    // issues, which is what lets a table with this name be created and queried.
                    b.ToTable("order");
                });

            // A fixed lookup table whose five rows come from HasData.
            // MapperBranch_OrderDetailDisplayFormat refers to these ids and cascades from them.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("order_detail_display_format");

                    // The seed supplies explicit values for the database-generated Id, so these
                    // rows get ids 1 to 5 on every database this model is applied to.
                    b.HasData(
                        new { Id = 1, Name = "Invoice #" },
                        new { Id = 2, Name = "Name" },
                        new { Id = 3, Name = "Price" },
                        new { Id = 4, Name = "Phone" },
                        new { Id = 5, Name = "Address" }
                    );
                });

            // OrderID is nullable, so a line can exist without an order. MenuItemID is required
            // and restricts. IsDeleted, DeletedReason and CanceledBy live on the row itself, so a
            // line that is only marked deleted still blocks the delete of its menu item.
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

                    // PriceOverride is nullable next to the required Price, so a line with no
                    // override holds null here rather than 0.
                    b.Property<decimal?>("PriceOverride");

                    b.Property<DateTime?>("PrintedTime");

                    b.Property<int>("Qty");

                    b.Property<int?>("SalesCategoryId");

                    // Seat is a nullable int, so a line need not be assigned to a seat.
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

            // Unlike its invoice counterpart, this table has IsAmtDiscount and caps Name at 45
            // characters. It is deleted with its order line.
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

            // OrderDetailsID is required here, so each row must belong to a line. The restrict to
            // Promotion declared below means a promotion used on any order line cannot be deleted.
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

            // Keyed by (OrderDetailsID, TaxID), so there is one entry per tax per line: a line can
            // hold tax 1 and tax 2, but not tax 1 twice.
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

            // Variant choices for an order line, each variant at most once per line. A variant
            // used here cannot be deleted.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("OrderDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("order_details_variant");
                });

            // Keyed by its own ID, so one order can hold several discounts.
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

            // Keyed by (OrderID, TaxID), so an order holds one row per tax. invoice_tax_item has
            // its own ID key and accepts repeats.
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

            // Lookup table of order types, seeded below. Order and Invoice restrict its deletes,
            // while the company and tax mapper rows cascade.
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

                    // Seeds five order types with ids 1 to 5, each with a name and a color string.
                    // Because seed rows are matched by ID, editing a Name or Color here becomes an
                    // update of that row in the next migration.
                    b.HasData(
                        new { ID = 1, Color = "#8EC894", Name = "Delivery" },
                        new { ID = 2, Color = "#64ACAE", Name = "ToGo" },
                        new { ID = 3, Color = "#72B5A5", Name = "Walk In" },
                        new { ID = 4, Color = "#80BF9D", Name = "Bar" },
                        new { ID = 5, Color = "#9CD28C", Name = "Stay" }
                    );
                });

            // Every relationship to PaymentType in this model cascades. Deleting a payment type
            // therefore removes its company mappings, its invoice payments together with their
            // credit card transactions, and its payouts.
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

                    // Seeds five payment types with explicit ids 1 to 5. The PaymentTypeID values
                    // stored in other tables refer to these.
                    b.HasData(
                        new { ID = 1, Color = "#9CD28C", Name = "Cash" },
                        new { ID = 2, Color = "#57A3B7", Name = "Voucher" },
                        new { ID = 3, Color = "#8EC894", Name = "Credit Card" },
                        new { ID = 4, Color = "#72B5A5", Name = "Certificate" },
                        new { ID = 5, Color = "#8DC5A7", Name = "Gift Card" }
                    );
                });

            // Payout cascades from both PaymentType and Staff through PayoutBy, so deleting the
            // staff member who made a payout deletes the payout too; orders and invoices block
            // that same delete instead. PayoutCategoryID is a required int with no relationship.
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

            // IsSystemRequired and IsTips are plain flags. The database does not stop a category
            // with either flag set from being deleted.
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

            // A settings row per branch and company. Its OrderDetailDisplayFormats collection is
            // the three-part-key mapper table, whose rows are deleted with it.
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

            // AutoLogout is a nullable int, so it can be absent rather than 0. The Languages rows
            // cascade from this setting.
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

            // PValue, StartDate and EndDate are nullable, and IsPeriod is stored beside them; the
            // model enforces no link among these. Deleting a promotion cascades to its days,
            // names, both menu mappers and the invoice-line promotions, but it is refused while
            // any order line uses the promotion.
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

            // Day is an int and StartTime and EndTime are nullable. (PromotionID, Day) is not
            // unique, so a promotion can list the same day more than once.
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

            // Name is required and holds up to 45 characters. PromotionID is indexed for the
            // cascade from Promotion.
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

            // No relationship points at this table. MenuCategory, MenuItem, InvoiceDetails and
            // OrderDetails store SalesCategoryID values without a foreign key.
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

            // Receipt layout options for a company: flags for what to show, plus int sizes and
            // spacings for each section. Every column is NOT NULL except HeaderText and
            // FooterText.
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

            // Shift maps to the employee_calendar_event table. Deleting a staff type sets
            // StaffTypeID to null instead of deleting the shift. StaffID and ShiftTypeID are
            // required ints with no relationship.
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

                    // Must stay nullable for the set-null rule on StaffType declared below to
                    // work.
                    b.Property<int?>("StaffTypeID");

                    b.Property<DateTime>("Start");

                    b.Property<string>("Title")
                        .HasMaxLength(45);

                    b.HasKey("ID");

                    b.HasIndex("StaffTypeID");

                    b.ToTable("employee_calendar_event");
                });

            // Start and End are required DateTimes, and nothing in the model requires End to come
            // after Start.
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

            // Staff is the principal for StaffPermissions and Payout, which cascade, and for Order
            // and Invoice through CreatedBy, which restrict. A staff member who has created any
            // order or invoice cannot be deleted. One who has not is deleted together with their
            // permission rows and payouts.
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

                    // IsSelfOrderUser and IsSuperUser are the two columns Up adds to staff,
                    // declared here as NOT NULL bools to match.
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

                    // PosPin is required and holds up to 32 characters. The model declares no
                    // unique index on it, so two staff rows can hold the same value.
                    b.Property<string>("PosPin")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<string>("PostalCode")
                        .HasMaxLength(45);

                    b.Property<string>("ReferBy")
                        .HasMaxLength(100);

                    b.Property<string>("SSN")
                        .HasMaxLength(32);

                    // Salary is a required decimal; SalaryType is a nullable string with no length
                    // limit.
                    b.Property<decimal>("Salary");

                    b.Property<string>("SalaryType");

                    b.Property<string>("State")
                        .HasMaxLength(45);

                    b.Property<string>("Street")
                        .HasMaxLength(200);

                    b.HasKey("ID");

                    b.ToTable("staff");
                });

            // Holds the same permission flags as StaffType, plus StaffID and StaffTypeID. Both
            // foreign keys cascade, so a permission row is deleted when either its staff member or
            // its staff type is deleted.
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

                    // EmployeeDiscount is a NOT NULL double, as it is in StaffType.
                    b.Property<double>("EmployeeDiscount");

                    b.Property<bool>("GiftCardSell");

                    // The IsForSelfOrderUser column that Up adds to staff_permissions.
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

            // Principal for StaffPermissions and MapperStaff_StaffType, which cascade, and for
            // Shift, whose StaffTypeID is set to null. IsDeleted is only a flag, and setting it
            // triggers none of those rules.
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

                    // The IsForSelfOrderUser column that Up adds to staff_type.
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

                    // TimeInterval is a NOT NULL int with no range constraint.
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

            // Each row stores an Action string, a required byte payload and an IsUploaded flag. Id
            // is a string key with no length limit, marked as generated on add.
            modelBuilder.Entity("ValdeTia.Models.SyncData", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Action")
                        .IsRequired()
                        .HasMaxLength(100);

                    // HasColumnType passes MEDIUMBLOB to the provider as written, in place of its
                    // default binary mapping, so the column type is fixed by name and must be one
                    // the database understands.
                    b.Property<byte[]>("Data")
                        .IsRequired()
                        .HasColumnType("MEDIUMBLOB");

                    b.Property<bool>("IsUploaded");

                    // As a concurrency token, LastUpdate's original value is added to the WHERE
                    // clause of updates and deletes. If another writer has changed it, no row
                    // matches and EF Core throws DbUpdateConcurrencyException instead of
                    // overwriting. ValueGeneratedOnAddOrUpdate means EF Core reads the value back
                    // from the database after inserts and updates rather than sending its own.
                    b.Property<DateTime?>("LastUpdate")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate();

                    b.HasKey("Id");

                    b.ToTable("sync_data");
                });

            // Principal for the tax mappers on categories and items and for ExcludedOrderTypes,
            // all of which cascade, so deleting a tax detaches it from every category, item and
            // order type. The tax lines recorded on orders and invoices store TaxID without a
            // foreign key and are left as they are.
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

                    // Rate is a double, so it follows binary floating-point rounding, unlike the
                    // decimal tax amounts stored on order and invoice lines.
                    b.Property<double>("Rate");

                    b.Property<string>("TaxNumber")
                        .HasMaxLength(45);

                    // TaxSectionId is a required int with no relationship.
                    b.Property<int>("TaxSectionId");

                    b.HasKey("Id");

                    b.ToTable("tax");
                });

            // Tip1 to Tip4, GratutityPercentage and GratutityCondition are nullable, so a missing
            // value is stored as null and stays distinct from 0.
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

            // Deleting a variant group cascades to its variants. A variant used on any order or
            // invoice line restricts that delete, so such a group cannot be deleted as a whole.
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

            // Principal for Variant, VariantGroupName and both variant-group mappers, all with
            // cascade.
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

            // FullName is the required name here, where the other name tables require LocalName.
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

            // Same layout as VariantGroupName, with rows removed with their variant through the
            // VariantID index.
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

            // A single seeded row with Id 1 and a version Number string of up to 10 characters.
            modelBuilder.Entity("ValdeTia.Models.Version", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Number")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("version");

                    // Changing Number here makes the next migration update row 1 rather than add a
                    // row, because seed rows are matched by Id.
                    b.HasData(
                        new { Id = 1, Number = "0.9.6" }
                    );
                });

            // Orders restrict the deletion of a void reason they reference through VoidReasonId.
            // Invoices store VoidReasonId without a foreign key.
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

            // From here on, each Entity call adds relationships to a type already declared above,
            // and EF Core merges them into that type instead of creating a second one. In each
            // call, HasOne names the principal, WithMany the principal's collection, HasForeignKey
            // the column on this dependent, and OnDelete what the database does to this row when
            // the principal is deleted.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    // Cascade: deleting a branch deletes its open-day rows as part of the same
                    // delete, so no row with that BranchId is left behind.
                    b.HasOne("ValdeTia.Models.Branch")
                        .WithMany("OpenDays")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    // CardInvoiceID is required, which makes this a required relationship. The
                    // cascade deletes the lines together with their card invoice.
                    b.HasOne("ValdeTia.Models.CardInvoice")
                        .WithMany("DetailsList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CardOrderDetails", b =>
                {
                    // Same rule for card orders: deleting one removes every detail row whose
                    // CardOrderID names it.
                    b.HasOne("ValdeTia.Models.CardOrder")
                        .WithMany("DetailsList")
                        .HasForeignKey("CardOrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Component", b =>
                {
                    // Component has two principals, so deleting either the composition or the
                    // inventory item removes the component.
                    b.HasOne("ValdeTia.Models.Composition")
                        .WithMany("ComponentList")
                        .HasForeignKey("CompositionID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The second argument names the InventoryItem reference navigation on
                    // Component. WithMany has no name here, so InventoryItem has no collection of
                    // components.
                    b.HasOne("ValdeTia.Models.InventoryItem", "InventoryItem")
                        .WithMany()
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    // Cost units go with their component. A delete of an inventory item therefore
                    // reaches this table in two steps: first the component, then its cost units.
                    b.HasOne("ValdeTia.Models.Component")
                        .WithMany("CostUnits")
                        .HasForeignKey("ComponentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CompositionName", b =>
                {
                    // Names are removed together with their composition.
                    b.HasOne("ValdeTia.Models.Composition")
                        .WithMany("NameList")
                        .HasForeignKey("CompositionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CostPrice", b =>
                {
                    // Cost rows are removed together with their inventory item.
                    b.HasOne("ValdeTia.Models.InventoryItem")
                        .WithMany("CostPriceList")
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b =>
                {
                    // PaymentId is a nullable string, so a card transaction need not belong to a
                    // payment. When it does, deleting the payment deletes the transaction.
                    b.HasOne("ValdeTia.Models.MapperInvoice_PaymentType")
                        .WithMany("CreditCardTransactions")
                        .HasForeignKey("PaymentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    // Customer cascades from Branch, but Order restricts Customer, so a branch
                    // delete fails if any of its customers has an order.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is given, so the relationship keeps EF Core's default for an
                    // optional foreign key rather than cascade. That default relies on
                    // MembershipID being nullable.
                    b.HasOne("ValdeTia.Models.Membership", "Membership")
                        .WithMany("Customers")
                        .HasForeignKey("MembershipID");
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    // Addresses are deleted together with their customer.
                    b.HasOne("ValdeTia.Models.Customer")
                        .WithMany("Addresses")
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerPhone", b =>
                {
                    // Phone numbers are deleted together with their customer.
                    b.HasOne("ValdeTia.Models.Customer")
                        .WithMany("PhoneNumbers")
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    // Restrict: the database refuses to delete a branch while any invoice
                    // references it, instead of deleting the invoices.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // CreatedBy is the foreign key to Staff, reached through the navigation named
                    // Staff.
                    b.HasOne("ValdeTia.Models.Staff", "Staff")
                        .WithMany()
                        .HasForeignKey("CreatedBy")
                        .OnDelete(DeleteBehavior.Restrict);

                    // An order type cannot be deleted while any invoice uses it.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b =>
                {
                    // InvoiceID is nullable, so this relationship is optional, but the cascade
                    // still removes every line whose InvoiceID equals the deleted invoice's ID.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("DetailsList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict: any invoice line that names a menu item blocks that item's
                    // deletion.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b =>
                {
                    // Line discounts are removed together with their invoice line.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("DiscountList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b =>
                {
                    // Line promotions are removed together with their invoice line.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("PromotionList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // This link to Promotion cascades, while the order-side link restricts.
                    // Deleting a promotion removes the invoice-line promotion rows, but the delete
                    // is refused if any order line uses the promotion.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b =>
                {
                    // Tax items are removed together with their invoice line.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("TaxList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    // Variant rows are removed together with their invoice line.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("VariantList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict: a variant used on any invoice line cannot be deleted.
                    b.HasOne("ValdeTia.Models.Variant", "Variant")
                        .WithMany()
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDiscount", b =>
                {
                    // Invoice discounts are removed together with their invoice.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("DiscountList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b =>
                {
                    // Modifier rows are removed together with their invoice line.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("ModifierList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict: a modifier item used on any invoice line cannot be deleted.
                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b =>
                {
                    // Invoice tax items are removed together with their invoice.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("TaxList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    // Ad-image pairs are removed when their branch is deleted.
                    b.HasOne("ValdeTia.Models.Branch")
                        .WithMany("AdImages")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Ad-image pairs are also removed when their image is deleted.
                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    // Deleting one of the seeded display formats removes every mapper row that
                    // selected it.
                    b.HasOne("ValdeTia.Models.OrderDetailDisplayFormat", "OrderDetailDisplayFormat")
                        .WithMany()
                        .HasForeignKey("OrderDetailDisplayFormatId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Mapper rows are removed together with their display setting.
                    b.HasOne("ValdeTia.Models.PosDisplaySetting")
                        .WithMany("OrderDetailDisplayFormats")
                        .HasForeignKey("PosDisplaySettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b =>
                {
                    // Payment rows are removed together with their card invoice. CardInvoiceID is
                    // not nullable here because it is part of the key.
                    b.HasOne("ValdeTia.Models.CardInvoice")
                        .WithMany("PaymentList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b =>
                {
                    // Company mapping rows are removed together with their order type.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_PaymentType", b =>
                {
                    // Company mapping rows are removed together with their payment type.
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b =>
                {
                    // Payments are removed together with their invoice, and CreditCardTransaction
                    // cascades from payments, so invoice, payment and card transaction all go in
                    // one delete.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("PaymentList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // This also cascades from PaymentType, so deleting a seeded payment type
                    // removes every invoice payment of that type along with its card transactions.
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b =>
                {
                    // Language rows are removed together with their kitchen receipt.
                    b.HasOne("ValdeTia.Models.KitchenReceipt")
                        .WithMany("Languages")
                        .HasForeignKey("KitchenReceiptId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperLabelItem_Language", b =>
                {
                    // Item-language rows are removed together with their label format.
                    b.HasOne("ValdeTia.Models.LabelFormat")
                        .WithMany("ItemLanguages")
                        .HasForeignKey("LabelFormatId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperLabelModifier_Language", b =>
                {
                    // Modifier-language rows are removed together with their label format.
                    b.HasOne("ValdeTia.Models.LabelFormat")
                        .WithMany("ModifierLanguages")
                        .HasForeignKey("LabelFormatId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_ModifierGroup", b =>
                {
                    // Category pairings are removed when the category is deleted.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Category pairings are removed when the modifier group is deleted.
                    b.HasOne("ValdeTia.Models.ModifierGroup", "ModifierGroup")
                        .WithMany()
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Printer", b =>
                {
                    // Printer here is the MapperCompany_Printer entity, joined on its Id through
                    // PrinterID.
                    b.HasOne("ValdeTia.Models.MapperCompany_Printer", "Printer")
                        .WithMany()
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Tax", b =>
                {
                    // Category tax rows are removed when the tax is deleted.
                    b.HasOne("ValdeTia.Models.Tax", "Tax")
                        .WithMany()
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_VariantGroup", b =>
                {
                    // Variant-group pairings are removed when the category is deleted.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Variant-group pairings are removed when the variant group is deleted.
                    b.HasOne("ValdeTia.Models.VariantGroup", "VariantGroup")
                        .WithMany()
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_ModifierGroup", b =>
                {
                    // MenuItem is named on both ends: as the reference navigation on the mapper
                    // and as the ModifierGroups collection on MenuItem.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany("ModifierGroups")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Item pairings are removed when the modifier group is deleted.
                    b.HasOne("ValdeTia.Models.ModifierGroup", "ModifierGroup")
                        .WithMany()
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Printer", b =>
                {
                    // Printer rows form MenuItem's Printers collection and are removed with the
                    // item.
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("Printers")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Printer rows are also removed when the printer entry is deleted.
                    b.HasOne("ValdeTia.Models.MapperCompany_Printer", "Printer")
                        .WithMany()
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Tax", b =>
                {
                    // Tax rows form MenuItem's Taxes collection and are removed with the item.
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("Taxes")
                        .HasForeignKey("MenuItemId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Tax rows are also removed when the tax is deleted.
                    b.HasOne("ValdeTia.Models.Tax", "Tax")
                        .WithMany()
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_VariantGroup", b =>
                {
                    // Variant-group rows form MenuItem's VariantGroups collection and are removed
                    // with the item.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany("VariantGroups")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Variant-group rows are also removed when the variant group is deleted.
                    b.HasOne("ValdeTia.Models.VariantGroup", "VariantGroup")
                        .WithMany()
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuCategory", b =>
                {
                    // Category placements are removed when the category is deleted.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Category placements form Menu's MenuCategories collection and are removed
                    // with the menu.
                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("MenuCategories")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuItem", b =>
                {
                    // Item placements form Menu's MenuItems collection and are removed with the
                    // menu.
                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("MenuItems")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Item placements are also removed when the menu item is deleted.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    // Languages are removed together with their PosOtherSetting.
                    b.HasOne("ValdeTia.Models.PosOtherSetting")
                        .WithMany("Languages")
                        .HasForeignKey("PosOtherSettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuCategory", b =>
                {
                    // Promotion rows are removed when the category is deleted.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Category rows form Promotion's MenuCategories collection and are removed
                    // with the promotion.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany("MenuCategories")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuItem", b =>
                {
                    // Promotion rows form MenuItem's PromotionList collection and are removed with
                    // the item.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany("PromotionList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Item rows form Promotion's MenuItems collection and are removed with the
                    // promotion.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany("MenuItems")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b =>
                {
                    // Languages are removed together with their sales receipt.
                    b.HasOne("ValdeTia.Models.SalesReceipt")
                        .WithMany("Languages")
                        .HasForeignKey("SalesReceiptID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    // Staff-type pairs are removed when the staff type is deleted.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperTax_OrderType", b =>
                {
                    // Exclusion rows are removed when the order type is deleted.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Exclusion rows form Tax's ExcludedOrderTypes collection and are removed with
                    // the tax.
                    b.HasOne("ValdeTia.Models.Tax")
                        .WithMany("ExcludedOrderTypes")
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuCategoryName", b =>
                {
                    // Category names are removed together with their category.
                    b.HasOne("ValdeTia.Models.MenuCategory")
                        .WithMany("NameList")
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItem", b =>
                {
                    // SetNull: deleting an image clears ImageID on the items that used it instead
                    // of deleting those items. This rule works because ImageID is nullable.
                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageID")
                        .OnDelete(DeleteBehavior.SetNull);

                    // MenuCategoryID is nullable, but the rule is cascade, so deleting a category
                    // deletes its items rather than clearing the column.
                    b.HasOne("ValdeTia.Models.MenuCategory")
                        .WithMany("MenuItems")
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItemName", b =>
                {
                    // Item names are removed together with their item.
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("NameList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b =>
                {
                    // Prices form MenuItem's PriceList collection and are removed with the item.
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("PriceList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuName", b =>
                {
                    // Menu names are removed together with their menu.
                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("NameList")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b =>
                {
                    // Restrict: a modifier item used on any order line cannot be deleted, which
                    // also blocks deleting its group through the cascade into ModifierItem.
                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Modifier rows are removed together with their order line.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("ModifierList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierGroupName", b =>
                {
                    // Group names are removed together with their group.
                    b.HasOne("ValdeTia.Models.ModifierGroup")
                        .WithMany("NameList")
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierItem", b =>
                {
                    // Items form ModifierGroup's ModifierItems collection and are deleted with the
                    // group, unless a restrict on an item refuses it.
                    b.HasOne("ValdeTia.Models.ModifierGroup")
                        .WithMany("ModifierItems")
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierItemName", b =>
                {
                    // Item names are removed together with their modifier item.
                    b.HasOne("ValdeTia.Models.ModifierItem")
                        .WithMany("NameList")
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Order", b =>
                {
                    // All five of Order's principals use restrict, so no order is removed as a
                    // side effect of deleting a branch, staff member, customer, order type or void
                    // reason; each of those deletes is refused instead.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // The navigation for CreatedBy is called CreatedStaff here, while Invoice
                    // calls its navigation Staff.
                    b.HasOne("ValdeTia.Models.Staff", "CreatedStaff")
                        .WithMany()
                        .HasForeignKey("CreatedBy")
                        .OnDelete(DeleteBehavior.Restrict);

                    // CustomerID is nullable, so an order with no customer is allowed. Once set,
                    // the customer cannot be deleted while the order exists.
                    b.HasOne("ValdeTia.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // An order type cannot be deleted while any order uses it.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // VoidReasonId is nullable, so only orders that name a void reason block its
                    // deletion.
                    b.HasOne("ValdeTia.Models.VoidReason", "VoidReason")
                        .WithMany()
                        .HasForeignKey("VoidReasonId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b =>
                {
                    // Restrict: any order line that names a menu item blocks that item's deletion,
                    // even a line marked IsDeleted.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Lines form Order's DetailsList collection and are deleted with the order,
                    // which then cascades to each line's own children.
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("DetailsList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b =>
                {
                    // Line discounts are removed together with their order line.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("DiscountList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b =>
                {
                    // Line promotions are removed together with their order line.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("PromotionList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict: a promotion used on any order line cannot be deleted.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b =>
                {
                    // Tax items are removed together with their order line.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("TaxList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    // Variant rows are removed together with their order line.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("VariantList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict: a variant used on any order line cannot be deleted.
                    b.HasOne("ValdeTia.Models.Variant", "Variant")
                        .WithMany()
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b =>
                {
                    // Order discounts are removed together with their order.
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("DiscountList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b =>
                {
                    // Order tax items are removed together with their order.
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("TaxList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Payout", b =>
                {
                    // Payouts cascade from PaymentType, like invoice payments do.
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Payouts also cascade from Staff through PayoutBy, under the navigation
                    // PayoutByStaff.
                    b.HasOne("ValdeTia.Models.Staff", "PayoutByStaff")
                        .WithMany()
                        .HasForeignKey("PayoutBy")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.PromotionDay", b =>
                {
                    // Days are removed together with their promotion.
                    b.HasOne("ValdeTia.Models.Promotion")
                        .WithMany("DayList")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.PromotionName", b =>
                {
                    // Names are removed together with their promotion.
                    b.HasOne("ValdeTia.Models.Promotion")
                        .WithMany("NameList")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Shift", b =>
                {
                    // SetNull: deleting a staff type keeps its shifts and clears their
                    // StaffTypeID.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("ValdeTia.Models.StaffPermissions", b =>
                {
                    // Permission rows form Staff's PermissionsList collection and are removed with
                    // the staff member.
                    b.HasOne("ValdeTia.Models.Staff")
                        .WithMany("PermissionsList")
                        .HasForeignKey("StaffID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Permission rows are also removed when their staff type is deleted.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Variant", b =>
                {
                    // Variants form VariantGroup's VariantList collection and are deleted with the
                    // group, unless a restrict on a variant refuses it.
                    b.HasOne("ValdeTia.Models.VariantGroup")
                        .WithMany("VariantList")
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.VariantGroupName", b =>
                {
                    // Group names are removed together with their variant group.
                    b.HasOne("ValdeTia.Models.VariantGroup")
                        .WithMany("NameList")
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.VariantName", b =>
                {
                    // Variant names are removed together with their variant.
                    b.HasOne("ValdeTia.Models.Variant")
                        .WithMany("NameList")
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
