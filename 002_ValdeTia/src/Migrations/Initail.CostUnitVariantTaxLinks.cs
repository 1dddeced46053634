/*
 * Creates three tables: one linking taxes to order types, one linking menu categories to variant
 * groups, and a component_cost_unit table keyed by component and variant. Each table's primary key
 * spans both of its columns, so a given pair can be stored only once. Foreign keys cascade, so
 * deleting a referenced row also deletes the rows that point to it. The principal tables named in
 * the foreign keys must already exist when this runs.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class Initail : Migration
    {
        /// <summary>
        /// The three CreateTable calls only reference tables outside this method, so their order
        /// relative to each other does not matter.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "mapper__tax__order_type",
                columns: table => new
                {
                    TaxId = table.Column<int>(nullable: false),
                    OrderTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // Composite key: inserting tax 3 with order type 5 a second time fails, while
                    // tax 3 with order type 6 is accepted.
                    table.PrimaryKey("PK_mapper__tax__order_type", x => new { x.TaxId, x.OrderTypeId });
                    // The principal column is spelled "ID" here and "Id" for tax below; each
                    // string must match the actual column name in its principal table.
                    table.ForeignKey(
                        name: "FK_mapper__tax__order_type_order_type_OrderTypeId",
                        column: x => x.OrderTypeId,
                        principalTable: "order_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__tax__order_type_tax_TaxId",
                        column: x => x.TaxId,
                        principalTable: "tax",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Columns here are int, the type of the principal ID columns; MySQL rejects a foreign
            // key whose column type differs from its principal's.
            migrationBuilder.CreateTable(
                name: "mapper__menu_category__variant_group",
                columns: table => new
                {
                    MenuCategoryID = table.Column<int>(nullable: false),
                    VariantGroupID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__menu_category__variant_group", x => new { x.MenuCategoryID, x.VariantGroupID });
                    // The trailing ~ is part of the stored constraint name, so a later migration
                    // that drops or renames this key must use this exact string.
                    table.ForeignKey(
                        name: "FK_mapper__menu_category__variant_group_menu_category_MenuCateg~",
                        column: x => x.MenuCategoryID,
                        principalTable: "menu_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__menu_category__variant_group_variant_group_VariantGr~",
                        column: x => x.VariantGroupID,
                        principalTable: "variant_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // VariantId is a long and, unlike ComponentId, has no foreign key, so the database
            // does not check its values against any table.
            migrationBuilder.CreateTable(
                name: "component_cost_unit",
                columns: table => new
                {
                    ComponentId = table.Column<int>(nullable: false),
                    VariantId = table.Column<long>(nullable: false)
                },
                constraints: table =>
                {
                    // Because ComponentId comes first in the key, the key's index also serves
                    // lookups of all variant rows for one component.
                    table.PrimaryKey("PK_component_cost_unit", x => new { x.ComponentId, x.VariantId });
                    table.ForeignKey(
                        name: "FK_component_cost_unit_component_ComponentId",
                        column: x => x.ComponentId,
                        principalTable: "component",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
