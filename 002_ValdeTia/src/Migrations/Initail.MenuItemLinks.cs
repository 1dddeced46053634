/*
 * Creates three link tables that attach menu items to menu groups, modifier groups and printers,
 * each row pairing two IDs with an optional or required sort position. Each table's composite
 * primary key rejects a second row for the same pair, and every foreign key cascades, so deleting
 * a menu item, group, modifier group or printer row also deletes its link rows. The referenced
 * tables must already exist when these statements run, or creating the foreign keys fails.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class Initail : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Beyond the pairing, a row here can carry a price and a kitchen name for that item in
            // that group, each non-Unicode text of at most 100 characters; both may be null, like
            // SortOrder.
            migrationBuilder.CreateTable(
                name: "mapper__menu__menu_item",
                columns: table => new
                {
                    MenuID = table.Column<int>(nullable: false),
                    MenuItemID = table.Column<int>(nullable: false),
                    SortOrder = table.Column<int>(nullable: true),
                    MenuItemPrice = table.Column<string>(unicode: false, maxLength: 100, nullable: true),
                    MenuItemKitchenName = table.Column<string>(unicode: false, maxLength: 100, nullable: true)
                },
                constraints: table =>
                {
                    // Keyed on (MenuID, MenuItemID), so an item can appear at most once in a given
                    // group.
                    table.PrimaryKey("PK_mapper__menu__menu_item", x => new { x.MenuID, x.MenuItemID });
                    // MenuID points at the ID column of menu_group.
                    table.ForeignKey(
                        name: "FK_mapper__menu__menu_item_menu_group_MenuID",
                        column: x => x.MenuID,
                        principalTable: "menu_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu__menu_item_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_item__modifyier_group",
                columns: table => new
                {
                    MenuItemID = table.Column<int>(nullable: false),
                    ModifierGroupID = table.Column<int>(nullable: false),
                    SortOrder = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    // An item can be linked to each modifier group only once; SortOrder may stay
                    // null.
                    table.PrimaryKey("PK_mapper__menu_item__modifyier_group", x => new { x.MenuItemID, x.ModifierGroupID });
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__modifyier_group_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__modifyier_group_modifier_group_ModifierGr~",
                        column: x => x.ModifierGroupID,
                        principalTable: "modifier_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Unlike the other two tables, SortOrder here is required, and PrinterID is a string
            // of at most 255 non-Unicode characters rather than an int.
            migrationBuilder.CreateTable(
                name: "mapper__menu_item__printer",
                columns: table => new
                {
                    MenuItemID = table.Column<int>(nullable: false),
                    SortOrder = table.Column<int>(nullable: false),
                    PrinterID = table.Column<string>(unicode: false, maxLength: 255, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_item__printer", x => new { x.MenuItemID, x.PrinterID });
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__printer_menu_item_MenuItemID",
                        column: x => x.MenuItemID,
                        principalTable: "menu_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Printer IDs must match the Id column of mapper__company__printer, so a
                    // printer must have a row there before any item can be linked to it.
                    table.ForeignKey(
                        name: "FK_mapper__menu_item__printer_mapper__company__printer_PrinterID",
                        column: x => x.PrinterID,
                        principalTable: "mapper__company__printer",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
