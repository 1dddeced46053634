/*
 * Creates four link tables in the database, each pairing one owning row (a printer, a kitchen
 * receipt or a label format) with language or order-type IDs. Each table uses the two columns
 * together as its primary key and has a foreign key on the owning side only. That foreign key
 * cascades on delete, so removing the owner also removes its links.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using ValdeTia.Models;




namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190919165244_MultiPrinter")]
    public partial class MultiPrinter : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. The tables are independent, so the order of the four
        /// CreateTable calls does not matter.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both columns are DECIMAL(19, 0), whole numbers of up to 19 digits, which matches the
            // ID type of the referenced tables.
            migrationBuilder.CreateTable(
                name: "MAPPER__PRINTER__LANGUAGE",
                columns: table => new
                {
                    PrinterID = table.Column<decimal>(type: "DECIMAL(19, 0) ", nullable: false),
                    LanguageID = table.Column<decimal>(type: "DECIMAL(19, 0) ", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets a printer have many languages but stops a pair
                    // repeating. For example, rows (5,1) and (5,2) can both exist, but inserting
                    // (5,1) again fails.
                    table.PrimaryKey("PK_mapper__printer__language", x => new { x.PrinterID, x.LanguageID });
                    // Only PrinterID is constrained, so LanguageID values are not checked against
                    // any table here. Deleting printer 5 removes all of its mapping rows.
                    table.ForeignKey(
                        name: "FK_mapper__printer__language_printer_PrinterID",
                        column: x => x.PrinterID,
                        principalTable: "printer",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Follows the same pattern, linking printers to order-type IDs.
            migrationBuilder.CreateTable(
                name: "MAPPER__PRINTER__ORDER_TYPE",
                columns: table => new
                {
                    PrinterID = table.Column<decimal>(type: "DECIMAL(19, 0) ", nullable: false),
                    OrderTypeID = table.Column<decimal>(type: "DECIMAL(19, 0) ", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__printer__order_type", x => new { x.PrinterID, x.OrderTypeID });
                    table.ForeignKey(
                        name: "FK_mapper__printer__order_type_printer_PrinterID",
                        column: x => x.PrinterID,
                        principalTable: "printer",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "MAPPER__KITCHEN_RECEIPT__LANGUAGE",
                columns: table => new
                {
                    KitchenReceiptId = table.Column<decimal>(type: "DECIMAL(19, 0) ", nullable: false),
                    LanguageId = table.Column<decimal>(type: "DECIMAL(19, 0) ", nullable: false)
                },
                constraints: table =>
                {
                    // The key columns here are named with "Id" rather than "ID", matching
                    // kitchen_receipt's "Id" column.
                    table.PrimaryKey("PK_mapper__kitchen_receipt__language", x => new { x.KitchenReceiptId, x.LanguageId });
                    table.ForeignKey(
                        name: "FK_mapper__kitchen_receipt__language_kitchen_receipt_KitchenRec~",
                        column: x => x.KitchenReceiptId,
                        principalTable: "kitchen_receipt",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The table name says label item, but its key column and foreign key point at
            // label_format.Id.
            migrationBuilder.CreateTable(
                name: "MAPPER__LABEL_ITEM__LANGUAGE",
                columns: table => new
                {
                    LabelFormatId = table.Column<decimal>(type: "DECIMAL(19, 0) ", nullable: false),
                    LanguageId = table.Column<decimal>(type: "DECIMAL(19, 0) ", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__label_item__language", x => new { x.LabelFormatId, x.LanguageId });
                    table.ForeignKey(
                        name: "FK_mapper__label_item__language_label_format_LabelFormatId",
                        column: x => x.LabelFormatId,
                        principalTable: "label_format",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
