/*
 * Creates three link tables when the migration is applied: menu to menu category, menu category to
 * modifier group, and company to order type. Each table holds only two non-null integer ID
 * columns, and that pair forms the primary key, so a given pairing can be stored just once.
 * Cascading foreign keys delete link rows when the row they refer to is deleted. The principal
 * tables named here must exist before these statements run, because each foreign key points at
 * their ID column.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations {
    public partial class Initail : Migration {
        protected override void Up(MigrationBuilder migrationBuilder) {
            migrationBuilder.CreateTable(
                name: "mapper__menu__menu_category",
                columns: table => new {
                    MenuID = table.Column<int>(nullable: false),
                    MenuCategoryID = table.Column<int>(nullable: false)
                },
                constraints: table => {
                    // Composite key on (MenuID, MenuCategoryID): inserting the pair (3, 7) twice
                    // fails, while (3, 8) is stored as a separate row.
                    table.PrimaryKey("PK_mapper__menu__menu_category", x => new { x.MenuID, x.MenuCategoryID });
                    // Deleting a menu_category row deletes every link row that points at it and
                    // leaves the menu_group row untouched.
                    table.ForeignKey(
                        name: "FK_mapper__menu__menu_category_menu_category_MenuCategoryID",
                        column: x => x.MenuCategoryID,
                        principalTable: "menu_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // MenuID refers to the menu_group table, so the column name and the principal
                    // table name differ.
                    table.ForeignKey(
                        name: "FK_mapper__menu__menu_category_menu_group_MenuID",
                        column: x => x.MenuID,
                        principalTable: "menu_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__menu_category__modifyier_group",
                columns: table => new {
                    MenuCategoryID = table.Column<int>(nullable: false),
                    ModifierGroupID = table.Column<int>(nullable: false)
                },
                constraints: table => {
                    // Same two-column key pattern, allowing one row per pair of menu category and
                    // modifier group.
                    table.PrimaryKey("PK_mapper__menu_category__modifyier_group", x => new { x.MenuCategoryID, x.ModifierGroupID });
                    table.ForeignKey(
                        name: "FK_mapper__menu_category__modifyier_group_menu_category_MenuCat~",
                        column: x => x.MenuCategoryID,
                        principalTable: "menu_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // The constraint name is used exactly as written, trailing tilde included, so
                    // any later operation that drops or alters it must use this same name.
                    table.ForeignKey(
                        name: "FK_mapper__menu_category__modifyier_group_modifier_group_Modifi~",
                        column: x => x.ModifierGroupID,
                        principalTable: "modifier_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__company__order_type",
                columns: table => new {
                    CompanyID = table.Column<int>(nullable: false),
                    OrderTypeID = table.Column<int>(nullable: false)
                },
                constraints: table => {
                    // CompanyID is part of the key, but no foreign key is declared for it here, so
                    // this table's constraints accept any integer in that column.
                    table.PrimaryKey("PK_mapper__company__order_type", x => new { x.CompanyID, x.OrderTypeID });
                    // Removing an order_type row cascades to all of its company links.
                    table.ForeignKey(
                        name: "FK_mapper__company__order_type_order_type_OrderTypeID",
                        column: x => x.OrderTypeID,
                        principalTable: "order_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
