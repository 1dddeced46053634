/*
 * Schema migration step that adds three two-column link tables of long IDs: label formats to
 * languages, company printers to menu categories, and sales receipts to languages. Each table gets
 * a composite primary key over both columns, which rules out duplicate pairs. It also gets one
 * cascading foreign key to the owning table.
 */
using ValdeTia.Models;

using Microsoft.EntityFrameworkCore.Infrastructure;

using Microsoft.EntityFrameworkCore.Migrations;



namespace ValdeTia.Migrations

{
    public partial class MultiPrinter : Migration

    {

        protected override void Up(MigrationBuilder migrationBuilder)

        {

            // Each row links one label format to one language, and neither ID may be null.
            migrationBuilder.CreateTable(

                name: "mapper__label_modifier__language",

                columns: table => new

                {

                    LabelFormatId = table.Column<long>(nullable: false),

                    LanguageId = table.Column<long>(nullable: false)

                },

                constraints: table =>

                {

                    // The composite key allows a label format to have many languages, but each
                    // pairing can appear only once.
                    table.PrimaryKey("PK_mapper__label_modifier__language", x => new { x.LabelFormatId, x.LanguageId });

                    // Only LabelFormatId is tied to a parent table here, so deleting a
                    // label_format row also deletes its language links.
                    table.ForeignKey(

                        name: "FK_mapper__label_modifier__language_label_format_LabelFormatId",

                        column: x => x.LabelFormatId,

                        principalTable: "label_format",

                        principalColumn: "Id",

                        onDelete: ReferentialAction.Cascade);

                });



            migrationBuilder.CreateTable(

                name: "mapper__menu_catetory__printer",

                columns: table => new

                {

                    PrinterID = table.Column<long>(nullable: false),

                    MenuCategoryID = table.Column<long>(nullable: false)

                },

                constraints: table =>

                {

                    // Key order is MenuCategoryID then PrinterID, the reverse of the column
                    // declarations, so the key's index sorts by category first.
                    table.PrimaryKey("PK_mapper__menu_catetory__printer", x => new { x.MenuCategoryID, x.PrinterID });

                    // The printer column points at mapper__company__printer, not at a printer
                    // table directly, and cascade removes the links when that row goes.
                    table.ForeignKey(

                        name: "FK_mapper__menu_catetory__printer_mapper__company__printer_Prin~",

                        column: x => x.PrinterID,

                        principalTable: "mapper__company__printer",

                        principalColumn: "Id",

                        onDelete: ReferentialAction.Cascade);

                });



            migrationBuilder.CreateTable(

                name: "mapper__sales_receipt__language",

                columns: table => new

                {

                    SalesReceiptID = table.Column<long>(nullable: false),

                    LanguageID = table.Column<long>(nullable: false)

                },

                constraints: table =>

                {

                    table.PrimaryKey("PK_mapper__sales_receipt__language", x => new { x.SalesReceiptID, x.LanguageID });

                    // Deleting a sales_receipt row removes its language links through the cascade.
                    table.ForeignKey(

                        name: "FK_mapper__sales_receipt__language_sales_receipt_SalesReceiptID",

                        column: x => x.SalesReceiptID,

                        principalTable: "sales_receipt",

                        principalColumn: "ID",

                        onDelete: ReferentialAction.Cascade);

                });

        }



    }

}
