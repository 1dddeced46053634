/*
 * Creates four mapping tables for an EF Core migration's Up step: promotions to menu categories,
 * sales receipts to languages, staff to staff types, and menu categories to taxes. Each table is
 * keyed by the pair of IDs it links, so any given pair can appear only once. Each foreign key
 * declared here cascades deletes from the referenced table. The menu_category, promotion,
 * sales_receipt, staff_type and tax tables must already exist when Up runs, since these foreign
 * keys name them.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class Initail : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "mapper__promotion__menu_category",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false),
                    PromotionID = table.Column<int>(nullable: false),
                    MenuCategoryID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The key lists MenuCategoryID before PromotionID. The ID column is not part
                    // of the key and gets no identity setting here.
                    table.PrimaryKey("PK_mapper__promotion__menu_category", x => new { x.MenuCategoryID, x.PromotionID });
                    // Deleting a menu category deletes its rows in this table, and deleting a
                    // promotion does the same through the next key, so no row outlives either
                    // side.
                    table.ForeignKey(
                        name: "FK_mapper__promotion__menu_category_menu_category_MenuCategoryID",
                        column: x => x.MenuCategoryID,
                        principalTable: "menu_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__promotion__menu_category_promotion_PromotionID",
                        column: x => x.PromotionID,
                        principalTable: "promotion",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__sales_receipt__language",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false),
                    SalesReceiptID = table.Column<int>(nullable: false),
                    LanguageID = table.Column<int>(nullable: false),
                    Header = table.Column<string>(unicode: false, maxLength: 100, nullable: true),
                    Footer = table.Column<string>(unicode: false, maxLength: 100, nullable: true)
                },
                constraints: table =>
                {
                    // There is one row per receipt and language pair, holding that language's
                    // header and footer text, each null or up to 100 non-Unicode characters.
                    table.PrimaryKey("PK_mapper__sales_receipt__language", x => new { x.SalesReceiptID, x.LanguageID });
                    // Only the receipt side cascades; LanguageID is stored without a foreign key
                    // in this call.
                    table.ForeignKey(
                        name: "FK_mapper__sales_receipt__language_sales_receipt_SalesReceiptID",
                        column: x => x.SalesReceiptID,
                        principalTable: "sales_receipt",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__staff__staff_type",
                columns: table => new
                {
                    StaffId = table.Column<int>(nullable: false),
                    StaffTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // This table has no ID column, and its key is just the staff and staff type
                    // pair. StaffId gets no foreign key here, while removing a staff type deletes
                    // its links.
                    table.PrimaryKey("PK_mapper__staff__staff_type", x => new { x.StaffId, x.StaffTypeId });
                    table.ForeignKey(
                        name: "FK_mapper__staff__staff_type_staff_type_StaffTypeId",
                        column: x => x.StaffTypeId,
                        principalTable: "staff_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_category__tax",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false),
                    MenuCategoryId = table.Column<int>(nullable: false),
                    TaxId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The key pairs category with tax, so for example category 3 with tax 7 may
                    // appear only once; ID lies outside the key.
                    table.PrimaryKey("PK_mapper__menu_category__tax", x => new { x.MenuCategoryId, x.TaxId });
                    // This key references the tax table's column spelled Id, unlike the ID used
                    // for the other principal tables.
                    table.ForeignKey(
                        name: "FK_mapper__menu_category__tax_tax_TaxId",
                        column: x => x.TaxId,
                        principalTable: "tax",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
