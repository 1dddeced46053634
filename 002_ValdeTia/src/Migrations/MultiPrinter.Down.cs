/*
 * Reverts the MultiPrinter schema change on a MySQL database. It removes the printer,
 * printer-mapping, home-setting and virtual-receipt tables and the kitchen_receipt CompanyID
 * column. It turns several string key columns back into integers and recreates the per-company
 * printer table and the language mapping tables. It then points mapper__menu_item__printer back at
 * the recreated table. Steps run in order, so the old foreign key goes first and the new one is
 * added only after its principal table exists and its column has the matching type.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class MultiPrinter : Migration
    {
        /// <summary>
        /// Runs when this migration is rolled back and must leave the schema as the preceding
        /// migration expects it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removed before any table is dropped or PrinterID changes type, since a live
            // constraint on PrinterID would block both the drops and the string-to-int conversion.
            migrationBuilder.DropForeignKey(
                name: "FK_mapper__menu_item__printer_printer_PrinterID",
                table: "mapper__menu_item__printer");

            migrationBuilder.DropTable(
                name: "mapper__printer__language");

            migrationBuilder.DropTable(
                name: "mapper__printer__order_type");

            migrationBuilder.DropTable(
                name: "pos_home_setting");

            migrationBuilder.DropTable(
                name: "printer");

            migrationBuilder.DropTable(
                name: "virtual_receipt");

            // Any CompanyID values in kitchen_receipt are lost with the column, and restoring the
            // migration's Up cannot bring them back.
            migrationBuilder.DropColumn(
                name: "CompanyID",
                table: "kitchen_receipt");

            // Leaving out the row-version flag turns LastUpdate into an ordinary nullable DateTime
            // that the database no longer manages as a concurrency token.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);

            // Converting from string to int relies on every stored ID being integer text. The
            // identity annotation makes the database generate new IDs again.
            migrationBuilder.AlterColumn<int>(
                name: "ID",
                table: "sales_receipt",
                nullable: false,
                oldClrType: typeof(string))
                .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            // Becomes int with no value generation, so it can hold the integer Id of
            // mapper__company__printer that the foreign key added at the end refers to.
            migrationBuilder.AlterColumn<int>(
                name: "PrinterID",
                table: "mapper__menu_item__printer",
                nullable: false,
                oldClrType: typeof(string));

            // Same string-to-identity-int conversion as sales_receipt, here on the column named
            // Id.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "label_format",
                nullable: false,
                oldClrType: typeof(string))
                .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            migrationBuilder.AlterColumn<int>(
                name: "ID",
                table: "close_out_report_setting",
                nullable: false,
                oldClrType: typeof(string))
                .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            // Created before either foreign key that names it as principal, because both
            // constraints need this table and its Id key to exist.
            migrationBuilder.CreateTable(
                name: "mapper__company__printer",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    contact_id = table.Column<string>(maxLength: 36, nullable: false),
                    is_label_audo_print = table.Column<bool>(nullable: false),
                    kitchen_receipt_details = table.Column<string>(maxLength: 45, nullable: false),
                    company_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__company__printer", x => x.Id);
                });

            // Unlike the other recreated mapping tables, this key is a string of up to 36
            // characters and is not generated, so each insert must supply it.
            migrationBuilder.CreateTable(
                name: "mapper__kitchen_receipt__language",
                columns: table => new
                {
                    Id = table.Column<string>(maxLength: 36, nullable: false),
                    kitchen_receipt_id = table.Column<int>(nullable: false),
                    language_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__kitchen_receipt__language", x => x.Id);
                });

            // Id is an int without an identity annotation, so the database does not assign it.
            // This also holds for the two language mapping tables that follow.
            migrationBuilder.CreateTable(
                name: "mapper__label_item__language",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    language_id = table.Column<int>(nullable: false),
                    label_item_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_item__language", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "mapper__label_modifier__language",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    label_modifier_id = table.Column<int>(nullable: false),
                    language_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_modifier__language", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "mapper__sales_receipt__language",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    language_id = table.Column<int>(nullable: false),
                    sales_receipt_id = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__sales_receipt__language", x => x.Id);
                });

            // CompanyID is required, but menu_category_id and PrinterID may be null. A row with no
            // PrinterID belongs to no printer and is not affected by the cascade.
            migrationBuilder.CreateTable(
                name: "mapper__menu_catetory__printer",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    CompanyID = table.Column<int>(nullable: false),
                    menu_category_id = table.Column<int>(nullable: true),
                    PrinterID = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_catetory__printer", x => x.Id);
                    // Cascade delete means removing a mapper__company__printer row also removes
                    // every category mapping that points at it.
                    table.ForeignKey(
                        name: "FK_mapper__menu_catetory__printer_printer_PrinterID",
                        column: x => x.PrinterID,
                        principalTable: "mapper__company__printer",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes the foreign key column so lookups and cascades by PrinterID avoid a full
            // scan.
            migrationBuilder.CreateIndex(
                name: "IX_mapper__menu_catetory__printer_PrinterID",
                table: "mapper__menu_catetory__printer",
                column: "PrinterID");

            // Comes last because it needs both the int PrinterID from the earlier conversion and
            // the recreated principal table. Deleting a company printer cascades to its menu item
            // mappings.
            migrationBuilder.AddForeignKey(
                name: "FK_mapper__menu_item__printer_mapper__company__printer_PrinterID",
                table: "mapper__menu_item__printer",
                column: "PrinterID",
                principalTable: "mapper__company__printer",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
