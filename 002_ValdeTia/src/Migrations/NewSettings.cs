/*
 * Evolves a MySQL database schema through Entity Framework Core. Most of the work reshapes
 * tips_setting: it changes the nullability of existing columns, adds rate, threshold and tip
 * columns, copies the old Tip1 to Tip4 values into the new percentage columns, and then drops the
 * old columns. It also adds a price column to modifier_item and makes the floor-table/order
 * mapping keyed by the (TableId, OrderId) pair. Finally it creates a prefix table with a child
 * table of per-language names, plus a standalone suggestions table. The steps in Up depend on
 * their order, because later SQL reads columns and tables that earlier steps create.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class NewSettings : Migration
    {
        /// <summary>
        /// Steps run in the order written. Reordering them can break the data copy, the primary key
        /// change or the foreign key creation.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Changes the column from a nullable double to a non-null decimal. Unlike the added
            // columns below, this alter supplies no default value for rows that currently hold
            // NULL.
            migrationBuilder.AlterColumn<decimal>(
                name: "GratutityPercentage",
                table: "tips_setting",
                nullable: false,
                oldClrType: typeof(double),
                oldNullable: true);

            // The CLR type stays int, so only the nullability changes here.
            migrationBuilder.AlterColumn<int>(
                name: "GratutityCondition",
                table: "tips_setting",
                nullable: false,
                oldClrType: typeof(int),
                oldNullable: true);

            // Makes the column nullable. No maxLength is passed for the new definition, so the old
            // 36-character limit is not carried over.
            migrationBuilder.AlterColumn<string>(
                name: "CompanyId",
                table: "tips_setting",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 36);

            migrationBuilder.AlterColumn<string>(
                name: "BranchId",
                table: "tips_setting",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 36);

            // New non-null columns are given a default so existing rows get 0 instead of the ALTER
            // failing on missing values. Every rate, threshold and tip amount added below starts at
            // 0 for existing settings.
            migrationBuilder.AddColumn<decimal>(
                name: "CreditCardTipRate",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            // This is the only integer among the added tips_setting columns, so its default is 0
            // rather than 0m.
            migrationBuilder.AddColumn<int>(
                name: "ServiceChargeCondition",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<decimal>(
                name: "ServiceChargePercentage",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            // Nothing is copied into the Amt columns, so every existing row ends with Tip1Amt
            // through Tip4Amt at 0.
            migrationBuilder.AddColumn<decimal>(
                name: "Tip1Amt",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            // This column must exist before the UPDATE below runs, because that statement writes
            // the old Tip1 value into it.
            migrationBuilder.AddColumn<decimal>(
                name: "Tip1Perc",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Tip2Amt",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Tip2Perc",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Tip3Amt",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Tip3Perc",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Tip4Amt",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Tip4Perc",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            // Added like the other new tips_setting columns, so existing rows start with a
            // threshold of 0.
            migrationBuilder.AddColumn<decimal>(
                name: "TipsThreshold",
                table: "tips_setting",
                nullable: false,
                defaultValue: 0m);

            // The four old tip columns are copied into the new Perc columns before they are dropped.
            migrationBuilder.Sql(@"UPDATE tips_setting SET Tip1Perc = COALESCE(Tip1, 0), Tip2Perc = COALESCE(Tip2, 0), Tip3Perc = COALESCE(Tip3, 0), Tip4Perc = COALESCE(Tip4, 0);");

            // The drops must follow the UPDATE. Once they run, the old values survive only in the
            // Perc columns. For example, a row with Tip1 NULL and Tip2 15 ends with Tip1Perc 0 and
            // Tip2Perc 15.
            migrationBuilder.DropColumn(
                name: "Tip1",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip2",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip3",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip4",
                table: "tips_setting");

            // Existing modifier items receive a second price of 0.
            migrationBuilder.AddColumn<decimal>(
                name: "Price2",
                table: "modifier_item",
                nullable: false,
                defaultValue: 0m);

            // OrderId has to be non-null before the raw SQL below makes it part of the primary
            // key. That is why this alter comes first.
            migrationBuilder.AlterColumn<string>(
                name: "OrderId",
                table: "mapper__floor_table__order",
                nullable: false,
                oldClrType: typeof(string),
                oldNullable: true);

            // Every existing mapping row starts with TableStatus 0.
            migrationBuilder.AddColumn<int>(
                name: "TableStatus",
                table: "mapper__floor_table__order",
                nullable: false,
                defaultValue: 0);
                  
             // Raw MySQL drops the old key and adds the composite one in a single ALTER.
             // Afterwards one table can map to several orders, but the same (TableId, OrderId)
             // pair cannot appear twice. Any existing duplicate pair makes this statement fail.
             migrationBuilder.Sql(@"ALTER TABLE mapper__floor_table__order DROP PRIMARY KEY, ADD PRIMARY KEY(TableId, OrderId);");

            // Holds the prefixes for special requests. ID is auto-increment, and OrderIndex sets
            // the display order.
            migrationBuilder.CreateTable(
                name: "special_request_prefix",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchID = table.Column<string>(nullable: true),
                    CompanyID = table.Column<string>(nullable: true),
                    Enabled = table.Column<bool>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    Type = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // Rows are identified only by the auto-increment ID. BranchID and CompanyID
                    // are plain nullable strings with no foreign key.
                    table.PrimaryKey("PK_special_request_prefix", x => x.ID);
                });

            // Holds five amount slots and five percentage slots per row, with IsDiscount as a
            // flag. The key is ID2, and the table has no foreign keys.
            migrationBuilder.CreateTable(
                name: "suggestions",
                columns: table => new
                {
                    ID2 = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Amt1 = table.Column<decimal>(nullable: false),
                    Amt2 = table.Column<decimal>(nullable: false),
                    Amt3 = table.Column<decimal>(nullable: false),
                    Amt4 = table.Column<decimal>(nullable: false),
                    Amt5 = table.Column<decimal>(nullable: false),
                    BranchID = table.Column<string>(nullable: true),
                    CompanyID = table.Column<string>(nullable: true),
                    IsDiscount = table.Column<bool>(nullable: false),
                    Perc1 = table.Column<decimal>(nullable: false),
                    Perc2 = table.Column<decimal>(nullable: false),
                    Perc3 = table.Column<decimal>(nullable: false),
                    Perc4 = table.Column<decimal>(nullable: false),
                    Perc5 = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_suggestions", x => x.ID2);
                });

            // Must be created after special_request_prefix, because its foreign key references
            // that table's ID.
            migrationBuilder.CreateTable(
                name: "special_request_prefix_name",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    LanguageID = table.Column<int>(nullable: false),
                    LocalName = table.Column<string>(nullable: true),
                    OnlineName = table.Column<string>(nullable: true),
                    OrderIndex = table.Column<int>(nullable: false),
                    ShortName = table.Column<string>(nullable: true),
                    SpecialRequestPrefixID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // Each name row has its own auto-increment ID. This lets one prefix own
                    // several names, such as one per LanguageID.
                    table.PrimaryKey("PK_special_request_prefix_name", x => x.ID);
                    // With Cascade, deleting a prefix row also deletes all of its name rows.
                    table.ForeignKey(
                        name: "FK_special_request_prefix_name_special_request_prefix_SpecialRe~",
                        column: x => x.SpecialRequestPrefixID,
                        principalTable: "special_request_prefix",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes the foreign key column so that finding the names for a given prefix does not
            // scan the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_special_request_prefix_name_SpecialRequestPrefixID",
                table: "special_request_prefix_name",
                column: "SpecialRequestPrefixID");
        }
    }
}
