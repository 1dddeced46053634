/*
 * Reworks the database schema so that printers become standalone rows with string IDs rather than
 * per-company mapping rows. The Up method first empties and detaches the menu-item-to-printer
 * mapping, then drops the old mapping tables and changes several integer identity keys to strings.
 * It then creates the virtual receipt, printer and printer mapping tables, and finally re-points
 * the menu-item mapping at the new printer table. The steps run in this order because each drop,
 * create or foreign key needs the tables it touches to be in a matching state at that point.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190919165244_MultiPrinter")]
    public partial class MultiPrinter : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows are removed because their integer PrinterID values would not match any
            // row in the new printer table, which would make the foreign key added at the end
            // fail. With suppressTransaction set, this delete runs outside the migration
            // transaction, so it is not rolled back if a later step fails.
            migrationBuilder.Sql("DELETE FROM mapper__menu_item__printer", suppressTransaction: true);
            // The constraint has to go before mapper__company__printer is dropped below, since a
            // table cannot be dropped while a foreign key still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_mapper__menu_item__printer_mapper__company__printer_PrinterID",
                table: "mapper__menu_item__printer");

            migrationBuilder.DropTable(
                name: "mapper__kitchen_receipt__language");

            migrationBuilder.DropTable(
                name: "mapper__label_item__language");

            migrationBuilder.DropTable(
                name: "mapper__label_modifier__language");

            migrationBuilder.DropTable(
                name: "mapper__menu_catetory__printer");

            migrationBuilder.DropTable(
                name: "mapper__sales_receipt__language");

            migrationBuilder.DropTable(
                name: "mapper__company__printer");

            // Marking the column as a row version makes EF Core treat LastUpdate as a concurrency
            // token checked on updates.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // The ID becomes a string, and dropping the identity annotation removes
            // auto-increment, so new sales_receipt rows must be given their ID by the application.
            migrationBuilder.AlterColumn<string>(
                name: "ID",
                table: "sales_receipt",
                nullable: false,
                oldClrType: typeof(int))
                .OldAnnotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            // The column is converted while the table is empty and has no foreign key, so no
            // integer values need translating to the string keys of the new printer table.
            migrationBuilder.AlterColumn<string>(
                name: "PrinterID",
                table: "mapper__menu_item__printer",
                nullable: false,
                oldClrType: typeof(int));

            migrationBuilder.AlterColumn<string>(
                name: "Id",
                table: "label_format",
                nullable: false,
                oldClrType: typeof(int))
                .OldAnnotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            // Nullable, so existing kitchen_receipt rows stay valid without a value.
            migrationBuilder.AddColumn<string>(
                name: "CompanyID",
                table: "kitchen_receipt",
                maxLength: 36,
                nullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "ID",
                table: "close_out_report_setting",
                nullable: false,
                oldClrType: typeof(int))
                .OldAnnotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            // Unlike the tables converted above, this new table keeps an auto-increment integer
            // key.
            migrationBuilder.CreateTable(
                name: "pos_home_setting",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchID = table.Column<string>(nullable: true),
                    Color = table.Column<string>(nullable: true),
                    TypeId = table.Column<int>(nullable: false),
                    X = table.Column<int>(nullable: false),
                    Y = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_pos_home_setting", x => x.ID);
                });

            // Created before printer because printer's foreign key references this table's ID.
            migrationBuilder.CreateTable(
                name: "virtual_receipt",
                columns: table => new
                {
                    ID = table.Column<string>(nullable: false),
                    CloseOutReportID = table.Column<string>(nullable: true),
                    CompanyID = table.Column<string>(maxLength: 45, nullable: false),
                    KitchenReceiptID = table.Column<string>(nullable: true),
                    LabelFormatID = table.Column<string>(nullable: true),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    OrderIndex = table.Column<int>(nullable: true),
                    ReceiptTypeID = table.Column<int>(nullable: false),
                    SalesReceiptID = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // The receipt ID columns here are plain nullable strings with no foreign key
                    // constraints declared in this table.
                    table.PrimaryKey("PK_virtual_receipt", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "printer",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 45, nullable: false),
                    BranchID = table.Column<string>(maxLength: 45, nullable: false),
                    Copies = table.Column<int>(nullable: true),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    VirtualReceiptID = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_printer", x => x.ID);
                    // Cascade means deleting a virtual_receipt row also deletes its printers, and
                    // through the mapping tables below, their language and order-type rows. A
                    // printer with a null VirtualReceiptID is not linked to any receipt.
                    table.ForeignKey(
                        name: "FK_printer_virtual_receipt_VirtualReceiptID",
                        column: x => x.VirtualReceiptID,
                        principalTable: "virtual_receipt",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__printer__language",
                columns: table => new
                {
                    PrinterID = table.Column<string>(nullable: false),
                    LanguageID = table.Column<int>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The composite key stops the same language from being mapped twice to one
                    // printer, while OrderIndex records its position.
                    table.PrimaryKey("PK_mapper__printer__language", x => new { x.PrinterID, x.LanguageID });
                    table.ForeignKey(
                        name: "FK_mapper__printer__language_printer_PrinterID",
                        column: x => x.PrinterID,
                        principalTable: "printer",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

		    migrationBuilder.CreateTable(
		        name: "mapper__printer__order_type",
		        columns: table => new
		        {
		            PrinterID = table.Column<string>(nullable: false),
		            OrderTypeID = table.Column<int>(nullable: false)
		        },
		        constraints: table =>
		        {
		            // The composite key allows each order type at most once per printer.
		            table.PrimaryKey("PK_mapper__printer__order_type", x => new { x.PrinterID, x.OrderTypeID });
		            table.ForeignKey(
		                name: "FK_mapper__printer__order_type_printer_PrinterID",
		                column: x => x.PrinterID,
		                principalTable: "printer",
		                principalColumn: "ID",
		                onDelete: ReferentialAction.Cascade);
		        });

            // Supports lookups and cascade deletes from virtual_receipt to its printers.
            migrationBuilder.CreateIndex(
                name: "IX_printer_VirtualReceiptID",
                table: "printer",
                column: "VirtualReceiptID");

            // Restores the link from menu items to printers, now against the new table; deleting a
            // printer removes its menu-item mappings.
            migrationBuilder.AddForeignKey(
                name: "FK_mapper__menu_item__printer_printer_PrinterID",
                table: "mapper__menu_item__printer",
                column: "PrinterID",
                principalTable: "printer",
                principalColumn: "ID",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
