/*
 * Defines one EF Core migration step for a MySQL database together with the model it leaves
 * behind. Up drops Height and Width from floor_section_object, makes sync_data.LastUpdate a row
 * version, and adds a Status column to order_details and invoice_details and an IsReprint flag to
 * order and invoice. It then replaces the seeded floor_section_object rows while foreign key
 * checks are off. Down reverses the column changes but does not restore values that were dropped.
 * BuildTargetModel states every entity, key, index, seed row and relationship as the schema stands
 * after Up.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    /// <summary>
    /// [DbContext] binds this step to SolmerenDbContext, so only migration runs for that context
    /// pick it up. The Migration id is what the migrations history table records. Ids sort as
    /// strings, and the leading digits place this step after every step with a smaller prefix.
    /// Changing the id makes a database that already ran this step treat it as new and run it
    /// again.
    /// </summary>
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20191009202944_OrderTrackingAdditions")]
    public class OrderTrackingAdditions : Migration
    {
        /// <summary>
        /// Up runs its steps in the order written, and each becomes one or more SQL statements. The
        /// column changes come first and only touch columns outside the reseed. The reseed at the
        /// end does not depend on them: its insert lists only Id, Color, ImageName, IsTable, Shape
        /// and TypeId, none of which Up changes. Rows in order, invoice and their detail tables
        /// keep all their data and only gain the new columns, filled with each column's default.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping Height discards every value stored in it. Down adds the column back filled
            // with 0.0, so a value removed here cannot be restored by running Down. Placed tables
            // and decorations keep their own Height and Width columns in floor_section_table and
            // floor_section_decoration, and this step leaves those alone.
            migrationBuilder.DropColumn(name: "Height", table: "floor_section_object");

            // Width goes the same way as Height. A row that had Width 2.5 before Up reads Width 0
            // after Up followed by Down, because Down restores the column and not its contents.
            migrationBuilder.DropColumn(name: "Width", table: "floor_section_object");

            // Turns LastUpdate into a row-version column and keeps it a nullable DateTime. In the
            // model below the property is a concurrency token generated on add and update. EF
            // therefore puts the value it last read into the WHERE clause of each UPDATE and
            // DELETE of sync_data, and reads the new value back after saving. If another writer
            // changed the row in between, the statement matches zero rows and SaveChanges throws
            // DbUpdateConcurrencyException. oldClrType and oldNullable describe the column before
            // this step so the provider can emit the change.
            migrationBuilder.AlterColumn<DateTime>(name: "LastUpdate", table: "sync_data", rowVersion: true, nullable: true, oldClrType: typeof(DateTime), oldNullable: true);

            // Status on order_details is a non-null int. The defaultValue fills the new column on
            // rows already present, so every existing order line reads 0, and an insert that
            // leaves the column out also gets 0. The model maps it to OrderDetails.Status, a
            // non-nullable int.
            migrationBuilder.AddColumn<int>(name: "Status", table: "order_details", nullable: false, defaultValue: 0);

            // IsReprint on order is non-null with default false, so every order that existed
            // before Up reads false. The same pair of changes, Status on a detail table and
            // IsReprint on its header table, is repeated for invoice below, so Order and Invoice
            // end up with matching flags.
            migrationBuilder.AddColumn<bool>(name: "IsReprint", table: "order", nullable: false, defaultValue: false);

            // Status on invoice_details has the same shape as on order_details: a non-null int
            // that reads 0 on existing rows. The two Status columns are independent; nothing here
            // copies a value from an order line to its invoice line.
            migrationBuilder.AddColumn<int>(name: "Status", table: "invoice_details", nullable: false, defaultValue: 0);

            // IsReprint on invoice: existing invoices read false. Down drops it together with the
            // other three new columns, and their values are lost.
            migrationBuilder.AddColumn<bool>(name: "IsReprint", table: "invoice", nullable: false, defaultValue: false);

            // The delete-then-insert pairs below replace the seeded floor objects. Each Id is
            // deleted before it is inserted again, because inserting an Id that is still present
            // would break the primary key. Ids 2, 3, 4 and 10 are neither deleted nor inserted, so
            // any rows under those Ids are left as they are. The model declares
            // floor_section_table.SectionObjectId and floor_section_decoration.SectionObjectId as
            // cascading foreign keys to this table, so the key checks are off from here to the
            // end of the insert: the deletes then cascade to no placed table or decoration, and
            // those find their object again under the same Id once it is inserted.
            migrationBuilder.Sql("SET FOREIGN_KEY_CHECKS = 0;");
            // DeleteData becomes a DELETE by primary key. When no row has this Id the statement
            // deletes nothing and raises no error. Up therefore also runs on a database where a
            // seed row was removed by hand, and the insert below adds that row back.
            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 1);

            // Id 5 gets the same ImageName, Shape and TypeId as Id 1 in the insert below. The two
            // stay separate rows, because Id is the only key on floor_section_object and nothing
            // is unique across the other columns.
            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 5);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 6);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 7);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 8);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 9);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 11);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 12);

            // Ids 13 and 14 name chair images yet carry IsTable true in the insert below, like the
            // table rows. A query on IsTable = true returns them together with Ids 1, 5 to 9, 11
            // and 12.
            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 13);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 14);

            // From Id 15 on, the rows inserted below have IsTable false: Ids 15 and 16 with TypeId
            // 2, Ids 17 to 20 with TypeId 3, and Ids 21 and 22 with TypeId 5.
            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 15);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 16);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 17);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 18);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 19);

            // Id 20 is the one non-table row with Color "#000" and an empty ImageName. Ids 11 and
            // 12 are the table rows with the same pair, 11 with Shape square and 12 with circle.
            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 20);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 21);

            // After this delete none of the 18 reseeded Ids (1, 5 to 9 and 11 to 22) is present,
            // so the single InsertData below cannot collide with any of them.
            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 22);

            // The Ids go explicitly into an AUTO_INCREMENT key. MySQL stores them as given and
            // moves the counter past the largest one, so the next generated Id is at least 23. The
            // rows are listed out of Id order; this has no effect because each row carries its own
            // Id. TypeId is a foreign key to floor_section_object_type, which no migration seeds, so
            // the key checks stay off for this insert. These rows must equal the HasData
            // block for FloorSectionObject in BuildTargetModel, which describes the same seed.
            migrationBuilder.InsertData(
                table: "floor_section_object",
                columns: new[] { "Id", "Color", "ImageName", "IsTable", "Shape", "TypeId" },
                values: new object[,]
                {
                    { 1, "", "table1.png", true, "square", 1 },
                    { 20, "#000", "", false, "square", 3 },
                    { 19, "", "bar3.png", false, "square", 3 },
                    { 18, "", "bar2.png", false, "square", 3 },
                    { 17, "", "bar1.png", false, "square", 3 },
                    { 16, "", "door2.png", false, "square", 2 },
                    { 15, "", "door1.png", false, "square", 2 },
                    { 14, "", "chair2.png", true, "square", 4 },
                    { 13, "", "chair1.png", true, "square", 4 },
                    { 12, "#000", "", true, "circle", 1 },
                    { 11, "#000", "", true, "square", 1 },
                    { 9, "", "table5.png", true, "square", 1 },
                    { 8, "", "table4.png", true, "square", 1 },
                    { 7, "", "table3.png", true, "square", 1 },
                    { 6, "", "table2.png", true, "square", 1 },
                    { 5, "", "table1.png", true, "square", 1 },
                    { 21, "", "decor1.png", false, "square", 5 },
                    { 22, "", "decor2.png", false, "square", 5 }
                });
            // MySQL does not recheck existing rows when foreign key checks are switched back on.
            // Nothing here therefore validates the rows just inserted, or the placed tables and
            // decorations that point at floor objects.
            migrationBuilder.Sql("SET FOREIGN_KEY_CHECKS = 1;");
        }

        /// <summary>
        /// Down undoes Up in reverse order: seed rows first, then the added columns, then the
        /// row-version change, then the size columns. It deletes the reseeded rows and inserts
        /// them again, as Up does, so floor_section_object keeps its rows with Ids 1, 5 to 9 and
        /// 11 to 22. The Status and IsReprint values are discarded when their columns are
        /// dropped.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This delete reaches the same rows as in Up. As there, the key checks are off until
            // the rows are inserted again, so placed tables and decorations that point at these
            // objects are not deleted with them.
            migrationBuilder.Sql("SET FOREIGN_KEY_CHECKS = 0;");
            // Running Down right after Up finds all 18 Ids, because Up inserted them, and deletes
            // each one. As in Up, a missing Id deletes nothing and raises no error.
            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 1);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 5);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 6);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 7);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 8);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 9);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 11);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 12);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 13);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 14);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 15);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 16);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 17);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 18);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 19);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 20);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 21);

            migrationBuilder.DeleteData(table: "floor_section_object", keyColumn: "Id", keyValue: 22);

            // The column list has no Height or Width because at this point in Down those columns
            // do not exist yet. When the two AddColumn calls at the end run, these 18 rows receive
            // 0.0 in both, like every other row.
            migrationBuilder.InsertData(
                table: "floor_section_object",
                columns: new[] { "Id", "Color", "ImageName", "IsTable", "Shape", "TypeId" },
                values: new object[,]
                {
                    { 1, "", "table1.png", true, "square", 1 },
                    { 20, "#000", "", false, "square", 3 },
                    { 19, "", "bar3.png", false, "square", 3 },
                    { 18, "", "bar2.png", false, "square", 3 },
                    { 17, "", "bar1.png", false, "square", 3 },
                    { 16, "", "door2.png", false, "square", 2 },
                    { 15, "", "door1.png", false, "square", 2 },
                    { 14, "", "chair2.png", true, "square", 4 },
                    { 13, "", "chair1.png", true, "square", 4 },
                    { 12, "#000", "", true, "circle", 1 },
                    { 11, "#000", "", true, "square", 1 },
                    { 9, "", "table5.png", true, "square", 1 },
                    { 8, "", "table4.png", true, "square", 1 },
                    { 7, "", "table3.png", true, "square", 1 },
                    { 6, "", "table2.png", true, "square", 1 },
                    { 5, "", "table1.png", true, "square", 1 },
                    { 21, "", "decor1.png", false, "square", 5 },
                    { 22, "", "decor2.png", false, "square", 5 }
                });
            // Checks are restored before any column work, so the DDL that follows runs under
            // MySQL's normal foreign key rules. As in Up, switching them on does not revisit rows
            // written while they were off.
            migrationBuilder.Sql("SET FOREIGN_KEY_CHECKS = 1;");

            // Dropping Status removes every order line's stored status. Running Up again re-adds
            // the column with 0 on all rows, not with the earlier values.
            migrationBuilder.DropColumn(name: "Status", table: "order_details");

            // After Down and a new Up, every order reads IsReprint false, whatever it held before.
            migrationBuilder.DropColumn(name: "IsReprint", table: "order");

            migrationBuilder.DropColumn(name: "Status", table: "invoice_details");

            // The invoice pair is dropped in the same order as the order pair above. The four
            // drops do not depend on one another, so their order only decides which statement runs
            // first.
            migrationBuilder.DropColumn(name: "IsReprint", table: "invoice");

            // oldRowVersion true describes LastUpdate as Up left it, so the provider knows which
            // property to take off. The column is a nullable DateTime in both states.
            migrationBuilder.AlterColumn<DateTime>(name: "LastUpdate", table: "sync_data", nullable: true, oldClrType: typeof(DateTime), oldRowVersion: true, oldNullable: true);

            // Height returns as a non-null double with default 0.0, so every floor_section_object
            // row, including the 18 just inserted, reads 0 until something writes it.
            migrationBuilder.AddColumn<double>(name: "Height", table: "floor_section_object", nullable: false, defaultValue: 0.0);

            // Width is added after Height, so it lands after Height in the table's column list;
            // neither depends on the other.
            migrationBuilder.AddColumn<double>(name: "Width", table: "floor_section_object", nullable: false, defaultValue: 0.0);
        }

        /// <summary>
        /// Builds, through EF's model-building API, the full model that matches the schema after
        /// Up, not only the parts this step changes. All entity blocks come first, each with its
        /// properties, key, indexes, table name and seed rows. All relationship blocks follow, so
        /// every entity a relationship names is already declared.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 64 is MySQL's limit on the length of names such as tables,
            // indexes and constraints, and EF shortens the names it generates to fit it.
            // ProductVersion is metadata about the EF Core build that wrote this model and creates
            // nothing in the database.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Attendance has no relationship anywhere in this model. BranchID, ShiftID, StaffID
            // and StaffTypeID are plain columns, so the database does not check them against
            // branch, staff or staff_type. The int ID is an auto-increment key. BranchID and
            // ShiftID are required strings of at most 32 characters.
            modelBuilder.Entity("ValdeTia.Models.Attendance", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("BranchID")
                        .IsRequired()
                        .HasMaxLength(32);

                    b.Property<DateTime>("Date");

                    // End, Start, TempStart and TempEnd are DateTime? and map to nullable columns.
                    // Date comes from a non-nullable DateTime, so every row needs one.
                    b.Property<DateTime?>("End");

                    b.Property<bool>("IsCompleted");

                    b.Property<bool>("IsLate");

                    b.Property<bool>("IsLeaveEarly");

                    b.Property<bool>("IsOTRequest");

                    b.Property<bool>("IsOverTime");

                    // LateMins, Mins and OverMins are doubles, so a minute count such as 7.5 is
                    // stored as given rather than rounded.
                    b.Property<double>("LateMins");

                    b.Property<double>("Mins");

                    // OtRequestStatus is a bare int with no lookup table in this model, so the
                    // column accepts any int value.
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

            // Each row pairs a required LastBatchCloseTime with an optional, unbounded TerminalIP.
            // TerminalIP has no index or unique constraint, so the schema allows several rows for
            // one terminal, and a search by terminal reads the whole table.
            modelBuilder.Entity("ValdeTia.Models.BatchCloseTime", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastBatchCloseTime");

                    b.Property<string>("TerminalIP");

                    b.HasKey("Id");

                    b.ToTable("batch_close_time");
                });

            // Branch uses a string key of at most 32 characters. Only Name, Phone and CompanyID
            // are required; the other strings are optional with the caps shown. CompanyID has no
            // relationship in this model, so the database does not check it against company.
            modelBuilder.Entity("ValdeTia.Models.Branch", b =>
                {
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(32);

                    // AutoCloseOutTime is a non-null DateTime, so it holds a value even on
                    // branches whose DoAutoCloseout is false.
                    b.Property<DateTime>("AutoCloseOutTime");

                    b.Property<string>("City")
                        .HasMaxLength(45);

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

                    // ImageID is an int? with no relationship, unlike MenuItem.ImageID further
                    // down, so deleting an image row leaves this value as it was.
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

            // BranchId is required and capped at 32 characters, the same cap as Branch.ID. Its
            // index is not unique, so the schema allows several rows for one branch and Day. Start
            // and End are nullable; IsEnabled is not.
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

                    b.HasIndex("BranchId");

                    b.ToTable("branch_open_day");
                });

            // CardOrderID is required but has no relationship in this model, so the database does
            // not check that the card order exists. Money values are decimals. CanceledBy and
            // ModifiedBy are nullable ints while AddedBy is required, and none of the three has a
            // foreign key to staff.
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

            // CardInvoiceID is required, so every line belongs to a card_invoice row, and its
            // index backs the foreign key declared below. CardNum here has no length cap, whereas
            // CardOrderDetails.CardNum is capped at 100. TranType is the one column this table has
            // that the card order line lacks.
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

                    b.Property<int?>("CertificateID");

                    b.Property<int>("Qty");

                    b.Property<decimal>("TotalAmt");

                    b.Property<int>("TranType");

                    b.HasKey("ID");

                    b.HasIndex("CardInvoiceID");

                    b.ToTable("card_invoice_details");
                });

            // A card order has no link to card_invoice; the link runs the other way, from
            // CardInvoice.CardOrderID. Terminal, BranchID and CompanyID are required strings of up
            // to 32 characters.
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

            // CardOrderID is required and indexed for its foreign key. CertificateID is an
            // optional int with no relationship, as on the invoice line.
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

            // Each row carries a required CompanyID and a long list of switches. Every bool and
            // int here is a non-nullable CLR type, so each column is NOT NULL and EF writes false
            // or 0 for any property left unset. The string ID has no length cap, and CompanyID has
            // neither an index nor a relationship.
            modelBuilder.Entity("ValdeTia.Models.CloseOutReportSetting", b =>
                {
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

            // Holds only an auto-increment Id and a non-null LastCloseOutTime. Unlike
            // BatchCloseTime, nothing ties a row to a terminal.
            modelBuilder.Entity("ValdeTia.Models.CloseOutTime", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastCloseOutTime");

                    b.HasKey("Id");

                    b.ToTable("close_out_time");
                });

            // Company uses a 32-character string key, and only CompanyName is required. No
            // relationship in this model points at company, so deleting a company row touches no
            // other table.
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

            // A component joins one composition to one inventory item. Each foreign key column
            // gets its own index, and both relationships are declared below.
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

            // The key (ComponentId, VariantId) allows one cost unit per component and variant:
            // inserting (3, 7) twice fails on the key, while (3, 7) and (3, 8) coexist.
            // ComponentId leads the key, so no separate index is added for its foreign key.
            // VariantId has no relationship, so it is not checked against variant.
            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    b.Property<int>("ComponentId");

                    b.Property<int>("VariantId");

                    b.Property<double>("CostUnit");

                    b.HasKey("ComponentId", "VariantId");

                    b.ToTable("component_cost_unit");
                });

            // CompositionGroupID, MenuCategoryID and MenuItemID are non-null ints with no
            // relationship here, so the database does not check them against any table. CompanyId
            // is required and capped at 36 characters.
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

            // The key (LanguageID, CompositionID) gives one name per language per composition.
            // Because LanguageID leads the key, CompositionID needs its own index for the foreign
            // key. LanguageID is not checked against any table.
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

            // Stock figures for one inventory item in one branch. ActualStockQty, LowStockQty,
            // MaxStockQty and TargetStockQty are double? and may be NULL, while CurrentSaleQty,
            // CurrentStockQty and LastReportedDamaged always hold a number. No unique index covers
            // InventoryItemID with BranchID, so the schema allows more than one row per item and
            // branch.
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

            // Id, BranchID, CompanyID, InvoiceId and PaymentId are capped at 36 characters, the
            // length of a GUID written with hyphens. PaymentId is optional and indexed for its
            // foreign key. InvoiceId has no relationship, so the database does not check that it
            // names an invoice.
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

                    // InvoiceNumber shares the 10-character cap of Invoice.InvoiceNum, so a number
                    // copied from an invoice fits.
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

            // Name is required and has no length cap. CreditCardTransaction.CardTypeID and
            // MapperInvoice_PaymentType.CreditCardTypeId hold values of this Id without any
            // declared relationship.
            modelBuilder.Entity("ValdeTia.Models.CreditCardType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("Id");

                    b.ToTable("credit_card_type");
                });

            // Customer uses a 36-character string key. BranchID is required and indexed, CompanyID
            // is optional, and MembershipID is an optional int indexed for its foreign key.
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

                    // Points and Spending are single-precision floats, which keep about seven
                    // significant digits: a Spending of 12345678.9 is stored as 12345679. Visits
                    // is a non-null int.
                    b.Property<float>("Points");

                    b.Property<float>("Spending");

                    b.Property<int>("Visits");

                    b.HasKey("ID");

                    b.HasIndex("BranchID");

                    b.HasIndex("MembershipID");

                    b.ToTable("customer");
                });

            // CustomerID is optional and indexed. Latitude and Longitude are non-null doubles, so
            // an address without coordinates still stores a number, 0 when the entity leaves them
            // unset.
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

            // Phone is capped at 20 characters and Extention at 10. CustomerID is optional and
            // indexed for its foreign key.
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

            // OrderType is an int? with no relationship, so a row may carry no order type at all.
            modelBuilder.Entity("ValdeTia.Models.DailySeq", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("LastUpdate");

                    b.Property<int?>("OrderType");

                    b.Property<int>("SeqNumber");

                    b.HasKey("Id");

                    b.ToTable("daily_seq");

                    // HasData needs explicit key values even on generated keys, so the seed fixes
                    // Id 1 with SeqNumber 0. OrderType is left out of the anonymous object, so
                    // that row's OrderType is NULL.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            LastUpdate = new DateTime(2019, 5, 17, 6, 0, 0, 0, DateTimeKind.Unspecified),
                            SeqNumber = 0
                        }
                    );
                });

            // Sections use a 45-character string key. BranchId and CompanyId are required but have
            // no relationship here, and Name is required with no length cap. Width and Height stay
            // on the section itself, unlike floor_section_object, which loses them in Up.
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

            // A decoration sits in one section at X and Y with its own Width, Height and Rotation,
            // and takes its look from SectionObjectId. SectionId and SectionObjectId each have an
            // index for their foreign keys.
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

            // The catalogue of placeable objects that Up reseeds. Height and Width are absent,
            // matching their removal in Up. TypeId is indexed for its foreign key to
            // floor_section_object_type.
            modelBuilder.Entity("ValdeTia.Models.FloorSectionObject", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(45);

                    b.Property<string>("Color");

                    b.Property<string>("ImageName");

                    b.Property<bool>("IsTable");

                    b.Property<string>("Shape");

                    b.Property<int>("TypeId");

                    b.HasKey("Id");

                    b.HasIndex("TypeId");

                    b.ToTable("floor_section_object");

                    // Listed in ascending Id: 1, 5 to 9 and 11 to 22. Ids 2 to 4 and 10 are not
                    // part of this seed, so the model says nothing about rows that carry them.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            Color = "",
                            ImageName = "table1.png",
                            IsTable = true,
                            Shape = "square",
                            TypeId = 1
                        },
                        new
                        {
                            Id = 5,
                            Color = "",
                            ImageName = "table1.png",
                            IsTable = true,
                            Shape = "square",
                            TypeId = 1
                        },
                        new
                        {
                            Id = 6,
                            Color = "",
                            ImageName = "table2.png",
                            IsTable = true,
                            Shape = "square",
                            TypeId = 1
                        },
                        new
                        {
                            Id = 7,
                            Color = "",
                            ImageName = "table3.png",
                            IsTable = true,
                            Shape = "square",
                            TypeId = 1
                        },
                        new
                        {
                            Id = 8,
                            Color = "",
                            ImageName = "table4.png",
                            IsTable = true,
                            Shape = "square",
                            TypeId = 1
                        },
                        new
                        {
                            Id = 9,
                            Color = "",
                            ImageName = "table5.png",
                            IsTable = true,
                            Shape = "square",
                            TypeId = 1
                        },
                        new
                        {
                            Id = 11,
                            Color = "#000",
                            ImageName = "",
                            IsTable = true,
                            Shape = "square",
                            TypeId = 1
                        },
                        new
                        {
                            Id = 12,
                            Color = "#000",
                            ImageName = "",
                            IsTable = true,
                            Shape = "circle",
                            TypeId = 1
                        },
                        new
                        {
                            Id = 13,
                            Color = "",
                            ImageName = "chair1.png",
                            IsTable = true,
                            Shape = "square",
                            TypeId = 4
                        },
                        new
                        {
                            Id = 14,
                            Color = "",
                            ImageName = "chair2.png",
                            IsTable = true,
                            Shape = "square",
                            TypeId = 4
                        },
                        new
                        {
                            Id = 15,
                            Color = "",
                            ImageName = "door1.png",
                            IsTable = false,
                            Shape = "square",
                            TypeId = 2
                        },
                        new
                        {
                            Id = 16,
                            Color = "",
                            ImageName = "door2.png",
                            IsTable = false,
                            Shape = "square",
                            TypeId = 2
                        },
                        new
                        {
                            Id = 17,
                            Color = "",
                            ImageName = "bar1.png",
                            IsTable = false,
                            Shape = "square",
                            TypeId = 3
                        },
                        new
                        {
                            Id = 18,
                            Color = "",
                            ImageName = "bar2.png",
                            IsTable = false,
                            Shape = "square",
                            TypeId = 3
                        },
                        new
                        {
                            Id = 19,
                            Color = "",
                            ImageName = "bar3.png",
                            IsTable = false,
                            Shape = "square",
                            TypeId = 3
                        },
                        new
                        {
                            Id = 20,
                            Color = "#000",
                            ImageName = "",
                            IsTable = false,
                            Shape = "square",
                            TypeId = 3
                        },
                        new
                        {
                            Id = 21,
                            Color = "",
                            ImageName = "decor1.png",
                            IsTable = false,
                            Shape = "square",
                            TypeId = 5
                        },
                        new
                        {
                            Id = 22,
                            Color = "",
                            ImageName = "decor2.png",
                            IsTable = false,
                            Shape = "square",
                            TypeId = 5
                        }
                    );
                });

            // A generated int Id and a required Name of up to 45 characters. The model holds no
            // seed rows for this table.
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

            // A table placed in a section, with position, size, rotation, seats and status, plus
            // the floor_section_object it is drawn from. SectionId, SectionObjectId and
            // TableTypeId each get an index for their foreign keys. TableTypeId is an optional
            // string with no length cap.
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

                    // SeatTime is the only nullable time on a placed table. Seats, TableStatus and
                    // Rotation are non-null ints, and IsLocked is a non-null bool.
                    b.Property<DateTime?>("SeatTime");

                    b.Property<int>("Seats");

                    b.Property<string>("SectionId")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.Property<int>("SectionObjectId");

                    b.Property<int>("TableStatus");

                    b.Property<string>("TableTypeId");

                    b.Property<double>("Width");

                    b.Property<double>("X");

                    b.Property<double>("Y");

                    b.HasKey("Id");

                    b.HasIndex("SectionId");

                    b.HasIndex("SectionObjectId");

                    b.HasIndex("TableTypeId");

                    b.ToTable("floor_section_table");
                });

            // Names of table types for a branch and company; all three strings are required and
            // capped at 45 characters. FloorSectionTable.TableTypeId is the only column in the
            // model that refers to this table.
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

            // Image uses an auto-increment int key, and CompanyID is required. Branch.ImageID,
            // Company.ImageID and Staff.ImageID hold image ids without a relationship, so deleting
            // an image leaves those columns unchanged.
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

            // MenuItemID, VendorID and InventoryGroupID are optional ints with no relationship
            // here. BranchID and CompanyID are required and capped at 36 characters.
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

            // Invoice carries the same customer columns, money columns and OrderTypeID as Order,
            // plus InvoiceNum, BalanceAmt, CloseTime and IsLastCheck. OrderID is required but has
            // no relationship, so the database does not tie an invoice to its order row. BranchID,
            // CreatedBy and OrderTypeID are indexed for their foreign keys.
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

                    // InvoiceNum holds at most 10 characters; a longer value is rejected or cut
                    // short, depending on the server's SQL mode.
                    b.Property<string>("InvoiceNum")
                        .HasMaxLength(10);

                    b.Property<DateTime>("InvoiceTime");

                    b.Property<bool>("IsAmtCoupon");

                    b.Property<bool>("IsCakeOrder");

                    b.Property<bool>("IsLastCheck");

                    // IsReprint is the column Up adds; invoices stored before Up read false.
                    b.Property<bool>("IsReprint");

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

                    b.Property<int?>("VoidReasonId");

                    b.Property<int?>("VoidedBy");

                    b.HasKey("ID");

                    b.HasIndex("BranchID");

                    b.HasIndex("CreatedBy");

                    b.HasIndex("OrderTypeID");

                    b.ToTable("invoice");
                });

            // InvoiceID is optional, so a line may exist without an invoice. MenuCategoryId is a
            // non-null int here, while OrderDetails.MenuCategoryId is an int?, so a NULL category
            // on an order line has no counterpart on the invoice line. Status is the column Up
            // adds and reads 0 on older rows.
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

                    // OrderDetailsId is a plain 36-character column with no foreign key, so the
                    // order line it names can be deleted without touching this row.
                    b.Property<string>("OrderDetailsId")
                        .HasMaxLength(36);

                    b.Property<decimal>("Price");

                    b.Property<int>("Qty");

                    b.Property<int?>("SalesCategoryId");

                    b.Property<int>("Status");

                    b.Property<decimal>("SubTotalAmt");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.Property<decimal>("TotalTaxAmt");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.HasIndex("MenuItemID");

                    b.ToTable("invoice_details");
                });

            // The row's own ID is the key, so one invoice line can carry several discounts. Amt is
            // a decimal and Rate a double; DiscountID is optional with no relationship.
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

            // The row's own ID is the key. InvoiceDetailsID is optional and PromotionID is
            // required, and both are indexed for their foreign keys.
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

            // The key (InvoiceDetailsID, TaxID) allows each tax once per invoice line: a second
            // row for the same line with TaxID 2 fails on the key. TaxID has no relationship, and
            // Name and TaxRate are stored columns, so a later change to a tax row leaves these
            // values as written.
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

            // The key (InvoiceDetailsID, VariantID) allows each variant once per line. VariantID
            // needs its own index because it does not lead the key.
            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    b.Property<string>("InvoiceDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("InvoiceDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("invoice_details_variant");
                });

            // Invoice-level discounts with their own ID key, so an invoice may carry several.
            // DiscountID is optional with no relationship.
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

            // Modifier lines of an invoice line, with their own ID key. InvoiceDetailsID and
            // ModifierItemID are indexed for their foreign keys.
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

            // Unlike InvoiceDetailsTaxItem and OrderTaxItem, this table has its own ID key, so the
            // schema does not stop the same TaxID appearing twice for one invoice.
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

            // Layout switches and sizes for kitchen printouts. CompanyID is optional here, while
            // CloseOutReportSetting, LabelFormat and SalesReceipt require theirs.
            // VirtualReceipt.KitchenReceiptID refers to these ids without a relationship.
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

            // The string Id has no length cap, and CompanyId is required and capped at 36. Every
            // bool and int is NOT NULL.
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

                    b.Property<bool>("ShowPrice");

                    b.HasKey("Id");

                    b.ToTable("label_format");
                });

            // The key (BranchId, ImageId) lets an image appear once in a branch's ad list. ImageId
            // gets its own index because it does not lead the key.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    b.Property<string>("BranchId")
                        .HasMaxLength(36);

                    b.Property<int>("ImageId");

                    b.HasKey("BranchId", "ImageId");

                    b.HasIndex("ImageId");

                    b.ToTable("mapper__branch__ad_image");
                });

            // The three-column key allows one row per display setting, format and order type. For
            // setting 4, format 2 may appear once with order type 1 and again with order type 3.
            // OrderTypeId has no relationship here, so it is not checked against order_type.
            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("PosDisplaySettingId");

                    b.Property<int>("OrderDetailDisplayFormatId");

                    b.Property<int>("OrderTypeId");

                    b.HasKey("PosDisplaySettingId", "OrderDetailDisplayFormatId", "OrderTypeId");

                    b.HasIndex("OrderDetailDisplayFormatId");

                    b.ToTable("mapper__branch__order_detail_display_format");
                });

            // The key (CompanyID, PaymentTypeID, CardInvoiceID) allows one amount per payment type
            // per card invoice within a company. PaymentTypeID has no relationship, so it is not
            // checked against payment_type.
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

            // The key (CompanyID, OrderTypeID) holds one IsEnabled switch per company and order
            // type. CompanyID has no relationship, so it is not checked against company.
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

            // Same layout as the order-type switches: one IsEnabled per company and payment type,
            // keyed by the pair.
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

            // TableId is both the key and a foreign key to floor_section_table, so a placed table
            // has at most one row here. FloorSectionTableId is a second, optional link to the same
            // table and can name a different table from TableId. OrderId is a plain string with no
            // relationship.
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

                    b.Property<string>("FloorSectionTableId");

                    b.Property<bool>("IsLocked");

                    b.Property<string>("OrderId");

                    b.Property<int>("PartySize");

                    // ReleaseTime and SeatTime are non-null DateTime, so every row carries both.
                    // SeatDuration is a double stored beside them, and the schema does not derive
                    // it from them.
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

            // A payment against an invoice, with its own ID key, so one invoice may have any
            // number of payments, including several of one type. InvoiceID is optional and
            // PaymentTypeID is required. CreditCardTypeId, CertificateID and VoucherGroupID are
            // optional ints with no relationship.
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

                    b.Property<decimal>("TipsAmt");

                    b.Property<int?>("VoucherGroupID");

                    b.HasKey("ID");

                    b.HasIndex("InvoiceID");

                    b.HasIndex("PaymentTypeID");

                    b.ToTable("mapper__invoice__payment_type");
                });

            // The key (MenuCategoryID, ModifierGroupID) attaches a group to a category once, with
            // OrderIndex for its position. The Parent columns are nullable ints with no
            // relationship. The table name keeps the spelling of the existing table; a different
            // name in ToTable would make the next migration rename the table.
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

            // MenuCategoryId leads the key and has no relationship here, so it is neither indexed
            // separately nor checked against menu_category; only TaxId is.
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

            // OrderIndex is an int? here, while the modifier-group mappings use a non-null int, so
            // a variant group may be attached without a position.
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

            // The item-level twin of the category-to-modifier-group mapping, with the same key
            // shape, the same non-null OrderIndex and the same spelling in its table name.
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

            // PrinterID is a string without a length cap and part of the key (MenuItemID,
            // PrinterID), so it cannot be NULL. It gets its own index because it does not lead the
            // key.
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

            // The key (MenuItemId, TaxId) allows each tax once per menu item.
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

            // MenuID leads the key, so only MenuCategoryID gets its own index.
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

            // The key (MenuID, MenuItemID) places an item in a menu once, at OrderIndex.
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

            // The key (PosOtherSettingId, LanguageId) lists languages for a POS setting.
            // LanguageId has no relationship, so it is not checked against any table.
            modelBuilder.Entity("ValdeTia.Models.MapperPos_Language", b =>
                {
                    b.Property<int>("PosOtherSettingId");

                    b.Property<int>("LanguageId");

                    b.HasKey("PosOtherSettingId", "LanguageId");

                    b.ToTable("mapper__pos__language");
                });

            // The key (PrinterID, LanguageID) lists languages per printer, ordered by OrderIndex.
            // PrinterID leads the key, so it needs no separate index.
            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_Language", b =>
                {
                    b.Property<string>("PrinterID");

                    b.Property<int>("LanguageID");

                    b.Property<int>("OrderIndex");

                    b.HasKey("PrinterID", "LanguageID");

                    b.ToTable("mapper__printer__language");
                });

            // The key (PrinterID, OrderTypeID) lists order types per printer; OrderTypeID has no
            // relationship here.
            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_OrderType", b =>
                {
                    b.Property<string>("PrinterID");

                    b.Property<int>("OrderTypeID");

                    b.HasKey("PrinterID", "OrderTypeID");

                    b.ToTable("mapper__printer__order_type");
                });

            // The key (MenuCategoryID, PromotionID) applies a promotion to a category once;
            // PromotionID gets its own index.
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

            // Here the promotion leads the key, (PromotionID, MenuItemID), the reverse of the
            // category mapping above, so MenuItemID is the indexed column.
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

            // The key (StaffId, StaffTypeId) gives a staff member each type once; StaffTypeId gets
            // its own index.
            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    b.Property<int>("StaffId");

                    b.Property<int>("StaffTypeId");

                    b.HasKey("StaffId", "StaffTypeId");

                    b.HasIndex("StaffTypeId");

                    b.ToTable("mapper__staff__staff_type");
                });

            // The key (TaxId, OrderTypeId) pairs a tax with an order type once; OrderTypeId gets
            // its own index.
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

            // Membership names per company; both Name and CompanyID are required.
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

            // Entity Menu maps to table menu_group through ToTable. Icon and Unicode are required
            // strings of up to 32 characters. ParentId is an int? with no relationship, so the
            // database does not check it against another menu.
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

            // MenuCategory has the same parent, visibility and icon columns as Menu, plus
            // MenuItemSorting and SalesCategoryID. SalesCategoryID is an int? with no
            // relationship, so it is not checked against sales_category.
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

            // The row's own ID is the key, so the schema allows several names for one category and
            // language. LocalName is required and OnlineName and ShortName are optional, all
            // capped at 45.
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

            // Menu items are keyed by an auto-increment int. MenuCategoryID and ImageID are
            // optional and indexed for their foreign keys, while SalesCategoryID is optional with
            // no relationship. DefaultPrice is a decimal? and may be NULL.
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

                    // InventoryType is required and capped at 10 characters.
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

            // The key (MenuItemID, OrderTypeID, VariantIds) puts the string VariantIds in the key,
            // so it cannot be NULL and must fit 45 characters. Item 5 can have one price for order
            // type 2 under one VariantIds string and another under a different string, but a
            // second row with the same three values fails. OrderTypeID has no relationship, and
            // MenuItemID needs no separate index because it leads the key.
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

            // The same name layout as MenuCategoryName, without ParentId; the row's own ID is the
            // key.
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

            // Modifier lines of an order line, with their own ID key. OrderDetailsID is optional,
            // and both foreign key columns are indexed.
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

            // MinSelections and MaxSelections are non-null ints, and nothing in the schema
            // requires the minimum to be at most the maximum. Type is required and capped at 10
            // characters.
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

            // ModifierGroupID is required and indexed. Price is a non-null decimal, so a free
            // modifier stores 0.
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

            // Order uses a 36-character string key. BranchID, CreatedBy, CustomerID, OrderTypeID
            // and VoidReasonId are each indexed for their foreign keys. CustomerID and
            // VoidReasonId are nullable, and a NULL there is not checked. IsReprint is the column
            // Up adds.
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

                    // ServiceChargePercentage and TipsPercentage are double? values kept beside
                    // the decimal ServiceChargeAmt and TipsAmt; the schema stores both and derives
                    // neither.
                    b.Property<double?>("ServiceChargePercentage");

                    // SplittedBy, CompletedBy and VoidedBy are int? with no relationship to staff.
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

            // A lookup table of display formats with a required Name, seeded with five rows.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailDisplayFormat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(45);

                    b.HasKey("Id");

                    b.ToTable("order_detail_display_format");

                    // Ids 1 to 5 are fixed by the seed, and MapperBranch_OrderDetailDisplayFormat
                    // refers to them through OrderDetailDisplayFormatId.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            Name = "Invoice #"
                        },
                        new
                        {
                            Id = 2,
                            Name = "Name"
                        },
                        new
                        {
                            Id = 3,
                            Name = "Price"
                        },
                        new
                        {
                            Id = 4,
                            Name = "Phone"
                        },
                        new
                        {
                            Id = 5,
                            Name = "Address"
                        }
                    );
                });

            // Order lines use a 36-character string key. OrderID is optional and MenuItemID is
            // required. Status is the column Up adds and reads 0 on lines stored before Up.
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

                    // PriceOverride is a decimal? beside the non-null Price, so a line without an
                    // override stores NULL there rather than 0.
                    b.Property<decimal?>("PriceOverride");

                    b.Property<DateTime?>("PrintedTime");

                    b.Property<int>("Qty");

                    b.Property<int?>("SalesCategoryId");

                    b.Property<int?>("Seat");

                    b.Property<int>("Status");

                    b.Property<decimal>("SubtotalAmt");

                    b.Property<decimal>("TaxAmt");

                    b.Property<decimal>("TotalAmt");

                    b.Property<decimal>("TotalDiscountAmt");

                    b.HasKey("ID");

                    b.HasIndex("MenuItemID");

                    b.HasIndex("OrderID");

                    b.ToTable("order_details");
                });

            // Line discounts with their own ID key, so a line may carry several. IsAmtDiscount is
            // a non-null bool stored beside Amt and Rate.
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

            // OrderDetailsID is required here, unlike on InvoiceDetailsPromotion, so every row
            // must name an order line. Both foreign key columns are indexed.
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

            // The key (OrderDetailsID, TaxID) allows each tax once per order line.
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

            // The key (OrderDetailsID, VariantID) allows each variant once per line.
            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    b.Property<string>("OrderDetailsID")
                        .HasMaxLength(36);

                    b.Property<int>("VariantID");

                    b.HasKey("OrderDetailsID", "VariantID");

                    b.HasIndex("VariantID");

                    b.ToTable("order_details_variant");
                });

            // Order-level discounts with their own ID key, so an order may carry several.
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

            // The key (OrderID, TaxID) allows each tax once per order, while InvoiceTaxItem allows
            // repeats.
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

            // Order types with a required Name and an optional Color, seeded with five rows.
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

                    // The seed fixes IDs 1 to 5. Changing a Name or Color here in a later model
                    // makes the next migration emit an update for that row.
                    b.HasData(
                        new
                        {
                            ID = 1,
                            Color = "#8EC894",
                            Name = "Delivery"
                        },
                        new
                        {
                            ID = 2,
                            Color = "#64ACAE",
                            Name = "Pickup"
                        },
                        new
                        {
                            ID = 3,
                            Color = "#72B5A5",
                            Name = "ToGo"
                        },
                        new
                        {
                            ID = 4,
                            Color = "#80BF9D",
                            Name = "Bar"
                        },
                        new
                        {
                            ID = 5,
                            Color = "#9CD28C",
                            Name = "Stay"
                        }
                    );
                });

            // Payment types with a required Name and an optional Color.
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

                    // IDs 1 to 5 are fixed by the seed. MapperInvoice_PaymentType,
                    // MapperCompany_PaymentType and Payout refer to these ids through foreign
                    // keys.
                    b.HasData(
                        new
                        {
                            ID = 1,
                            Color = "#9CD28C",
                            Name = "Cash"
                        },
                        new
                        {
                            ID = 2,
                            Color = "#57A3B7",
                            Name = "Voucher"
                        },
                        new
                        {
                            ID = 3,
                            Color = "#8EC894",
                            Name = "Credit Card"
                        },
                        new
                        {
                            ID = 4,
                            Color = "#72B5A5",
                            Name = "Certificate"
                        },
                        new
                        {
                            ID = 5,
                            Color = "#8DC5A7",
                            Name = "Gift Card"
                        }
                    );
                });

            // Amount is a decimal, and PaymentTypeID and PayoutBy are indexed for their foreign
            // keys. PayoutCategoryID is a required int with no relationship, so it is not checked
            // against payout_category.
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

            // Payout categories per branch and company; ParentId is an int? with no relationship.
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

            // Display switches per branch: mostly non-null bools, plus DisplayFontSize,
            // OrderNumbers and SlideshowSpeed as non-null ints.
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

            // BranchID is an optional, unbounded string; X, Y and TypeId are non-null ints.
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

            // AutoLogout is an int? and may be NULL; TimeClock is a non-null int.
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

            // Printer uses a 45-character string key. Copies is an int?, and VirtualReceiptID is
            // an optional string indexed for its foreign key.
            modelBuilder.Entity("ValdeTia.Models.Printer", b =>
                {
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

                    b.Property<string>("VirtualReceiptID");

                    b.HasKey("ID");

                    b.HasIndex("VirtualReceiptID");

                    b.ToTable("printer");
                });

            // PValue is a decimal?, and StartDate and EndDate are nullable. IsPeriod and Enabled
            // are non-null bools stored beside them.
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

            // Per-day times of a promotion: Day is a non-null int, and StartTime and EndTime are
            // nullable. PromotionID is required and indexed.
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

            // The row's own ID is the key, so the schema allows several names per promotion and
            // language.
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

            // MenuCategory.SalesCategoryID, MenuItem.SalesCategoryID and the detail tables'
            // SalesCategoryId hold these ids without any relationship.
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

            // Receipt layout switches and sizes. Every bool and int is NOT NULL, and HeaderText
            // and FooterText are unbounded optional strings.
            modelBuilder.Entity("ValdeTia.Models.SalesReceipt", b =>
                {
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

            // Entity Shift maps to table employee_calendar_event. Start and End are non-null.
            // StaffTypeID is an int? indexed for its foreign key, while StaffID and ShiftTypeID
            // are non-null ints with no relationship.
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

            // Named time slots per branch, with non-null Start and End and an int? ParentId that
            // has no relationship.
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

            // Staff uses an auto-increment int key. PosPin is required and capped at 32
            // characters, and FileID and ImageID are int? with no relationship. Salary is a
            // decimal and OtRate a double.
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

            // StaffTypeID is required and indexed for its foreign key. StaffID is a required int
            // with no relationship, so it is not checked against staff.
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

                    b.HasIndex("StaffTypeID");

                    b.ToTable("staff_permissions");
                });

            // The same permission switches as StaffPermissions, plus CompanyID, IsDeleted and
            // TimeInterval.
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

            // Sync records keyed by an unbounded string Id, with a required Action of up to 100
            // characters and an IsUploaded flag.
            modelBuilder.Entity("ValdeTia.Models.SyncData", b =>
                {
                    b.Property<string>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Action")
                        .IsRequired()
                        .HasMaxLength(100);

                    // HasColumnType sets the MySQL type directly. MEDIUMBLOB holds at most
                    // 16,777,215 bytes (2^24 − 1), so a 20 MB payload does not fit in Data.
                    b.Property<byte[]>("Data")
                        .IsRequired()
                        .HasColumnType("MEDIUMBLOB");

                    b.Property<bool>("IsUploaded");

                    // IsConcurrencyToken together with ValueGeneratedOnAddOrUpdate is how the
                    // model records the row version that Up creates. EF reads the generated value
                    // back after each insert and update.
                    b.Property<DateTime?>("LastUpdate")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate();

                    b.HasKey("Id");

                    b.ToTable("sync_data");
                });

            // Rate is a non-null double. TaxSectionId is a required int with no relationship, and
            // ParentId is an int? with none either.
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

            // Tip1 to Tip4 and GratutityPercentage are double? and may be NULL; IsTipBeforeTax is
            // a non-null bool.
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

            // VariantGroupID is required and indexed for its foreign key.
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

            // Variant groups per branch and company, with a required Icon and Unicode of up to 32
            // characters each.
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

            // FullName is required and ShortName optional. The row's own ID is the key, so several
            // names per group and language are allowed.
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

            // The same name layout for single variants, indexed on VariantID.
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

            // Number is required and capped at 10 characters.
            modelBuilder.Entity("ValdeTia.Models.Version", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Number")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("version");

                    // The single seed row has Id 1. A later model with a different Number here
                    // makes the next migration emit an update for that row.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            Number = "0.9.6"
                        }
                    );
                });

            // CloseOutReportID, KitchenReceiptID, LabelFormatID and SalesReceiptID are unbounded
            // optional strings with no relationship, so the database does not check them against
            // the report and receipt tables. ReceiptTypeID is a non-null int and OrderIndex an
            // int?.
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

                    b.Property<int>("ReceiptTypeID");

                    b.Property<string>("SalesReceiptID");

                    b.HasKey("ID");

                    b.ToTable("virtual_receipt");
                });

            // Void reasons per branch and company with a required Name; ParentId has no
            // relationship.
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

            // HasOne with only a type name gives the dependent no reference back to its principal,
            // while WithMany names the principal's collection, here Branch.OpenDays. Cascade makes
            // the database delete a branch's open days along with the branch.
            modelBuilder.Entity("ValdeTia.Models.BranchOpenDay", b =>
                {
                    b.HasOne("ValdeTia.Models.Branch")
                        .WithMany("OpenDays")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a card invoice deletes its lines (DetailsList) in the database.
            modelBuilder.Entity("ValdeTia.Models.CardInvoiceDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.CardInvoice")
                        .WithMany("DetailsList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a card order deletes its lines in the same way.
            modelBuilder.Entity("ValdeTia.Models.CardOrderDetails", b =>
                {
                    b.HasOne("ValdeTia.Models.CardOrder")
                        .WithMany("DetailsList")
                        .HasForeignKey("CardOrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Component", b =>
                {
                    // Deleting a composition deletes its components, and the next relationship
                    // takes their ComponentCostUnit rows with them.
                    b.HasOne("ValdeTia.Models.Composition")
                        .WithMany("ComponentList")
                        .HasForeignKey("CompositionID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting an inventory item also deletes every component that uses it.
                    // WithMany() with no name means InventoryItem has no collection of components;
                    // a component reaches the item through its InventoryItem navigation. Deleting
                    // item 9 removes every component of item 9 and every cost unit of those
                    // components.
                    b.HasOne("ValdeTia.Models.InventoryItem", "InventoryItem")
                        .WithMany()
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ComponentCostUnit", b =>
                {
                    // Cost units go with their component, whichever of the two cascades above
                    // removed it.
                    b.HasOne("ValdeTia.Models.Component")
                        .WithMany("CostUnits")
                        .HasForeignKey("ComponentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CompositionName", b =>
                {
                    // Names go with their composition.
                    b.HasOne("ValdeTia.Models.Composition")
                        .WithMany("NameList")
                        .HasForeignKey("CompositionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CostPrice", b =>
                {
                    // Deleting an inventory item deletes its cost rows (CostPriceList) as well as
                    // its components.
                    b.HasOne("ValdeTia.Models.InventoryItem")
                        .WithMany("CostPriceList")
                        .HasForeignKey("InventoryItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CreditCardTransaction", b =>
                {
                    // Card transactions hang off an invoice payment row through PaymentId.
                    // Deleting an invoice cascades to its payments and from them to these
                    // transactions; a transaction whose PaymentId is NULL is not reached.
                    b.HasOne("ValdeTia.Models.MapperInvoice_PaymentType")
                        .WithMany("CreditCardTransactions")
                        .HasForeignKey("PaymentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Customer", b =>
                {
                    // Deleting a branch tries to delete its customers and, through them, their
                    // addresses and phones. The delete fails if an order still references one of
                    // those customers, because Order.CustomerID is Restrict, and any order of that
                    // branch blocks it already through Order.BranchID.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is given for this optional key, so EF's default applies. The
                    // database refuses to delete a membership while a customer points at it, and
                    // EF sets MembershipID to null only on customers it is tracking.
                    b.HasOne("ValdeTia.Models.Membership", "Membership")
                        .WithMany("Customers")
                        .HasForeignKey("MembershipID");
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerAddress", b =>
                {
                    // Addresses go with their customer.
                    b.HasOne("ValdeTia.Models.Customer")
                        .WithMany("Addresses")
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.CustomerPhone", b =>
                {
                    // Phone numbers go with their customer.
                    b.HasOne("ValdeTia.Models.Customer")
                        .WithMany("PhoneNumbers")
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionDecoration", b =>
                {
                    // Deleting a section deletes its decorations (DecorationList).
                    b.HasOne("ValdeTia.Models.FloorSection")
                        .WithMany("DecorationList")
                        .HasForeignKey("SectionId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a floor_section_object deletes every decoration drawn from it.
                    // SectionObject gives the decoration a navigation to the object, and the
                    // object has no collection back.
                    b.HasOne("ValdeTia.Models.FloorSectionObject", "SectionObject")
                        .WithMany()
                        .HasForeignKey("SectionObjectId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionObject", b =>
                {
                    // Deleting an object type tries to cascade three levels: to every
                    // floor_section_object with that TypeId, to the tables and decorations drawn
                    // from those objects, and to the order-mapping rows of those tables. Deleting
                    // type 1, for example, reaches objects 1, 5 to 9, 11 and 12 of the seed.
                    b.HasOne("ValdeTia.Models.FloorSectionObjectType", "SectionObjectType")
                        .WithMany()
                        .HasForeignKey("TypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.FloorSectionTable", b =>
                {
                    // Deleting a section deletes its placed tables (TableList), and each of those
                    // takes its MapperFloorTable_Order row keyed by TableId.
                    b.HasOne("ValdeTia.Models.FloorSection")
                        .WithMany("TableList")
                        .HasForeignKey("SectionId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a floor_section_object deletes every placed table drawn from it.
                    b.HasOne("ValdeTia.Models.FloorSectionObject", "SectionObject")
                        .WithMany()
                        .HasForeignKey("SectionObjectId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // TableTypeId is optional and has no OnDelete, so the database refuses to
                    // delete a table type while a placed table uses it. EF clears TableTypeId only
                    // on tables it is tracking.
                    b.HasOne("ValdeTia.Models.FloorSectionTableType", "TableType")
                        .WithMany()
                        .HasForeignKey("TableTypeId");
                });

            modelBuilder.Entity("ValdeTia.Models.Invoice", b =>
                {
                    // Restrict means the database refuses to delete a branch while an invoice
                    // refers to it; nothing is cascaded or nulled.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // A staff member who created an invoice cannot be deleted while the invoice
                    // exists.
                    b.HasOne("ValdeTia.Models.Staff", "Staff")
                        .WithMany()
                        .HasForeignKey("CreatedBy")
                        .OnDelete(DeleteBehavior.Restrict);

                    // An order type used by any invoice cannot be deleted. That also stops the
                    // cascades from order_type into the company and tax mappings, because the
                    // failed delete takes none of them with it.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetails", b =>
                {
                    // Deleting an invoice deletes its lines, and each line takes its discounts,
                    // promotions, tax items, variants and modifiers through the cascades declared
                    // below.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("DetailsList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A menu item with invoice lines cannot be deleted. This also stops deletion
                    // of its menu category, because that delete cascades to the item and the
                    // cascade then runs into this Restrict.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsDiscount", b =>
                {
                    // Line discounts go with their invoice line.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("DiscountList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsPromotion", b =>
                {
                    // Promotion rows go with their invoice line.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("PromotionList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a promotion deletes these invoice rows. The order-side table uses
                    // Restrict for the same link, so the delete still fails while any order line
                    // refers to the promotion.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsTaxItem", b =>
                {
                    // Tax items go with their invoice line.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("TaxList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDetailsVariant", b =>
                {
                    // Variant rows go with their invoice line.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("VariantList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A variant on any invoice line cannot be deleted. Neither can its variant
                    // group, whose cascade would have to delete the variant.
                    b.HasOne("ValdeTia.Models.Variant", "Variant")
                        .WithMany()
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceDiscount", b =>
                {
                    // Invoice-level discounts go with the invoice.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("DiscountList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceModifierDetails", b =>
                {
                    // Modifier rows go with their invoice line.
                    b.HasOne("ValdeTia.Models.InvoiceDetails")
                        .WithMany("ModifierList")
                        .HasForeignKey("InvoiceDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A modifier item on any invoice line cannot be deleted, and neither can its
                    // modifier group, which cascades to its items.
                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.InvoiceTaxItem", b =>
                {
                    // Invoice tax rows go with the invoice.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("TaxList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_AdImage", b =>
                {
                    // Deleting a branch removes its ad-image links (AdImages).
                    b.HasOne("ValdeTia.Models.Branch")
                        .WithMany("AdImages")
                        .HasForeignKey("BranchId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting an image removes it from every branch's ad list; the branch rows
                    // themselves stay.
                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperBranch_OrderDetailDisplayFormat", b =>
                {
                    // Deleting a display format removes its links to every display setting.
                    b.HasOne("ValdeTia.Models.OrderDetailDisplayFormat", "OrderDetailDisplayFormat")
                        .WithMany()
                        .HasForeignKey("OrderDetailDisplayFormatId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a display setting removes its format links
                    // (OrderDetailDisplayFormats).
                    b.HasOne("ValdeTia.Models.PosDisplaySetting")
                        .WithMany("OrderDetailDisplayFormats")
                        .HasForeignKey("PosDisplaySettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCardInvoice_PaymentType", b =>
                {
                    // Deleting a card invoice removes its payment rows (PaymentList).
                    b.HasOne("ValdeTia.Models.CardInvoice")
                        .WithMany("PaymentList")
                        .HasForeignKey("CardInvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_OrderType", b =>
                {
                    // Deleting an order type removes its company switches, when the Restrict links
                    // from order and invoice allow the delete at all.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperCompany_PaymentType", b =>
                {
                    // Deleting a payment type removes its company switches.
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperFloorTable_Order", b =>
                {
                    // This optional link feeds FloorSectionTable.OrderList and has no OnDelete.
                    // The database therefore refuses to delete a placed table that a row here
                    // names through FloorSectionTableId, and EF clears the key only on tracked
                    // rows. A cascade from a section or an object into such a table fails the same
                    // way.
                    b.HasOne("ValdeTia.Models.FloorSectionTable")
                        .WithMany("OrderList")
                        .HasForeignKey("FloorSectionTableId");

                    // Deleting a placed table deletes the row keyed by its Id. FloorTable is the
                    // navigation here, and the table has no collection for this link.
                    b.HasOne("ValdeTia.Models.FloorSectionTable", "FloorTable")
                        .WithMany()
                        .HasForeignKey("TableId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperInvoice_PaymentType", b =>
                {
                    // Deleting an invoice deletes its payments (PaymentList), and with them their
                    // card transactions.
                    b.HasOne("ValdeTia.Models.Invoice")
                        .WithMany("PaymentList")
                        .HasForeignKey("InvoiceID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a payment type deletes every invoice payment of that type and their
                    // card transactions. Through the Payout relationship it also deletes every
                    // payout of that type.
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_ModifierGroup", b =>
                {
                    // Deleting a menu category removes its modifier-group links.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a modifier group removes its category links; the group's own items
                    // go through their own cascade.
                    b.HasOne("ValdeTia.Models.ModifierGroup", "ModifierGroup")
                        .WithMany()
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_Tax", b =>
                {
                    // Deleting a tax removes its category links; this table has no relationship to
                    // menu_category.
                    b.HasOne("ValdeTia.Models.Tax", "Tax")
                        .WithMany()
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuCategory_VariantGroup", b =>
                {
                    // Deleting a category removes its variant-group links.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a variant group removes its category links.
                    b.HasOne("ValdeTia.Models.VariantGroup", "VariantGroup")
                        .WithMany()
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_ModifierGroup", b =>
                {
                    // Deleting a menu item removes its modifier-group links (ModifierGroups).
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
                    // Deleting a menu item removes its printer links (Printers).
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("Printers")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a printer removes its menu-item links. PrinterMulti is the
                    // navigation from the link to the printer.
                    b.HasOne("ValdeTia.Models.Printer", "PrinterMulti")
                        .WithMany()
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_Tax", b =>
                {
                    // Deleting a menu item removes its tax links (Taxes).
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("Taxes")
                        .HasForeignKey("MenuItemId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a tax removes its menu-item links.
                    b.HasOne("ValdeTia.Models.Tax", "Tax")
                        .WithMany()
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenuItem_VariantGroup", b =>
                {
                    // Deleting a menu item removes its variant-group links (VariantGroups).
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany("VariantGroups")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a variant group removes its menu-item links as well as deleting its
                    // variants.
                    b.HasOne("ValdeTia.Models.VariantGroup", "VariantGroup")
                        .WithMany()
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuCategory", b =>
                {
                    // Deleting a category removes it from every menu.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a menu removes its category links (MenuCategories).
                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("MenuCategories")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperMenu_MenuItem", b =>
                {
                    // Deleting a menu removes its item links (MenuItems).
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
                    // Deleting a POS setting removes its language rows (Languages).
                    b.HasOne("ValdeTia.Models.PosOtherSetting")
                        .WithMany("Languages")
                        .HasForeignKey("PosOtherSettingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_Language", b =>
                {
                    // Deleting a printer removes its language rows.
                    b.HasOne("ValdeTia.Models.Printer")
                        .WithMany("Languages")
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPrinter_OrderType", b =>
                {
                    // Deleting a printer removes its order-type rows.
                    b.HasOne("ValdeTia.Models.Printer")
                        .WithMany("OrderTypes")
                        .HasForeignKey("PrinterID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuCategory", b =>
                {
                    // Deleting a category removes its promotion links.
                    b.HasOne("ValdeTia.Models.MenuCategory", "MenuCategory")
                        .WithMany()
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a promotion removes its category links (MenuCategories).
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany("MenuCategories")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperPromotion_MenuItem", b =>
                {
                    // Deleting a menu item removes its promotion links (PromotionList).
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

            modelBuilder.Entity("ValdeTia.Models.MapperStaff_StaffType", b =>
                {
                    // Deleting a staff member removes their type links (PermissionsList).
                    b.HasOne("ValdeTia.Models.Staff")
                        .WithMany("PermissionsList")
                        .HasForeignKey("StaffId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a staff type removes it from every staff member, deletes its
                    // StaffPermissions rows, and sets Shift.StaffTypeID to NULL.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MapperTax_OrderType", b =>
                {
                    // Deleting an order type removes its tax exclusions.
                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a tax removes its order-type rows, which the Tax side calls
                    // ExcludedOrderTypes.
                    b.HasOne("ValdeTia.Models.Tax")
                        .WithMany("ExcludedOrderTypes")
                        .HasForeignKey("TaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuCategoryName", b =>
                {
                    // Category names go with their category.
                    b.HasOne("ValdeTia.Models.MenuCategory")
                        .WithMany("NameList")
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItem", b =>
                {
                    // SetNull: deleting an image sets ImageID to NULL on its menu items. ImageID
                    // is an int?, which SetNull requires.
                    b.HasOne("ValdeTia.Models.Image", "Image")
                        .WithMany()
                        .HasForeignKey("ImageID")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Deleting a menu category tries to delete its menu items, even though
                    // MenuCategoryID is optional. The delete fails if any of those items has order
                    // or invoice lines.
                    b.HasOne("ValdeTia.Models.MenuCategory")
                        .WithMany("MenuItems")
                        .HasForeignKey("MenuCategoryID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItemName", b =>
                {
                    // Item names go with their item.
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("NameList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuItemPrice", b =>
                {
                    // Prices go with their item (PriceList).
                    b.HasOne("ValdeTia.Models.MenuItem")
                        .WithMany("PriceList")
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.MenuName", b =>
                {
                    // Menu names go with their menu.
                    b.HasOne("ValdeTia.Models.Menu")
                        .WithMany("NameList")
                        .HasForeignKey("MenuID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierDetails", b =>
                {
                    // A modifier item on any order line cannot be deleted.
                    b.HasOne("ValdeTia.Models.ModifierItem", "ModifierItem")
                        .WithMany()
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Modifier rows go with their order line.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("ModifierList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierGroupName", b =>
                {
                    // Group names go with their group.
                    b.HasOne("ValdeTia.Models.ModifierGroup")
                        .WithMany("NameList")
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierItem", b =>
                {
                    // Deleting a modifier group deletes its items (ModifierItems), and the
                    // Restrict links from order and invoice modifier rows can block that.
                    b.HasOne("ValdeTia.Models.ModifierGroup")
                        .WithMany("ModifierItems")
                        .HasForeignKey("ModifierGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.ModifierItemName", b =>
                {
                    // Item names go with their modifier item.
                    b.HasOne("ValdeTia.Models.ModifierItem")
                        .WithMany("NameList")
                        .HasForeignKey("ModifierItemID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Order", b =>
                {
                    // All five of Order's relationships are Restrict, so a branch, creating staff
                    // member (CreatedStaff), customer, order type or void reason cannot be deleted
                    // while an order refers to it.
                    b.HasOne("ValdeTia.Models.Branch", "Branch")
                        .WithMany()
                        .HasForeignKey("BranchID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.Staff", "CreatedStaff")
                        .WithMany()
                        .HasForeignKey("CreatedBy")
                        .OnDelete(DeleteBehavior.Restrict);

                    // CustomerID is optional, and an order with NULL here blocks nothing.
                    b.HasOne("ValdeTia.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("ValdeTia.Models.OrderType", "OrderType")
                        .WithMany()
                        .HasForeignKey("OrderTypeID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // VoidReasonId is optional in the same way; only orders that name a reason
                    // hold that reason in place.
                    b.HasOne("ValdeTia.Models.VoidReason", "VoidReason")
                        .WithMany()
                        .HasForeignKey("VoidReasonId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetails", b =>
                {
                    // A menu item on any order line cannot be deleted.
                    b.HasOne("ValdeTia.Models.MenuItem", "MenuItem")
                        .WithMany()
                        .HasForeignKey("MenuItemID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Deleting an order deletes its lines (DetailsList), and each line takes its
                    // modifiers, discounts, promotions, tax items and variants.
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("DetailsList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsDiscount", b =>
                {
                    // Line discounts go with their order line.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("DiscountList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsPromotion", b =>
                {
                    // Promotion rows go with their order line.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("PromotionList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Restrict here means a promotion on any order line cannot be deleted. This
                    // also stops the cascade that the promotion delete would send into invoice
                    // promotion rows.
                    b.HasOne("ValdeTia.Models.Promotion", "Promotion")
                        .WithMany()
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsTaxItem", b =>
                {
                    // Tax items go with their order line.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("TaxList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDetailsVariant", b =>
                {
                    // Variant rows go with their order line.
                    b.HasOne("ValdeTia.Models.OrderDetails")
                        .WithMany("VariantList")
                        .HasForeignKey("OrderDetailsID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A variant on any order line cannot be deleted.
                    b.HasOne("ValdeTia.Models.Variant", "Variant")
                        .WithMany()
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderDiscount", b =>
                {
                    // Order discounts go with the order.
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("DiscountList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.OrderTaxItem", b =>
                {
                    // Order tax rows go with the order.
                    b.HasOne("ValdeTia.Models.Order")
                        .WithMany("TaxList")
                        .HasForeignKey("OrderID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Payout", b =>
                {
                    // Deleting a payment type deletes its payouts.
                    b.HasOne("ValdeTia.Models.PaymentType", "PaymentType")
                        .WithMany()
                        .HasForeignKey("PaymentTypeID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a staff member deletes the payouts they made (PayoutByStaff),
                    // unless an order or invoice they created blocks the delete first.
                    b.HasOne("ValdeTia.Models.Staff", "PayoutByStaff")
                        .WithMany()
                        .HasForeignKey("PayoutBy")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Printer", b =>
                {
                    // VirtualReceiptID is optional and has no OnDelete, so the database refuses to
                    // delete a virtual receipt that a printer uses. EF clears the key only on
                    // printers it is tracking.
                    b.HasOne("ValdeTia.Models.VirtualReceipt", "VirtualReceipt")
                        .WithMany()
                        .HasForeignKey("VirtualReceiptID");
                });

            modelBuilder.Entity("ValdeTia.Models.PromotionDay", b =>
                {
                    // Days go with their promotion (DayList).
                    b.HasOne("ValdeTia.Models.Promotion")
                        .WithMany("DayList")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.PromotionName", b =>
                {
                    // Names go with their promotion.
                    b.HasOne("ValdeTia.Models.Promotion")
                        .WithMany("NameList")
                        .HasForeignKey("PromotionID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Shift", b =>
                {
                    // Deleting a staff type sets StaffTypeID to NULL on its shifts instead of
                    // deleting them.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("ValdeTia.Models.StaffPermissions", b =>
                {
                    // Deleting a staff type deletes its permission rows.
                    b.HasOne("ValdeTia.Models.StaffType", "StaffType")
                        .WithMany()
                        .HasForeignKey("StaffTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.Variant", b =>
                {
                    // Deleting a variant group deletes its variants (VariantList), unless a
                    // variant row on an order or invoice line blocks it.
                    b.HasOne("ValdeTia.Models.VariantGroup")
                        .WithMany("VariantList")
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.VariantGroupName", b =>
                {
                    // Group names go with their group.
                    b.HasOne("ValdeTia.Models.VariantGroup")
                        .WithMany("NameList")
                        .HasForeignKey("VariantGroupID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ValdeTia.Models.VariantName", b =>
                {
                    // Variant names go with their variant.
                    b.HasOne("ValdeTia.Models.Variant")
                        .WithMany("NameList")
                        .HasForeignKey("VariantID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
