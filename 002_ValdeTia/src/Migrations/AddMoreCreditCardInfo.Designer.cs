using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations {

    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190815202721_AddMoreCreditCardInfo")]
    public partial class AddMoreCreditCardInfo : Migration {

        /// <summary>
        /// This describes the whole model as it stands after this migration. EF compares the next
        /// migration's model against this snapshot to decide which tables, columns, keys and seed
        /// rows to add, alter or drop. If it is edited by hand without changing the database, the
        /// next migration can emit wrong or missing operations.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder) {
            // ProductVersion records the EF Core tooling that generated this snapshot. Changing it
            // has no effect on the schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Attendance has no foreign keys. BranchID, ShiftID and StaffID are plain columns, and
            // the database does not check them.
            modelBuilder.Entity("ValdeTia.Models.Attendance", b => {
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

                // Minute counts are doubles, so they can hold fractions of a minute.
                b.Property<double>("LateMins");

                b.Property<double>("Mins");

                b.Property<int>("OtRequestStatus");

                b.Property<double>("OverMins");

                b.Property<string>("ShiftID")
                    .IsRequired()
                    .HasMaxLength(32);

                b.Property<string>("ShiftTitle")
                    .HasMaxLength(45);

                // StaffID and StaffTypeID are required ints but are not linked.
                b.Property<int>("StaffID");

                b.Property<int>("StaffTypeID");

                b.Property<DateTime?>("Start");

                // TempStart and TempEnd sit beside Start and End and are nullable.
                b.Property<DateTime?>("TempEnd");

                b.Property<DateTime?>("TempStart");

                b.Property<string>("Title")
                    .HasMaxLength(45);

                b.HasKey("ID");

                b.ToTable("attendance");
            });

            modelBuilder.Entity("ValdeTia.Models.BatchCloseTime", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<DateTime>("LastBatchCloseTime");

                // TerminalIP has no length limit and no unique index, so more than one row per
                // terminal can exist.
                b.Property<string>("TerminalIP");

                b.HasKey("Id");

                b.ToTable("batch_close_time");
            });

            modelBuilder.Entity("ValdeTia.Models.Branch", b => {
                // The string key is generated on add. When EF fills it, it uses a GUID string,
                // which is 36 characters with hyphens. Values in this 32-character column must be
                // 32 characters or fewer.
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                // AutoCloseOutTime is required, so every branch needs a value.
                b.Property<DateTime>("AutoCloseOutTime");

                b.Property<string>("City")
                    .HasMaxLength(45);

                // CompanyID is required but not linked to company.
                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(32);

                b.Property<string>("Country")
                    .HasMaxLength(45);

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

            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("BranchId")
                    .IsRequired()
                    .HasMaxLength(32);

                // Day is a plain int with no range check. Start and End are nullable for days
                // without set hours.
                b.Property<int>("Day");

                b.Property<DateTime?>("End");

                b.Property<bool>("IsEnabled");

                b.Property<DateTime?>("Start");

                b.HasKey("Id");

                // Indexed for the cascading branch link.
                b.HasIndex("BranchId");

                b.ToTable("branch_open_day");
            });

            modelBuilder.Entity("ValdeTia.Models.CardInvoice", b => {
                // The key is limited to 32 characters, so any id written here must fit in that.
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                b.Property<int>("AddedBy");

                b.Property<string>("BranchID")
                    .IsRequired()
                    .HasMaxLength(32);

                b.Property<int?>("CanceledBy");

                // Every card invoice must name a card order, but the database does not check that
                // id.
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

            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                b.Property<decimal>("Amt");

                b.Property<string>("CardInvoiceID")
                    .IsRequired()
                    .HasMaxLength(32);

                // CardNum has no length limit here, while the card order detail column is limited
                // to 100.
                b.Property<string>("CardNum");

                b.Property<int>("CardType");

                b.Property<int?>("CertificateID");

                b.Property<int>("Qty");

                b.Property<decimal>("TotalAmt");

                b.Property<int>("TranType");

                b.HasKey("ID");

                // Indexed for the cascading card invoice link.
                b.HasIndex("CardInvoiceID");

                b.ToTable("card_invoice_details");
            });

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

            modelBuilder.Entity("ValdeTia.Models.CardOrderDetails", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                b.Property<decimal>("Amt");

                // CardNum is limited to 100 characters.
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

                // Indexed for the cascading card order link.
                b.HasIndex("CardOrderID");

                b.ToTable("card_order_details");
            });

            modelBuilder.Entity("ValdeTia.Models.CloseOutReportSetting", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<bool>("Advanced");

                b.Property<bool>("BarPaymentBreakdown");

                b.Property<bool>("CashPayment");

                b.Property<bool>("CashPaymentBreakdown");

                // Report section sizes are plain ints.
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

                // HeaderText has no length limit.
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

            modelBuilder.Entity("ValdeTia.Models.CloseOutTime", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                // One timestamp per row and no seed row, so the table starts empty.
                b.Property<DateTime>("LastCloseOutTime");

                b.HasKey("Id");

                b.ToTable("close_out_time");
            });

            modelBuilder.Entity("ValdeTia.Models.Company", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(32);

                b.Property<string>("City")
                    .HasMaxLength(45);

                // CompanyName is the only required text field.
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

            modelBuilder.Entity("ValdeTia.Models.Component", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<int>("CompositionID");

                b.Property<int>("InventoryItemID");

                b.HasKey("Id");

                // Both foreign keys are indexed for their cascades.
                b.HasIndex("CompositionID");

                b.HasIndex("InventoryItemID");

                b.ToTable("component");
            });

            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b => {
                b.Property<int>("ComponentId");

                b.Property<int>("VariantId");

                b.Property<double>("CostUnit");

                // The key is (ComponentId, VariantId), so each component has one cost per variant.
                // Its leading column serves the component foreign key, so no separate index is
                // declared.
                b.HasKey("ComponentId", "VariantId");

                b.ToTable("component_cost_unit");
            });

            modelBuilder.Entity("ValdeTia.Models.Composition", b => {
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

            modelBuilder.Entity("ValdeTia.Models.CompositionName", b => {
                b.Property<int>("LanguageID");

                b.Property<int>("CompositionID");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                // The key is (LanguageID, CompositionID), giving one name per language per
                // composition. CompositionID is indexed separately because it is not the leading
                // key column.
                b.HasKey("LanguageID", "CompositionID");

                // Indexed for the cascading composition link.
                b.HasIndex("CompositionID");

                b.ToTable("composition_name");
            });

            modelBuilder.Entity("ValdeTia.Models.CostPrice", b => {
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

                // Indexed for the inventory item link.
                b.HasIndex("InventoryItemID");

                b.ToTable("cost_price");
            });

            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b => {
                // The key and the branch and company ids here are 36 characters, which is enough
                // for a hyphenated GUID string.
                b.Property<string>("Id")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<string>("AuthCode")
                    .HasMaxLength(45);

                b.Property<string>("BranchID")
                    .IsRequired()
                    .HasMaxLength(36);

                // CardNum is limited to 45 characters, and ExpDate is stored as text.
                b.Property<string>("CardNum")
                    .HasMaxLength(45);

                b.Property<string>("CardType")
                    .IsRequired()
                    .HasMaxLength(45);

                // Both a CardType name and a CardTypeID are stored. No foreign key ties either one
                // to credit_card_type.
                b.Property<int>("CardTypeID");

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<int>("ConnectionType");

                b.Property<string>("ECRRefNum")
                    .HasMaxLength(45);

                b.Property<string>("ExpDate")
                    .HasMaxLength(45);

                // InvoiceId has no foreign key or index here, so the database does not check it
                // against any invoice. Only PaymentId is enforced.
                b.Property<string>("InvoiceId")
                    .HasMaxLength(36);

                // InvoiceNumber is limited to 10 characters, the same as Invoice.InvoiceNum.
                b.Property<string>("InvoiceNumber")
                    .HasMaxLength(10);

                b.Property<int>("InvoiceType");

                // IsBatchClosed is stored per transaction. BatchCloseTime keeps the last close
                // time for each terminal.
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

                // Signature has no length limit and maps to an unbounded text column.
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

                // Indexed for the payment link used by the cascade.
                b.HasIndex("PaymentId");

                b.ToTable("credit_card_transaction");
            });

            modelBuilder.Entity("ValdeTia.Models.CreditCardType", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                // Name is required and has no length limit.
                b.Property<string>("Name")
                    .IsRequired();

                b.HasKey("Id");

                b.ToTable("credit_card_type");
            });

            modelBuilder.Entity("ValdeTia.Models.Customer", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<DateTime?>("Birthday");

                // Every customer must belong to a branch. CompanyID may be null.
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

                // MembershipID is nullable. A customer without a membership keeps it null.
                b.Property<int?>("MembershipID");

                b.Property<string>("Notes");

                // Points and Spending are single-precision floats, so large totals lose cents. The
                // money columns elsewhere in the model are decimals.
                b.Property<float>("Points");

                b.Property<float>("Spending");

                b.Property<int>("Visits");

                b.HasKey("ID");

                // Indexed for the branch and membership links.
                b.HasIndex("BranchID");

                b.HasIndex("MembershipID");

                b.ToTable("customer");
            });

            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b => {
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

                // Indexed for the customer link.
                b.HasIndex("CustomerID");

                b.ToTable("customer_address");
            });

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

                // Indexed for the customer link.
                b.HasIndex("CustomerID");

                b.ToTable("customer_phone");
            });

            // DailySeq keeps a running sequence number with the time it was last changed.
            // OrderType is nullable, so one row can serve all order types.
            modelBuilder.Entity("ValdeTia.Models.DailySeq", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<DateTime>("LastUpdate");

                b.Property<int?>("OrderType");

                b.Property<int>("SeqNumber");

                b.HasKey("Id");

                b.ToTable("daily_seq");

                // A single sequence row with Id 1 is seeded. LastUpdate is given with
                // DateTimeKind.Unspecified, so the stored value has no time zone attached.
                // SeqNumber starts at 0.
                b.HasData(
                    new {
                        Id = 1,
                        LastUpdate = new DateTime(2019, 5, 17, 6, 0, 0, 0, DateTimeKind.Unspecified),
                        SeqNumber = 0
                    }
                );
            });

            modelBuilder.Entity("ValdeTia.Models.FloorSection", b => {
                // The section id is a string of up to 45 characters and is generated on add when
                // left unset.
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

                // Indexed for both cascading links.
                b.HasIndex("SectionId");

                b.HasIndex("SectionObjectId");

                b.ToTable("floor_section_decoration");
            });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionObject", b => {
                // HasMaxLength on an int key has no effect on the column. The key is an
                // auto-increment int.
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

                // Indexed for the type link.
                b.HasIndex("TypeId");

                b.ToTable("floor_section_object");
            });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionObjectType", b => {
                // As with the object table, the max length has no effect on this int key.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(45);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.HasKey("Id");

                b.ToTable("floor_section_object_type");
            });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionTable", b => {
                // Table ids allow 36 characters, while SectionId allows 45.
                b.Property<string>("Id")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<string>("Color");

                b.Property<double>("Height");

                b.Property<bool>("IsLocked");

                b.Property<string>("Name")
                    .HasMaxLength(200);

                b.Property<int>("Rotation");

                // SeatTime is nullable, so a free table keeps it null.
                b.Property<DateTime?>("SeatTime");

                b.Property<int>("Seats");

                b.Property<string>("SectionId")
                    .IsRequired()
                    .HasMaxLength(45);

                // Every table must use a section object. Deleting that object deletes the table.
                b.Property<int>("SectionObjectId");

                b.Property<int>("TableStatus");

                // The table type is required, and deleting it deletes the table.
                b.Property<int>("TableTypeId");

                b.Property<double>("Width");

                b.Property<double>("X");

                b.Property<double>("Y");

                b.HasKey("Id");

                // Indexed for all three cascading links.
                b.HasIndex("SectionId");

                b.HasIndex("SectionObjectId");

                b.HasIndex("TableTypeId");

                b.ToTable("floor_section_table");
            });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionTableType", b => {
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

            modelBuilder.Entity("ValdeTia.Models.Image", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                // Every image must belong to a company. Type is a plain int.
                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("ImageName")
                    .HasMaxLength(45);

                b.Property<string>("ImageUrl")
                    .HasMaxLength(200);

                b.Property<string>("OriImageName")
                    .HasMaxLength(200);

                // Type is a plain int with no check on its range.
                b.Property<int>("Type");

                b.HasKey("ID");

                b.ToTable("image");
            });

            modelBuilder.Entity("ValdeTia.Models.InventoryItem", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                // Barcode and ItemCode are not unique.
                b.Property<string>("Barcode")
                    .HasMaxLength(100);

                b.Property<string>("BranchID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                // The group, menu item and vendor ids are nullable and unlinked, so they are not
                // checked.
                b.Property<int?>("InventoryGroupID");

                b.Property<bool>("IsDeleted");

                b.Property<string>("ItemCode")
                    .HasMaxLength(100);

                b.Property<int?>("MenuItemID");

                b.Property<int>("OrderIndex");

                // SaleToStockUnitRatio has no default other than 0. Code dividing by it must
                // handle 0.
                b.Property<double>("SaleToStockUnitRatio");

                b.Property<string>("SaleUnitType")
                    .HasMaxLength(45);

                b.Property<string>("StockUnitType")
                    .HasMaxLength(45);

                b.Property<int?>("VendorID");

                b.HasKey("ID");

                b.ToTable("inventory_item");
            });

            modelBuilder.Entity("ValdeTia.Models.Invoice", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                // Balance, change, paid and deposit amounts are stored separately. The schema does
                // not enforce any sum between them.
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

                // Every invoice must name an order, but no foreign key checks that OrderID exists.
                b.Property<string>("OrderID")
                    .IsRequired()
                    .HasMaxLength(36);

                // OrderSeqNum is a plain int with no uniqueness rule.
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

                // Terminal is required and limited to 45 characters.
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

                // EF adds an index for each foreign key column it links.
                b.HasIndex("BranchID");

                b.HasIndex("CreatedBy");

                b.HasIndex("OrderTypeID");

                b.ToTable("invoice");
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<string>("Comment");

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<decimal>("DesignFee");

                // A null InvoiceID leaves a line unattached to any invoice.
                b.Property<string>("InvoiceID")
                    .HasMaxLength(36);

                b.Property<bool>("IsUsingDesignFee");

                b.Property<decimal>("ItemCost");

                b.Property<int>("MenuCategoryId");

                b.Property<int?>("MenuGroupId");

                b.Property<int>("MenuItemID");

                // OrderDetailsId has no foreign key, so it is not checked against order_details.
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

                // Indexes back the invoice and menu item links.
                b.HasIndex("InvoiceID");

                b.HasIndex("MenuItemID");

                b.ToTable("invoice_details");
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                // DiscountBy is a required int with no foreign key.
                b.Property<int>("DiscountBy");

                b.Property<int?>("DiscountID");

                b.Property<string>("InvoiceDetailsID")
                    .HasMaxLength(36);

                b.Property<string>("Name");

                // Rate is a double, while Amt is a decimal.
                b.Property<double>("Rate");

                b.HasKey("ID");

                // Indexed for the line link.
                b.HasIndex("InvoiceDetailsID");

                b.ToTable("invoice_details_discount");
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                b.Property<string>("Description");

                b.Property<string>("InvoiceDetailsID")
                    .HasMaxLength(36);

                // Every invoice line promotion must name an existing promotion.
                b.Property<int>("PromotionID");

                b.HasKey("ID");

                // Indexed for the line and promotion links.
                b.HasIndex("InvoiceDetailsID");

                b.HasIndex("PromotionID");

                b.ToTable("invoice_details_promotion");
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b => {
                // This is part of a composite key, so it cannot be null even though it is declared
                // without IsRequired.
                b.Property<string>("InvoiceDetailsID")
                    .HasMaxLength(36);

                b.Property<int>("TaxID");

                b.Property<decimal>("Amt");

                b.Property<string>("Name");

                b.Property<double>("TaxRate");

                // A line can carry a given tax only once. Adding the same TaxID twice to one line
                // violates the key.
                b.HasKey("InvoiceDetailsID", "TaxID");

                b.ToTable("invoice_details_tax_item");
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b => {
                b.Property<string>("InvoiceDetailsID")
                    .HasMaxLength(36);

                b.Property<int>("VariantID");

                b.HasKey("InvoiceDetailsID", "VariantID");

                // The variant id is indexed because it is the second key column.
                b.HasIndex("VariantID");

                b.ToTable("invoice_details_variant");
            });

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

                // Indexed for the invoice link.
                b.HasIndex("InvoiceID");

                b.ToTable("invoice_discount");
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<string>("InvoiceDetailsID")
                    .HasMaxLength(36);

                // The modifier must exist, and it cannot be deleted while used here.
                b.Property<int>("ModifierItemID");

                b.Property<int>("Qty");

                b.Property<decimal>("TotalAmt");

                b.HasKey("ID");

                // Indexed for the line and modifier links.
                b.HasIndex("InvoiceDetailsID");

                b.HasIndex("ModifierItemID");

                b.ToTable("invoice_modifier_details");
            });

            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                // Invoice tax rows use their own string key, so one invoice can repeat a TaxID.
                b.Property<string>("InvoiceID")
                    .HasMaxLength(36);

                b.Property<string>("Name");

                b.Property<int>("TaxID");

                b.Property<double>("TaxRate");

                b.HasKey("ID");

                // Indexed for the cascading invoice link.
                b.HasIndex("InvoiceID");

                b.ToTable("invoice_tax_item");
            });

            modelBuilder.Entity("ValdeTia.Models.KitchenReceipt", b => {
                b.Property<string>("Id")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                // Kitchen receipt sizes are plain ints.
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

            modelBuilder.Entity("ValdeTia.Models.LabelFormat", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                // Label formats belong to a company but are not linked to it.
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

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b => {
                b.Property<string>("BranchId")
                    .HasMaxLength(36);

                b.Property<int>("ImageId");

                // The key is (BranchId, ImageId), so the same image can be attached to a branch
                // only once. ImageId is indexed separately for the image link.
                b.HasKey("BranchId", "ImageId");

                // The image id is indexed because it is not the leading key column.
                b.HasIndex("ImageId");

                b.ToTable("mapper__branch__ad_image");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b => {
                b.Property<int>("PosDisplaySettingId");

                b.Property<int>("OrderDetailDisplayFormatId");

                b.Property<int>("OrderTypeId");

                // The three-part key allows the same display format once per setting per order
                // type. OrderTypeId has no foreign key, so it is not checked against order_type.
                b.HasKey("PosDisplaySettingId", "OrderDetailDisplayFormatId", "OrderTypeId");

                // The display format id is indexed for its cascade.
                b.HasIndex("OrderDetailDisplayFormatId");

                b.ToTable("mapper__branch__order_detail_display_format");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b => {
                b.Property<string>("CompanyID")
                    .HasMaxLength(36);

                b.Property<int>("PaymentTypeID");

                b.Property<string>("CardInvoiceID")
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                // CompanyID is part of the key, so the same payment type can appear on a card
                // invoice once per company value. None of the three key columns may be null.
                b.HasKey("CompanyID", "PaymentTypeID", "CardInvoiceID");

                // The card invoice id is indexed because it is the last key column.
                b.HasIndex("CardInvoiceID");

                b.ToTable("mapper__card_invoice__payment_type");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b => {
                b.Property<string>("CompanyID")
                    .HasMaxLength(36);

                b.Property<int>("OrderTypeID");

                b.Property<bool>("IsEnabled");

                // The key is (CompanyID, OrderTypeID), so one row per company per order type.
                // IsEnabled toggles it.
                b.HasKey("CompanyID", "OrderTypeID");

                // The order type id is indexed for its link.
                b.HasIndex("OrderTypeID");

                b.ToTable("mapper__company__order_type");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_PaymentType", b => {
                b.Property<string>("CompanyID")
                    .HasMaxLength(36);

                b.Property<int>("PaymentTypeID");

                b.Property<bool>("IsEnabled");

                // The key is (CompanyID, PaymentTypeID), so one row per company per payment type.
                b.HasKey("CompanyID", "PaymentTypeID");

                // The payment type id is indexed for its link.
                b.HasIndex("PaymentTypeID");

                b.ToTable("mapper__company__payment_type");
            });

            // Printer mappings use their own int Id, which the printer links for categories and
            // items point to. PrinterId is a separate, unlinked column.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_Printer", b => {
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

            modelBuilder.Entity("ValdeTia.Models.MapperFloorTable_Order", b => {
                b.Property<string>("TableId")
                    .HasMaxLength(45);

                b.Property<decimal>("AmountDue");

                // This column has no max length, so it maps to an unbounded text type. It is
                // separate from TableId, which is the key.
                b.Property<string>("FloorSectionTableId");

                b.Property<bool>("IsLocked");

                b.Property<string>("OrderId");

                b.Property<int>("PartySize");

                b.Property<int>("SeqNum");

                b.Property<int>("StaffId");

                // The table id is the whole key. A second order on the same table cannot be
                // inserted; the existing row has to be updated or removed first.
                b.HasKey("TableId");

                // Indexed for the OrderList link.
                b.HasIndex("FloorSectionTableId");

                b.ToTable("mapper__floor_table__order");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                // CardNumber has no length limit.
                b.Property<string>("CardNumber");

                b.Property<int?>("CertificateID");

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                // CreditCardTypeId is nullable and not linked to credit_card_type.
                b.Property<int?>("CreditCardTypeId");

                b.Property<string>("InvoiceID")
                    .HasMaxLength(36);

                // Deposit and voided payments stay in the table and are marked by flags, not
                // removed.
                b.Property<bool>("IsDeposit");

                b.Property<bool>("IsVoided");

                b.Property<decimal>("OrderAmt");

                b.Property<decimal>("PaidAmt");

                b.Property<int>("PaymentTypeID");

                b.Property<decimal>("TipsAmt");

                // VoucherGroupID and CertificateID are not linked to any table.
                b.Property<int?>("VoucherGroupID");

                b.HasKey("ID");

                // Indexed for the invoice and payment type links.
                b.HasIndex("InvoiceID");

                b.HasIndex("PaymentTypeID");

                b.ToTable("mapper__invoice__payment_type");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b => {
                b.Property<string>("KitchenReceiptId")
                    .HasMaxLength(36);

                b.Property<int>("LanguageId");

                b.Property<int>("OrderIndex");

                // One row per language per kitchen receipt. OrderIndex sets the language order.
                b.HasKey("KitchenReceiptId", "LanguageId");

                b.ToTable("mapper__kitchen_receipt__language");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperLabelItem_Language", b => {
                b.Property<int>("LabelFormatId");

                b.Property<int>("LanguageId");

                b.Property<int>("OrderIndex");

                // One row per language per label format.
                b.HasKey("LabelFormatId", "LanguageId");

                b.ToTable("mapper__label_item__language");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperLabelModifier_Language", b => {
                b.Property<int>("LabelFormatId");

                b.Property<int>("LanguageId");

                b.Property<int>("OrderIndex");

                // Modifier languages use the same key rule as item languages.
                b.HasKey("LabelFormatId", "LanguageId");

                b.ToTable("mapper__label_modifier__language");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_ModifierGroup", b => {
                b.Property<int>("MenuCategoryID");

                b.Property<int>("ModifierGroupID");

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentModifierGroupId");

                // One row per category per modifier group. The Parent columns have no foreign
                // keys.
                b.HasKey("MenuCategoryID", "ModifierGroupID");

                // The modifier group id is indexed because it is the second key column.
                b.HasIndex("ModifierGroupID");

                // The table name is kept exactly as spelled. Changing the spelling makes the next
                // migration rename the table.
                b.ToTable("mapper__menu_category__modifyier_group");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Printer", b => {
                b.Property<int>("MenuCategoryID");

                b.Property<int>("PrinterID");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentPrinterId");

                // One row per category per printer.
                b.HasKey("MenuCategoryID", "PrinterID");

                // The printer id is indexed because it is the second key column.
                b.HasIndex("PrinterID");

                // As with the other mapper tables, this spelling is the real table name in the
                // database.
                b.ToTable("mapper__menu_catetory__printer");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Tax", b => {
                b.Property<int>("MenuCategoryId");

                b.Property<int>("TaxId");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentTaxId");

                // One row per category per tax.
                b.HasKey("MenuCategoryId", "TaxId");

                // The tax id is indexed because it is the second key column.
                b.HasIndex("TaxId");

                b.ToTable("mapper__menu_category__tax");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_VariantGroup", b => {
                b.Property<int>("MenuCategoryID");

                b.Property<int>("VariantGroupID");

                b.Property<int?>("OrderIndex");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentVariantGroupId");

                // One row per category per variant group. OrderIndex is nullable here, unlike in
                // the modifier group mappings.
                b.HasKey("MenuCategoryID", "VariantGroupID");

                // The variant group id is indexed because it is the second key column.
                b.HasIndex("VariantGroupID");

                b.ToTable("mapper__menu_category__variant_group");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_ModifierGroup", b => {
                b.Property<int>("MenuItemID");

                b.Property<int>("ModifierGroupID");

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentModifierGroupId");

                // One row per item per modifier group.
                b.HasKey("MenuItemID", "ModifierGroupID");

                // The modifier group id is indexed because it is the second key column.
                b.HasIndex("ModifierGroupID");

                // The table name is kept as spelled, to match the existing table.
                b.ToTable("mapper__menu_item__modifyier_group");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Printer", b => {
                b.Property<int>("MenuItemID");

                b.Property<int>("PrinterID");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentPrinterId");

                // One row per item per printer.
                b.HasKey("MenuItemID", "PrinterID");

                // The printer id is indexed because it is the second key column.
                b.HasIndex("PrinterID");

                b.ToTable("mapper__menu_item__printer");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Tax", b => {
                b.Property<int>("MenuItemId");

                b.Property<int>("TaxId");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentTaxId");

                // One row per item per tax.
                b.HasKey("MenuItemId", "TaxId");

                // The tax id is indexed because it is the second key column.
                b.HasIndex("TaxId");

                b.ToTable("mapper__menu_item__tax");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_VariantGroup", b => {
                b.Property<int>("MenuItemID");

                b.Property<int>("VariantGroupID");

                b.Property<int?>("OrderIndex");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentVariantGroupId");

                // One row per item per variant group.
                b.HasKey("MenuItemID", "VariantGroupID");

                // The variant group id is indexed because it is the second key column.
                b.HasIndex("VariantGroupID");

                b.ToTable("mapper__menu_item__variant_group");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuCategory", b => {
                b.Property<int>("MenuID");

                b.Property<int>("MenuCategoryID");

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentMenuId");

                // One row per menu per category.
                b.HasKey("MenuID", "MenuCategoryID");

                // The category id is indexed because it is the second key column.
                b.HasIndex("MenuCategoryID");

                b.ToTable("mapper__menu__menu_category");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuItem", b => {
                b.Property<int>("MenuID");

                b.Property<int>("MenuItemID");

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentMenuId");

                b.Property<int?>("ParentMenuItemId");

                // One row per menu per item.
                b.HasKey("MenuID", "MenuItemID");

                // The item id is indexed because it is the second key column.
                b.HasIndex("MenuItemID");

                b.ToTable("mapper__menu__menu_item");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b => {
                b.Property<int>("PosOtherSettingId");

                b.Property<int>("LanguageId");

                // One row per language per POS setting. LanguageId is not linked.
                b.HasKey("PosOtherSettingId", "LanguageId");

                b.ToTable("mapper__pos__language");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuCategory", b => {
                b.Property<int>("MenuCategoryID");

                b.Property<int>("PromotionID");

                b.Property<int?>("ParentMenuCategoryId");

                b.Property<int?>("ParentPromotionId");

                // One row per category per promotion.
                b.HasKey("MenuCategoryID", "PromotionID");

                // The promotion id is indexed because it is the second key column.
                b.HasIndex("PromotionID");

                b.ToTable("mapper__promotion__menu_category");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuItem", b => {
                b.Property<int>("PromotionID");

                b.Property<int>("MenuItemID");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentPromotionId");

                // One row per promotion per item.
                b.HasKey("PromotionID", "MenuItemID");

                // The item id is indexed because it is the second key column.
                b.HasIndex("MenuItemID");

                b.ToTable("mapper__promotion__menu_item");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b => {
                b.Property<int>("SalesReceiptID");

                b.Property<int>("LanguageID");

                b.Property<int>("OrderIndex");

                // One row per language per sales receipt.
                b.HasKey("SalesReceiptID", "LanguageID");

                b.ToTable("mapper__sales_receipt__language");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b => {
                b.Property<int>("StaffId");

                b.Property<int>("StaffTypeId");

                // The key is (StaffId, StaffTypeId), so a staff member holds each staff type once.
                b.HasKey("StaffId", "StaffTypeId");

                // The staff type id is indexed because it is the second key column.
                b.HasIndex("StaffTypeId");

                b.ToTable("mapper__staff__staff_type");
            });

            modelBuilder.Entity("ValdeTia.Models.MapperTax_OrderType", b => {
                b.Property<int>("TaxId");

                b.Property<int>("OrderTypeId");

                b.Property<int?>("ParentOrderTypeId");

                b.Property<int?>("ParentTaxId");

                // One row per tax per order type.
                b.HasKey("TaxId", "OrderTypeId");

                // The order type id is indexed because it is the second key column.
                b.HasIndex("OrderTypeId");

                b.ToTable("mapper__tax__order_type");
            });

            modelBuilder.Entity("ValdeTia.Models.Membership", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                // Names are required but not unique per company.
                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.HasKey("ID");

                b.ToTable("membership");
            });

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

                // Icon and Unicode are both required and limited to 32 characters.
                b.Property<string>("Icon")
                    .IsRequired()
                    .HasMaxLength(32);

                // Is3LevelMenu is a plain flag. The schema does not enforce any depth.
                b.Property<bool>("Is3LevelMenu");

                b.Property<bool>("IsDeleted");

                b.Property<bool>("IsForSelfOrder");

                b.Property<bool>("IsParent");

                b.Property<bool>("IsUsingSchedule");

                b.Property<bool>("LocalVisible");

                b.Property<bool>("OnlineVisible");

                b.Property<int>("OrderIndex");

                // ParentId is nullable and has no foreign key, so parent links between menus are
                // not checked.
                b.Property<int?>("ParentId");

                b.Property<string>("Unicode")
                    .IsRequired()
                    .HasMaxLength(32);

                b.HasKey("ID");

                // The Menu entity is stored in the menu_group table. Queries and raw SQL must use
                // this table name, not the entity name.
                b.ToTable("menu_group");
            });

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

                // MenuItemSorting is a plain int.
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

            modelBuilder.Entity("ValdeTia.Models.MenuCategoryName", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<int>("LanguageID");

                // LocalName is required. OnlineName and ShortName may be null.
                b.Property<string>("LocalName")
                    .IsRequired()
                    .HasMaxLength(45);

                b.Property<int>("MenuCategoryID");

                b.Property<string>("OnlineName")
                    .HasMaxLength(45);

                b.Property<int>("OrderIndex");

                // ParentId is nullable and not linked.
                b.Property<int?>("ParentId");

                b.Property<string>("ShortName")
                    .HasMaxLength(45);

                b.HasKey("ID");

                // Indexed for the category link.
                b.HasIndex("MenuCategoryID");

                b.ToTable("menu_category_name");
            });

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

                // DefaultPrice is nullable, and per-order-type prices live in menu_item_price.
                b.Property<decimal?>("DefaultPrice");

                b.Property<string>("Description");

                b.Property<int?>("ImageID");

                // InventoryType is required and limited to 10 characters.
                b.Property<string>("InventoryType")
                    .IsRequired()
                    .HasMaxLength(10);

                b.Property<bool>("IsDeleted");

                b.Property<bool>("IsForSelfOrder");

                // The column name is spelled IsLinkedToCompostion, and queries must use that
                // spelling.
                b.Property<bool>("IsLinkedToCompostion");

                b.Property<bool>("IsMultiPrice");

                b.Property<bool>("IsOpenItem");

                b.Property<bool>("IsParent");

                b.Property<bool>("IsUsingDesignFee");

                b.Property<bool>("IsUsingNote");

                b.Property<bool>("IsUsingPickUpDate");

                b.Property<bool>("LocalVisible");

                // A null MenuCategoryID leaves the item outside any category. When it is set,
                // deleting the category deletes the item.
                b.Property<int?>("MenuCategoryID");

                b.Property<string>("Notes");

                b.Property<bool>("OnlineVisible");

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentId");

                b.Property<string>("SKU")
                    .HasMaxLength(100);

                b.Property<int?>("SalesCategoryID");

                b.HasKey("ID");

                // Indexed for the image and category links.
                b.HasIndex("ImageID");

                b.HasIndex("MenuCategoryID");

                b.ToTable("menu_item");
            });

            modelBuilder.Entity("ValdeTia.Models.MenuItemName", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<int>("LanguageID");

                b.Property<string>("LocalName")
                    .IsRequired()
                    .HasMaxLength(45);

                // Item names are not unique per language, so duplicate languages for one item are
                // allowed.
                b.Property<int>("MenuItemID");

                b.Property<string>("OnlineName")
                    .HasMaxLength(45);

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentId");

                b.Property<string>("ShortName")
                    .HasMaxLength(45);

                b.HasKey("ID");

                // Indexed for the menu item link.
                b.HasIndex("MenuItemID");

                b.ToTable("menu_item_name");
            });

            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b => {
                b.Property<int>("MenuItemID");

                b.Property<int>("OrderTypeID");

                // This is a key column limited to 45 characters, so the stored variant combination
                // must fit in that. No foreign key checks the ids it holds.
                b.Property<string>("VariantIds")
                    .HasMaxLength(45);

                b.Property<decimal>("DesignFee");

                b.Property<bool>("IsDefault");

                b.Property<int?>("ParentMenuItemId");

                b.Property<int?>("ParentOrderTypeId");

                b.Property<string>("ParentVariantIds");

                b.Property<decimal>("Price");

                // The key is menu item plus order type plus VariantIds. This gives one price per
                // item, order type and variant combination. VariantIds is part of the key, so it
                // can never be null. Items without variants must use one agreed value, and the
                // same combination must always be written in the same form, or duplicates slip
                // through.
                b.HasKey("MenuItemID", "OrderTypeID", "VariantIds");

                b.ToTable("menu_item_price");
            });

            modelBuilder.Entity("ValdeTia.Models.MenuName", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<int>("LanguageID");

                b.Property<string>("LocalName")
                    .IsRequired()
                    .HasMaxLength(45);

                // Menu names are linked by MenuID and cascade with the menu.
                b.Property<int>("MenuID");

                b.Property<string>("OnlineName")
                    .HasMaxLength(45);

                b.Property<int>("OrderIndex");

                b.Property<string>("ShortName")
                    .HasMaxLength(45);

                b.HasKey("ID");

                // Indexed for the menu link.
                b.HasIndex("MenuID");

                b.ToTable("menu_name");
            });

            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                // The modifier item must exist and is restricted from deletion while used.
                b.Property<int>("ModifierItemID");

                b.Property<string>("OrderDetailsID")
                    .HasMaxLength(36);

                b.Property<int>("Qty");

                b.Property<decimal>("TotalAmt");

                b.HasKey("ID");

                b.HasIndex("ModifierItemID");

                // OrderDetailsID is nullable, so a modifier row can exist without a line.
                b.HasIndex("OrderDetailsID");

                b.ToTable("modifier_details");
            });

            modelBuilder.Entity("ValdeTia.Models.ModifierGroup", b => {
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

                // MinSelections and MaxSelections are plain ints. Nothing in the schema keeps Min
                // at or below Max.
                b.Property<int>("MaxSelections");

                b.Property<int>("MinSelections");

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentId");

                // Type is required and limited to 10 characters.
                b.Property<string>("Type")
                    .IsRequired()
                    .HasMaxLength(10);

                b.Property<string>("Unicode")
                    .IsRequired()
                    .HasMaxLength(32);

                b.HasKey("ID");

                b.ToTable("modifier_group");
            });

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

                // Indexed for the group link.
                b.HasIndex("ModifierGroupID");

                b.ToTable("modifier_group_name");
            });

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

                // Indexed for the group link.
                b.HasIndex("ModifierGroupID");

                b.ToTable("modifier_item");
            });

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

                // Indexed for the item link.
                b.HasIndex("ModifierItemID");

                b.ToTable("modifier_item_name");
            });

            modelBuilder.Entity("ValdeTia.Models.Order", b => {
                // The order id allows 36 characters, but BranchID and CompanyID in this table
                // allow only 32.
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

                // SeqNum is a plain int with no unique index, so duplicate numbers are not
                // rejected by the database.
                b.Property<int>("SeqNum");

                b.Property<decimal>("ServiceChargeAmt");

                // The percentages are nullable doubles, while the matching amounts are non-null
                // decimals that default to 0.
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

                // Indexes back each foreign key on the order.
                b.HasIndex("BranchID");

                b.HasIndex("CreatedBy");

                b.HasIndex("CustomerID");

                b.HasIndex("OrderTypeID");

                b.HasIndex("VoidReasonId");

                // "order" is a reserved word in MySQL. The provider quotes table names in the SQL
                // it generates, but handwritten SQL must quote it too.
                b.ToTable("order");
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailDisplayFormat", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                // Format names are limited to 45 characters.
                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.HasKey("Id");

                b.ToTable("order_detail_display_format");

                // Seed rows are inserted by the migration that introduced them and compared on
                // every later migration. Changing a seeded Name emits an UPDATE, and removing an
                // entry emits a DELETE, which cascades into the display format mappings.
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
                    }
                );
            });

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

                b.Property<bool>("IsDeleted");

                b.Property<bool>("IsOpenItem");

                b.Property<bool>("IsPrinted");

                b.Property<bool>("IsUsingDesignFee");

                b.Property<decimal>("ItemCost");

                b.Property<int?>("MenuCategoryId");

                b.Property<int?>("MenuGroupId");

                b.Property<int>("MenuItemID");

                b.Property<int?>("ModifiedBy");

                // OrderID is nullable, so a line can exist without an order. If it is set, it must
                // match an order.
                b.Property<string>("OrderID")
                    .HasMaxLength(36);

                b.Property<decimal>("Price");

                // A null PriceOverride is distinct from an override of 0.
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

                // Indexes back the menu item and order links.
                b.HasIndex("MenuItemID");

                b.HasIndex("OrderID");

                b.ToTable("order_details");
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                b.Property<int>("DiscountBy");

                b.Property<int?>("DiscountID");

                // IsAmtDiscount separates fixed-amount discounts from rate discounts.
                b.Property<bool>("IsAmtDiscount");

                b.Property<string>("Name")
                    .HasMaxLength(45);

                b.Property<string>("OrderDetailsID")
                    .HasMaxLength(36);

                b.Property<double>("Rate");

                b.HasKey("ID");

                // Indexed for the line link.
                b.HasIndex("OrderDetailsID");

                b.ToTable("order_details_discount");
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                b.Property<string>("Description");

                // Unlike the other line-level tables, a promotion row must name its order line.
                b.Property<string>("OrderDetailsID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<int>("PromotionID");

                b.HasKey("ID");

                // Indexed for the line and promotion links.
                b.HasIndex("OrderDetailsID");

                b.HasIndex("PromotionID");

                b.ToTable("order_details_promotion");
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b => {
                b.Property<string>("OrderDetailsID")
                    .HasMaxLength(36);

                b.Property<int>("TaxID");

                b.Property<decimal>("Amt");

                b.Property<string>("Name")
                    .HasMaxLength(45);

                b.Property<double>("TaxRate");

                // One row per tax per order line, so a repeated TaxID on the same line is
                // rejected.
                b.HasKey("OrderDetailsID", "TaxID");

                b.ToTable("order_details_tax_item");
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b => {
                b.Property<string>("OrderDetailsID")
                    .HasMaxLength(36);

                b.Property<int>("VariantID");

                b.HasKey("OrderDetailsID", "VariantID");

                // Indexed for the variant link.
                b.HasIndex("VariantID");

                b.ToTable("order_details_variant");
            });

            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b => {
                b.Property<string>("ID")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(36);

                b.Property<decimal>("Amt");

                b.Property<int>("DiscountBy");

                b.Property<int?>("DiscountID");

                // IsAmtDiscount chooses between Amt and Rate for the order discount.
                b.Property<bool>("IsAmtDiscount");

                b.Property<string>("Name")
                    .HasMaxLength(45);

                b.Property<string>("OrderID")
                    .HasMaxLength(36);

                b.Property<double>("Rate");

                b.HasKey("ID");

                // Indexed for the order link.
                b.HasIndex("OrderID");

                b.ToTable("order_discount");
            });

            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b => {
                b.Property<string>("OrderID")
                    .HasMaxLength(36);

                b.Property<int>("TaxID");

                b.Property<decimal>("Amt");

                b.Property<string>("Name")
                    .HasMaxLength(45);

                b.Property<double>("TaxRate");

                // One row per tax per order. Taxes here are not linked to the tax table, so TaxID
                // is not checked.
                b.HasKey("OrderID", "TaxID");

                b.ToTable("order_tax_item");
            });

            modelBuilder.Entity("ValdeTia.Models.OrderType", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Color")
                    .HasMaxLength(32);

                // Order type names are limited to 45 characters and required.
                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.HasKey("ID");

                b.ToTable("order_type");

                // The order types are seeded with fixed IDs 1 to 5. Orders and invoices restrict
                // deletion of these rows, and other code can rely on the fixed ids, so ids must
                // not be renumbered.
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

            modelBuilder.Entity("ValdeTia.Models.PaymentType", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Color")
                    .HasMaxLength(45);

                // Payment type names are limited to 45 characters and required.
                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.HasKey("ID");

                b.ToTable("payment_type");

                // Payment types are seeded with fixed IDs 1 to 5. Deleting one cascades into
                // invoice payments, company mappings and payouts, so removing a seed entry from
                // here removes those rows too.
                b.HasData(
                    new {
                        ID = 1,
                        Color = "#9CD28C",
                        Name = "Cash"
                    },
                    new {
                        ID = 2,
                        Color = "#57A3B7",
                        Name = "Voucher"
                    },
                    new {
                        ID = 3,
                        Color = "#8EC894",
                        Name = "Credit Card"
                    },
                    new {
                        ID = 4,
                        Color = "#72B5A5",
                        Name = "Certificate"
                    },
                    new {
                        ID = 5,
                        Color = "#8DC5A7",
                        Name = "Gift Card"
                    }
                );
            });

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

                // PayoutCategoryID is not linked to payout_category.
                b.Property<int>("PayoutCategoryID");

                b.Property<DateTime>("PayoutTime");

                b.Property<string>("PayoutTo");

                b.Property<string>("Terminal")
                    .IsRequired()
                    .HasMaxLength(45);

                b.HasKey("ID");

                // Indexed for the payment type and staff links.
                b.HasIndex("PaymentTypeID");

                b.HasIndex("PayoutBy");

                b.ToTable("payout");
            });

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

                // IsSystemRequired and IsTips mark special categories. The schema does not stop
                // them from being deleted.
                b.Property<bool>("IsSystemRequired");

                b.Property<bool>("IsTips");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                // ParentId is nullable and unlinked.
                b.Property<int?>("ParentId");

                b.HasKey("Id");

                b.ToTable("payout_category");
            });

            modelBuilder.Entity("ValdeTia.Models.PosDisplaySetting", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<bool>("Alipay");

                b.Property<bool>("Amex");

                b.Property<bool>("ApplePay");

                b.Property<bool>("Bar");

                // Display settings are per branch and company, with no unique index, so duplicates
                // are possible.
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

                // OrderNumbers and SlideshowSpeed are plain ints with no range.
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

            modelBuilder.Entity("ValdeTia.Models.PosOtherSetting", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<bool>("AllowPayout");

                // AutoLogout is nullable, so it can be left unset.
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

                // TimeClock is a plain int.
                b.Property<int>("TimeClock");

                b.HasKey("Id");

                b.ToTable("pos_other_setting");
            });

            modelBuilder.Entity("ValdeTia.Models.Promotion", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                b.Property<string>("CompanyID")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("Description");

                b.Property<bool>("Enabled");

                // Start and end dates are nullable for promotions that have no period. IsPeriod
                // marks the ones that do have one.
                b.Property<DateTime?>("EndDate");

                b.Property<bool>("IsDeleted");

                b.Property<bool>("IsPeriod");

                // PValue is nullable, and its meaning depends on Type.
                b.Property<decimal?>("PValue");

                b.Property<DateTime?>("StartDate");

                b.Property<int>("Type");

                b.HasKey("ID");

                b.ToTable("promotion");
            });

            modelBuilder.Entity("ValdeTia.Models.PromotionDay", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                // Day is a plain int. The schema does not limit its range.
                b.Property<int>("Day");

                b.Property<bool>("Enabled");

                b.Property<DateTime?>("EndTime");

                b.Property<int>("PromotionID");

                b.Property<DateTime?>("StartTime");

                b.HasKey("ID");

                // Indexed for the promotion link.
                b.HasIndex("PromotionID");

                b.ToTable("promotion_day");
            });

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

                // Indexed for the promotion link.
                b.HasIndex("PromotionID");

                b.ToTable("promotion_name");
            });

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

                // Sales category names are required, and there is no unique index.
                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.Property<int?>("ParentId");

                b.HasKey("ID");

                b.ToTable("sales_category");
            });

            modelBuilder.Entity("ValdeTia.Models.SalesReceipt", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                // Receipt sizes are plain ints. The schema does not limit them.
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

                // A shift must have Start and End. AllDay and CustomValue are plain flags.
                b.Property<DateTime>("End");

                // ShiftTypeID is a required int with no foreign key.
                b.Property<int>("ShiftTypeID");

                b.Property<int>("StaffID");

                // StaffTypeID is nullable, so deleting a staff type can clear it.
                b.Property<int?>("StaffTypeID");

                b.Property<DateTime>("Start");

                b.Property<string>("Title")
                    .HasMaxLength(45);

                b.HasKey("ID");

                // Indexed for the staff type link.
                b.HasIndex("StaffTypeID");

                // The Shift entity is stored in employee_calendar_event. Renaming the table here
                // makes the next migration rename it in the database.
                b.ToTable("employee_calendar_event");
            });

            modelBuilder.Entity("ValdeTia.Models.ShiftSlot", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("BranchId")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("CompanyId")
                    .IsRequired()
                    .HasMaxLength(36);

                // Start and End are required. The schema does not check that Start comes before
                // End.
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

                // OtRate is a double with a default of 0.
                b.Property<double>("OtRate");

                b.Property<string>("Phone")
                    .HasMaxLength(45);

                // PosPin is required and limited to 32 characters. It has no unique index, so two
                // staff members can share a pin.
                b.Property<string>("PosPin")
                    .IsRequired()
                    .HasMaxLength(32);

                b.Property<string>("PostalCode")
                    .HasMaxLength(45);

                b.Property<string>("ReferBy")
                    .HasMaxLength(100);

                // SSN is stored as plain text of up to 32 characters.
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

            modelBuilder.Entity("ValdeTia.Models.StaffPermissions", b => {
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

                // StaffPermissions stores its own copy of each permission flag, separate from
                // StaffType.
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

                // Indexed for the staff type link.
                b.HasIndex("StaffTypeID");

                b.ToTable("staff_permissions");
            });

            modelBuilder.Entity("ValdeTia.Models.StaffType", b => {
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

                // TimeInterval exists on StaffType only, not on StaffPermissions.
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

            // Rows here form an upload queue flagged by IsUploaded. Nothing else in the model
            // points at this table, so it can be deleted from without cascading.
            modelBuilder.Entity("ValdeTia.Models.SyncData", b => {
                // The string key has no length and no default. With ValueGeneratedOnAdd on a
                // string key, EF fills in a GUID string on the client when a new row is added
                // without an Id. Rows inserted by plain SQL must supply their own Id.
                b.Property<string>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Action")
                    .IsRequired()
                    .HasMaxLength(100);

                // MEDIUMBLOB is chosen explicitly because the provider's default byte-array column
                // type is smaller. MEDIUMBLOB holds up to 16 MB per row, and a larger payload is
                // rejected by MySQL, not truncated.
                b.Property<byte[]>("Data")
                    .IsRequired()
                    .HasColumnType("MEDIUMBLOB");

                b.Property<bool>("IsUploaded");

                // This column is both a concurrency token and generated on add and on update. When
                // EF updates a row, it puts the LastUpdate value it originally read into the WHERE
                // clause. If another writer has changed the row since it was read, no row matches,
                // and SaveChanges throws DbUpdateConcurrencyException instead of overwriting the
                // other write. After each save, EF reads the value back from the database and
                // never sends one of its own, so the database must keep producing it.
                b.Property<DateTime?>("LastUpdate")
                    .IsConcurrencyToken()
                    .ValueGeneratedOnAddOrUpdate();

                b.HasKey("Id");

                b.ToTable("sync_data");
            });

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

                // InclusiveTax marks a rate already contained in the price.
                b.Property<bool>("InclusiveTax");

                b.Property<bool>("IsEnabled");

                b.Property<bool>("IsParent");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.Property<int>("OrderIndex");

                b.Property<int?>("ParentId");

                // Rate is a double. Whether it is a fraction or a percent is not fixed by the
                // schema.
                b.Property<double>("Rate");

                b.Property<string>("TaxNumber")
                    .HasMaxLength(45);

                // TaxSectionId is a required int with no foreign key.
                b.Property<int>("TaxSectionId");

                b.HasKey("Id");

                b.ToTable("tax");
            });

            modelBuilder.Entity("ValdeTia.Models.TipsSetting", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("BranchId")
                    .IsRequired()
                    .HasMaxLength(36);

                b.Property<string>("CompanyId")
                    .IsRequired()
                    .HasMaxLength(36);

                // Gratuity settings and Tip1 to Tip4 are nullable. A null value means the option
                // is not set.
                b.Property<int?>("GratutityCondition");

                b.Property<double?>("GratutityPercentage");

                // IsTipBeforeTax chooses whether tips are taken on the pre-tax amount.
                b.Property<bool>("IsTipBeforeTax");

                b.Property<double?>("Tip1");

                b.Property<double?>("Tip2");

                b.Property<double?>("Tip3");

                b.Property<double?>("Tip4");

                b.HasKey("Id");

                b.ToTable("tips_setting");
            });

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

                b.Property<int?>("ParentId");

                // Every variant needs a group, and it cascades with that group.
                b.Property<int>("VariantGroupID");

                b.HasKey("ID");

                // Indexed for the group link.
                b.HasIndex("VariantGroupID");

                b.ToTable("variant");
            });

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

            modelBuilder.Entity("ValdeTia.Models.VariantGroupName", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                // FullName is required, and ShortName is optional.
                b.Property<string>("FullName")
                    .IsRequired()
                    .HasMaxLength(45);

                b.Property<int>("LanguageID");

                b.Property<int>("OrderIndex");

                b.Property<string>("ShortName")
                    .HasMaxLength(45);

                b.Property<int>("VariantGroupID");

                b.HasKey("ID");

                // Indexed for the group link.
                b.HasIndex("VariantGroupID");

                b.ToTable("variant_group_name");
            });

            modelBuilder.Entity("ValdeTia.Models.VariantName", b => {
                b.Property<int>("ID")
                    .ValueGeneratedOnAdd();

                // FullName is required, and ShortName is optional.
                b.Property<string>("FullName")
                    .IsRequired()
                    .HasMaxLength(45);

                b.Property<int>("LanguageID");

                b.Property<int>("OrderIndex");

                b.Property<string>("ShortName")
                    .HasMaxLength(45);

                b.Property<int>("VariantID");

                b.HasKey("ID");

                // Indexed for the variant link.
                b.HasIndex("VariantID");

                b.ToTable("variant_name");
            });

            modelBuilder.Entity("ValdeTia.Models.Version", b => {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Number")
                    .IsRequired()
                    .HasMaxLength(10);

                b.HasKey("Id");

                b.ToTable("version");

                // One row with Id 1 is seeded. Changing Number here makes the next migration emit
                // an UPDATE of that row.
                b.HasData(
                    new {
                        Id = 1,
                        Number = "0.9.6"
                    }
                );
            });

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

                // Void reason names are required. Orders restrict deleting a reason they use.
                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(45);

                b.Property<int?>("ParentId");

                b.HasKey("ID");

                b.ToTable("void_reason");
            });

            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b => {
                // Open-day rows cascade with their branch. BranchId is indexed at 164 for this
                // link.
                b.HasOne("ValdeTia.Models.Branch")
                    .WithMany("OpenDays")
                    .HasForeignKey("BranchId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Card invoice details cascade with their card invoice.
            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b => {
                b.HasOne("ValdeTia.Models.CardInvoice")
                    .WithMany("DetailsList")
                    .HasForeignKey("CardInvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Card order details cascade with their card order. No link connects card invoices to
            // card orders, so CardOrderID at 182 is not checked.
            modelBuilder.Entity("ValdeTia.Models.CardOrderDetails", b => {
                b.HasOne("ValdeTia.Models.CardOrder")
                    .WithMany("DetailsList")
                    .HasForeignKey("CardOrderID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // A component cascades with its composition and with its inventory item. Deleting an
            // inventory item removes every component that uses it, along with their cost units.
            modelBuilder.Entity("ValdeTia.Models.Component", b => {
                b.HasOne("ValdeTia.Models.Composition")
                    .WithMany("ComponentList")
                    .HasForeignKey("CompositionID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.InventoryItem", "InventoryItem")
                    .WithMany()
                    .HasForeignKey("InventoryItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Cost units cascade with their component. VariantId has no foreign key, so it is not
            // checked against the variant table.
            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b => {
                b.HasOne("ValdeTia.Models.Component")
                    .WithMany("CostUnits")
                    .HasForeignKey("ComponentId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Names cascade with their composition.
            modelBuilder.Entity("ValdeTia.Models.CompositionName", b => {
                b.HasOne("ValdeTia.Models.Composition")
                    .WithMany("NameList")
                    .HasForeignKey("CompositionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Cost rows cascade with their inventory item. BranchID is not linked, so it is not
            // checked.
            modelBuilder.Entity("ValdeTia.Models.CostPrice", b => {
                b.HasOne("ValdeTia.Models.InventoryItem")
                    .WithMany("CostPriceList")
                    .HasForeignKey("InventoryItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // A card transaction belongs to one MapperInvoice_PaymentType row, and deletion
            // cascades. Because that row cascades from Invoice, deleting an invoice removes its
            // payment rows and then their card transactions in one chain.
            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b => {
                b.HasOne("ValdeTia.Models.MapperInvoice_PaymentType")
                    .WithMany("CreditCardTransactions")
                    .HasForeignKey("PaymentId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("ValdeTia.Models.Customer", b => {
                // Customers cascade away with their Branch. Orders, however, restrict deletion of
                // their Customer, so a branch whose customers have orders cannot be deleted until
                // those orders are gone. Orders also restrict on Branch directly.
                b.HasOne("ValdeTia.Models.Branch", "Branch")
                    .WithMany()
                    .HasForeignKey("BranchID")
                    .OnDelete(DeleteBehavior.Cascade);

                // No delete rule is set on this nullable link. EF defaults to ClientSetNull, so
                // deleting a Membership that still has customers fails at the database unless EF
                // is tracking those customers and clears their MembershipID first.
                b.HasOne("ValdeTia.Models.Membership", "Membership")
                    .WithMany("Customers")
                    .HasForeignKey("MembershipID");
            });

            // Addresses cascade with their customer. CustomerID is nullable, so an address can
            // exist with no customer.
            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b => {
                b.HasOne("ValdeTia.Models.Customer")
                    .WithMany("Addresses")
                    .HasForeignKey("CustomerID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Phone rows cascade with their customer. A null CustomerID is allowed.
            modelBuilder.Entity("ValdeTia.Models.CustomerPhone", b => {
                b.HasOne("ValdeTia.Models.Customer")
                    .WithMany("PhoneNumbers")
                    .HasForeignKey("CustomerID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Decorations cascade both with their section and with the section object they use.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionDecoration", b => {
                b.HasOne("ValdeTia.Models.FloorSection")
                    .WithMany("DecorationList")
                    .HasForeignKey("SectionId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.FloorSectionObject", "SectionObject")
                    .WithMany()
                    .HasForeignKey("SectionObjectId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting an object type deletes its objects. Those deletions then cascade into every
            // table and decoration that uses them.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionObject", b => {
                b.HasOne("ValdeTia.Models.FloorSectionObjectType", "SectionObjectType")
                    .WithMany()
                    .HasForeignKey("TypeId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // A floor table cascades from its section, its object and its table type. Deleting any
            // one of these removes the table and its order mapping row.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionTable", b => {
                b.HasOne("ValdeTia.Models.FloorSection")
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

            // Invoices restrict deletion of their Branch, their creating Staff and their
            // OrderType, the same as orders. The seeded order types cannot be removed once
            // invoices use them.
            modelBuilder.Entity("ValdeTia.Models.Invoice", b => {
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

            // Invoice lines cascade with the invoice, and their discounts, promotions, taxes,
            // variants and modifiers cascade with the line.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b => {
                b.HasOne("ValdeTia.Models.Invoice")
                    .WithMany("DetailsList")
                    .HasForeignKey("InvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                    .WithMany()
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            // Line discounts cascade with the invoice line.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b => {
                b.HasOne("ValdeTia.Models.InvoiceDetails")
                    .WithMany("DiscountList")
                    .HasForeignKey("InvoiceDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Unlike the order side, removing a Promotion here would delete the invoice line
            // promotion rows that reference it.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b => {
                b.HasOne("ValdeTia.Models.InvoiceDetails")
                    .WithMany("PromotionList")
                    .HasForeignKey("InvoiceDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                    .WithMany()
                    .HasForeignKey("PromotionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Line tax rows cascade with the invoice line.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b => {
                b.HasOne("ValdeTia.Models.InvoiceDetails")
                    .WithMany("TaxList")
                    .HasForeignKey("InvoiceDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Variants used on invoice lines cannot be deleted. The line's own variant rows go
            // with the line.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b => {
                b.HasOne("ValdeTia.Models.InvoiceDetails")
                    .WithMany("VariantList")
                    .HasForeignKey("InvoiceDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Variant", "Variant")
                    .WithMany()
                    .HasForeignKey("VariantID")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            // Invoice-level discounts cascade with the invoice.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDiscount", b => {
                b.HasOne("ValdeTia.Models.Invoice")
                    .WithMany("DiscountList")
                    .HasForeignKey("InvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Modifier rows follow their invoice line, but they keep the ModifierItem from being
            // deleted.
            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b => {
                b.HasOne("ValdeTia.Models.InvoiceDetails")
                    .WithMany("ModifierList")
                    .HasForeignKey("InvoiceDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                    .WithMany()
                    .HasForeignKey("ModifierItemID")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            // Invoice-level taxes cascade with the invoice.
            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b => {
                b.HasOne("ValdeTia.Models.Invoice")
                    .WithMany("TaxList")
                    .HasForeignKey("InvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // The mapping rows go when either the branch or the image is deleted.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b => {
                b.HasOne("ValdeTia.Models.Branch")
                    .WithMany("AdImages")
                    .HasForeignKey("BranchId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Image", "Image")
                    .WithMany()
                    .HasForeignKey("ImageId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Removing either a display format or a display setting removes the mapping rows.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b => {
                b.HasOne("ValdeTia.Models.OrderDetailDisplayFormat", "OrderDetailDisplayFormat")
                    .WithMany()
                    .HasForeignKey("OrderDetailDisplayFormatId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.PosDisplaySetting")
                    .WithMany("OrderDetailDisplayFormats")
                    .HasForeignKey("PosDisplaySettingId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Payment rows cascade with their card invoice. PaymentTypeID has no foreign key here,
            // unlike the invoice payment table.
            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b => {
                b.HasOne("ValdeTia.Models.CardInvoice")
                    .WithMany("PaymentList")
                    .HasForeignKey("CardInvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting an order type removes its company mappings. Orders and invoices still block
            // that deletion if they use the type.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b => {
                b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                    .WithMany()
                    .HasForeignKey("OrderTypeID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting a payment type removes its company mappings.
            modelBuilder.Entity("ValdeTia.Models.MapperCompany_PaymentType", b => {
                b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                    .WithMany()
                    .HasForeignKey("PaymentTypeID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Both relationships point at FloorSectionTable. TableId is both the primary key and a
            // cascading foreign key, so there is at most one row per floor table, and deleting the
            // table deletes its row. FloorSectionTableId is a second, optional link that backs the
            // table's OrderList collection.
            modelBuilder.Entity("ValdeTia.Models.MapperFloorTable_Order", b => {
                // No delete rule is given, and the foreign key is nullable. EF therefore uses
                // ClientSetNull: the database takes no action, and EF only nulls
                // FloorSectionTableId on entities it is tracking when the table is deleted.
                b.HasOne("ValdeTia.Models.FloorSectionTable")
                    .WithMany("OrderList")
                    .HasForeignKey("FloorSectionTableId");

                b.HasOne("ValdeTia.Models.FloorSectionTable", "FloorTable")
                    .WithMany()
                    .HasForeignKey("TableId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting an invoice deletes its payment rows. Deleting a PaymentType also cascades
            // here, so removing a seeded type such as Cash would delete every payment recorded
            // with it.
            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b => {
                b.HasOne("ValdeTia.Models.Invoice")
                    .WithMany("PaymentList")
                    .HasForeignKey("InvoiceID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                    .WithMany()
                    .HasForeignKey("PaymentTypeID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Language rows cascade with the kitchen receipt.
            modelBuilder.Entity("ValdeTia.Models.MapperKitchenReceipt_Language", b => {
                b.HasOne("ValdeTia.Models.KitchenReceipt")
                    .WithMany("Languages")
                    .HasForeignKey("KitchenReceiptId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Item language rows cascade with their label format.
            modelBuilder.Entity("ValdeTia.Models.MapperLabelItem_Language", b => {
                b.HasOne("ValdeTia.Models.LabelFormat")
                    .WithMany("ItemLanguages")
                    .HasForeignKey("LabelFormatId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Modifier language rows cascade with their label format.
            modelBuilder.Entity("ValdeTia.Models.MapperLabelModifier_Language", b => {
                b.HasOne("ValdeTia.Models.LabelFormat")
                    .WithMany("ModifierLanguages")
                    .HasForeignKey("LabelFormatId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Category–modifier group mappings go with either side.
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

            // PrinterID refers to MapperCompany_Printer.Id, not to a separate printer table.
            // MenuCategoryID has no foreign key here.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Printer", b => {
                b.HasOne("ValdeTia.Models.MapperCompany_Printer", "Printer")
                    .WithMany()
                    .HasForeignKey("PrinterID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Only the tax side is linked. MenuCategoryId is not checked against menu_category.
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

            // Item–modifier group mappings go with either side.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_ModifierGroup", b => {
                b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                    .WithMany("ModifierGroups")
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.ModifierGroup", "ModifierGroup")
                    .WithMany()
                    .HasForeignKey("ModifierGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Printer links point at MapperCompany_Printer rows and cascade with them and with the
            // menu item.
            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Printer", b => {
                b.HasOne("ValdeTia.Models.MenuItem")
                    .WithMany("Printers")
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.MapperCompany_Printer", "Printer")
                    .WithMany()
                    .HasForeignKey("PrinterID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Tax mappings cascade with the menu item and with the tax.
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

            // Menu–category mappings cascade from both the category and the menu.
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

            // Menu–item mappings cascade from both sides.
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

            // Language rows cascade with the POS setting.
            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b => {
                b.HasOne("ValdeTia.Models.PosOtherSetting")
                    .WithMany("Languages")
                    .HasForeignKey("PosOtherSettingId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Promotion–category mappings go with either side.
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

            // Promotion–item mappings go with either side.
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

            // Language rows cascade with the sales receipt.
            modelBuilder.Entity("ValdeTia.Models.MapperSalesReceipt_Language", b => {
                b.HasOne("ValdeTia.Models.SalesReceipt")
                    .WithMany("Languages")
                    .HasForeignKey("SalesReceiptID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Staff–type mappings cascade with both the staff member and the staff type.
            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b => {
                b.HasOne("ValdeTia.Models.Staff")
                    .WithMany("PermissionsList")
                    .HasForeignKey("StaffId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                    .WithMany()
                    .HasForeignKey("StaffTypeId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Tax–order type rows go with either side. The Tax side names the collection
            // ExcludedOrderTypes.
            modelBuilder.Entity("ValdeTia.Models.MapperTax_OrderType", b => {
                b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                    .WithMany()
                    .HasForeignKey("OrderTypeId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Tax")
                    .WithMany("ExcludedOrderTypes")
                    .HasForeignKey("TaxId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Category names cascade with their category.
            modelBuilder.Entity("ValdeTia.Models.MenuCategoryName", b => {
                b.HasOne("ValdeTia.Models.MenuCategory")
                    .WithMany("NameList")
                    .HasForeignKey("MenuCategoryID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting an Image sets ImageID to null instead of removing the menu item. This needs
            // ImageID to stay nullable.
            modelBuilder.Entity("ValdeTia.Models.MenuItem", b => {
                b.HasOne("ValdeTia.Models.Image", "Image")
                    .WithMany()
                    .HasForeignKey("ImageID")
                    .OnDelete(DeleteBehavior.SetNull);

                // Deleting a MenuCategory deletes its menu items. Any item already used on an
                // order or invoice line blocks this, because those lines restrict deletion of
                // MenuItem.
                b.HasOne("ValdeTia.Models.MenuCategory")
                    .WithMany("MenuItems")
                    .HasForeignKey("MenuCategoryID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Item names cascade with their menu item.
            modelBuilder.Entity("ValdeTia.Models.MenuItemName", b => {
                b.HasOne("ValdeTia.Models.MenuItem")
                    .WithMany("NameList")
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Prices cascade with their menu item. The order type in the key has no foreign key,
            // so it is not checked against order_type.
            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b => {
                b.HasOne("ValdeTia.Models.MenuItem")
                    .WithMany("PriceList")
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Menu names cascade with their menu.
            modelBuilder.Entity("ValdeTia.Models.MenuName", b => {
                b.HasOne("ValdeTia.Models.Menu")
                    .WithMany("NameList")
                    .HasForeignKey("MenuID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Modifier lines restrict deletion of the ModifierItem, but the ModifierItem itself
            // cascades from its ModifierGroup. So deleting a group that has been ordered from
            // fails on these rows.
            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b => {
                b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                    .WithMany()
                    .HasForeignKey("ModifierItemID")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("ValdeTia.Models.OrderDetails")
                    .WithMany("ModifierList")
                    .HasForeignKey("OrderDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Group names cascade with their modifier group.
            modelBuilder.Entity("ValdeTia.Models.ModifierGroupName", b => {
                b.HasOne("ValdeTia.Models.ModifierGroup")
                    .WithMany("NameList")
                    .HasForeignKey("ModifierGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Modifier items cascade with their group, unless ordered lines restrict it.
            modelBuilder.Entity("ValdeTia.Models.ModifierItem", b => {
                b.HasOne("ValdeTia.Models.ModifierGroup")
                    .WithMany("ModifierItems")
                    .HasForeignKey("ModifierGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Item names cascade with their modifier item.
            modelBuilder.Entity("ValdeTia.Models.ModifierItemName", b => {
                b.HasOne("ValdeTia.Models.ModifierItem")
                    .WithMany("NameList")
                    .HasForeignKey("ModifierItemID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Every link from Order is Restrict. Deleting a Branch, Staff, Customer, OrderType or
            // VoidReason that any order still refers to fails with a foreign key error. This keeps
            // past orders pointing at real rows.
            modelBuilder.Entity("ValdeTia.Models.Order", b => {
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

            // Order lines keep the menu item alive with Restrict and die with their order with
            // Cascade. Removing an order removes its lines, but a menu item cannot be deleted
            // while lines refer to it.
            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b => {
                b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                    .WithMany()
                    .HasForeignKey("MenuItemID")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("ValdeTia.Models.Order")
                    .WithMany("DetailsList")
                    .HasForeignKey("OrderID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Line discounts cascade with the order line.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b => {
                b.HasOne("ValdeTia.Models.OrderDetails")
                    .WithMany("DiscountList")
                    .HasForeignKey("OrderDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // The order-side promotion link is Restrict, while the invoice-side link at 3897 is
            // Cascade. Deleting a Promotion is blocked by order lines that use it, but it would
            // delete matching invoice line promotions.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b => {
                b.HasOne("ValdeTia.Models.OrderDetails")
                    .WithMany("PromotionList")
                    .HasForeignKey("OrderDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                    .WithMany()
                    .HasForeignKey("PromotionID")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            // Line taxes cascade with the order line.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b => {
                b.HasOne("ValdeTia.Models.OrderDetails")
                    .WithMany("TaxList")
                    .HasForeignKey("OrderDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Order line variants follow the same rules as invoice line variants: Restrict on
            // Variant, Cascade with the line.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b => {
                b.HasOne("ValdeTia.Models.OrderDetails")
                    .WithMany("VariantList")
                    .HasForeignKey("OrderDetailsID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Variant", "Variant")
                    .WithMany()
                    .HasForeignKey("VariantID")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            // Order-level discounts cascade with the order.
            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b => {
                b.HasOne("ValdeTia.Models.Order")
                    .WithMany("DiscountList")
                    .HasForeignKey("OrderID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Order tax rows go when the order is deleted.
            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b => {
                b.HasOne("ValdeTia.Models.Order")
                    .WithMany("TaxList")
                    .HasForeignKey("OrderID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Payouts cascade from both PaymentType and Staff. Deleting a staff member who made
            // payouts silently removes those payout rows, unlike orders, where deletion is
            // blocked.
            modelBuilder.Entity("ValdeTia.Models.Payout", b => {
                b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                    .WithMany()
                    .HasForeignKey("PaymentTypeID")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("ValdeTia.Models.Staff", "PayoutByStaff")
                    .WithMany()
                    .HasForeignKey("PayoutBy")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Day rows cascade with their promotion.
            modelBuilder.Entity("ValdeTia.Models.PromotionDay", b => {
                b.HasOne("ValdeTia.Models.Promotion")
                    .WithMany("DayList")
                    .HasForeignKey("PromotionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Name rows cascade with their promotion.
            modelBuilder.Entity("ValdeTia.Models.PromotionName", b => {
                b.HasOne("ValdeTia.Models.Promotion")
                    .WithMany("NameList")
                    .HasForeignKey("PromotionID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting a StaffType clears StaffTypeID on shifts rather than deleting them. This
            // only works while StaffTypeID is nullable.
            modelBuilder.Entity("ValdeTia.Models.Shift", b => {
                b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                    .WithMany()
                    .HasForeignKey("StaffTypeID")
                    .OnDelete(DeleteBehavior.SetNull);
            });

            // Deleting a StaffType removes all permission rows that use it. StaffID is not linked,
            // so it is not checked.
            modelBuilder.Entity("ValdeTia.Models.StaffPermissions", b => {
                b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                    .WithMany()
                    .HasForeignKey("StaffTypeID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Variants cascade with their group. Because variants used on order or invoice lines
            // are restricted, deleting such a group fails.
            modelBuilder.Entity("ValdeTia.Models.Variant", b => {
                b.HasOne("ValdeTia.Models.VariantGroup")
                    .WithMany("VariantList")
                    .HasForeignKey("VariantGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Group names cascade with their variant group.
            modelBuilder.Entity("ValdeTia.Models.VariantGroupName", b => {
                b.HasOne("ValdeTia.Models.VariantGroup")
                    .WithMany("NameList")
                    .HasForeignKey("VariantGroupID")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Variant names cascade with their variant.
            modelBuilder.Entity("ValdeTia.Models.VariantName", b => {
                b.HasOne("ValdeTia.Models.Variant")
                    .WithMany("NameList")
                    .HasForeignKey("VariantID")
                    .OnDelete(DeleteBehavior.Cascade);
            });
        }
    }
}
