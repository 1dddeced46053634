/*
 * Moves the database schema forward one step. It renames an invoice_details column, gives
 * order_details and invoice_details matching order-type columns, and creates two special-request
 * tables that point at existing detail and modifier rows. Each new foreign key column gets an
 * index. EF Core runs the steps in the order written.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class DetailsType : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new name differs from the old only in the case of one letter, so mappings and
            // raw SQL must use "SubtotalAmt" once this has run.
            migrationBuilder.RenameColumn(
                name: "SubTotalAmt",
                table: "invoice_details",
                newName: "SubtotalAmt");

            // The column is non-nullable, so the default is what lets it be added to a table that
            // already has rows: every existing order line gets false.
            migrationBuilder.AddColumn<bool>(
                name: "IsNotOriginalOrderType",
                table: "order_details",
                nullable: false,
                defaultValue: false);

            // Existing rows get 0. No foreign key is declared here, so 0 and any other value are
            // stored without being checked against another table.
            migrationBuilder.AddColumn<int>(
                name: "OrderTypeID",
                table: "order_details",
                nullable: false,
                defaultValue: 0);

            // This and the next column repeat the order_details pair on invoice_details, so both
            // detail tables carry the same order-type fields.
            migrationBuilder.AddColumn<bool>(
                name: "IsNotOriginalOrderType",
                table: "invoice_details",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "OrderTypeID",
                table: "invoice_details",
                nullable: false,
                defaultValue: 0);

            // ID is a string primary key with no generated value. Both link columns are nullable,
            // so a row may point at an invoice modifier detail, a modifier detail, both, or
            // neither.
            migrationBuilder.CreateTable(
                name: "SpecialRequestModifier",
                columns: table => new
                {
                    ID = table.Column<string>(nullable: false),
                    InvoiceModifierDetailsID = table.Column<string>(nullable: true),
                    ModifierDetailsID = table.Column<string>(nullable: true),
                    ModifierID = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    PrefixID = table.Column<int>(nullable: false),
                    Price = table.Column<decimal>(nullable: false),
                    Qty = table.Column<int>(nullable: false),
                    RequestID = table.Column<int>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SpecialRequestModifier", x => x.ID);
                    // Restrict means an invoice_modifier_details row cannot be deleted while any
                    // SpecialRequestModifier row still references it.
                    table.ForeignKey(
                        name: "FK_SpecialRequestModifier_invoice_modifier_details_InvoiceModif~",
                        column: x => x.InvoiceModifierDetailsID,
                        principalTable: "invoice_modifier_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_SpecialRequestModifier_modifier_details_ModifierDetailsID",
                        column: x => x.ModifierDetailsID,
                        principalTable: "modifier_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // A non-nullable Discriminator column is EF Core's table-per-hierarchy layout. More
            // than one entity type shares this table, and the column stores which type each row
            // is.
            migrationBuilder.CreateTable(
                name: "SpecialRequestOrderDetails",
                columns: table => new
                {
                    ID = table.Column<string>(nullable: false),
                    Discriminator = table.Column<string>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    OrderDetailsID = table.Column<string>(nullable: true),
                    PrefixID = table.Column<int>(nullable: false),
                    Price = table.Column<decimal>(nullable: false),
                    Qty = table.Column<int>(nullable: false),
                    RequestID = table.Column<int>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false),
                    InvoiceDetailsID = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SpecialRequestOrderDetails", x => x.ID);
                    // Restrict blocks deleting an invoice_details row that still has special
                    // requests. The same rule applies to order_details below.
                    table.ForeignKey(
                        name: "FK_SpecialRequestOrderDetails_invoice_details_InvoiceDetailsID",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_SpecialRequestOrderDetails_order_details_OrderDetailsID",
                        column: x => x.OrderDetailsID,
                        principalTable: "order_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each foreign key column is indexed. This lets lookups by parent row, including the
            // checks Restrict makes when a parent is deleted, avoid scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_SpecialRequestModifier_InvoiceModifierDetailsID",
                table: "SpecialRequestModifier",
                column: "InvoiceModifierDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_SpecialRequestModifier_ModifierDetailsID",
                table: "SpecialRequestModifier",
                column: "ModifierDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_SpecialRequestOrderDetails_InvoiceDetailsID",
                table: "SpecialRequestOrderDetails",
                column: "InvoiceDetailsID");

            // This is the last step. After it, both special-request tables have an index on every
            // column that references another table.
            migrationBuilder.CreateIndex(
                name: "IX_SpecialRequestOrderDetails_OrderDetailsID",
                table: "SpecialRequestOrderDetails",
                column: "OrderDetailsID");
        }
    }
}
