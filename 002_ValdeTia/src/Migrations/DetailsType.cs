using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210217223358_DetailsType")]
    public partial class DetailsType : Migration
    {
        /// <summary>
        /// Applies the DetailsType schema step: marks order and invoice lines with an order type
        /// and adds special-request tables for order lines and modifiers.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old and new names differ only in the case of one letter. The model property must
            // use the new spelling, or EF will look for a column that no longer exists.
            migrationBuilder.RenameColumn(
                name: "SubTotalAmt",
                table: "invoice_details",
                newName: "SubtotalAmt");

            // Existing order lines get false, so every line present before this step counts as
            // keeping its original order type.
            migrationBuilder.AddColumn<bool>(
                name: "IsNotOriginalOrderType",
                table: "order_details",
                nullable: false,
                defaultValue: false);

            // Existing rows get 0. No foreign key is declared here, so 0 need not match any order
            // type row, and readers must tolerate it.
            migrationBuilder.AddColumn<int>(
                name: "OrderTypeID",
                table: "order_details",
                nullable: false,
                defaultValue: 0);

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

            // The tables it references must already exist before this runs.
            migrationBuilder.CreateTable(
                name: "SpecialRequestModifier",
                columns: table => new
                {
                    ID = table.Column<string>(nullable: false),
                    InvoiceModifierDetailsID = table.Column<string>(nullable: true),
                    ModifierDetailsID = table.Column<int>(nullable: false),
                    QtyOpt = table.Column<decimal>(nullable: false),
                    UnitPriceOpt = table.Column<decimal>(nullable: false),
                    OptPrefix = table.Column<int>(nullable: false),
                    PrefixOpt = table.Column<int>(nullable: false),
                    ModifierCode = table.Column<string>(nullable: true),
                    ModifierName = table.Column<string>(nullable: true),
                    ModifierNameLang = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // ID is a non-null string key, so the application must supply its value on
                    // insert.
                    table.PrimaryKey("PK_SpecialRequestModifier", x => x.ID);
                    // This name ends in "~" because the provider cut it to fit MySQL's identifier
                    // length limit. Later migrations must use it exactly to drop the key.
                    table.ForeignKey(
                        name: "FK_SpecialRequestModifier_invoice_modifier_details_InvoiceModif~",
                        column: x => x.InvoiceModifierDetailsID,
                        principalTable: "invoice_modifier_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    // This column is not nullable, so every special-request modifier must point at
                    // an existing modifier_details row. Restrict blocks deleting that row while it
                    // is referenced.
                    table.ForeignKey(
                        name: "FK_SpecialRequestModifier_modifier_details_ModifierDetailsID",
                        column: x => x.ModifierDetailsID,
                        principalTable: "modifier_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "SpecialRequestOrderDetails",
                columns: table => new
                {
                    ID = table.Column<string>(nullable: false),
                    InvoiceDetailsID = table.Column<string>(nullable: true),
                    ItemID = table.Column<int>(nullable: false),
                    QtyOrd = table.Column<decimal>(nullable: false),
                    Nom = table.Column<decimal>(nullable: false),
                    StockBal = table.Column<int>(nullable: false),
                    StockUnit = table.Column<int>(nullable: false),
                    Unit = table.Column<string>(nullable: true),
                    SpecReq = table.Column<string>(nullable: false),
                    OrderDetailsID = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // InvoiceDetailsID and OrderDetailsID are both nullable, so a row may link to
                    // an invoice line, an order line, both, or neither. SpecReq is required.
                    table.PrimaryKey("PK_SpecialRequestOrderDetails", x => x.ID);
                    table.ForeignKey(
                        name: "FK_SpecialRequestOrderDetails_invoice_details_InvoiceDetailsID",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict makes deleting an order line fail while special requests still
                    // reference it. Delete the requests first.
                    table.ForeignKey(
                        name: "FK_SpecialRequestOrderDetails_order_details_OrderDetailsID",
                        column: x => x.OrderDetailsID,
                        principalTable: "order_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // These indexes come after both tables because each one needs its table to exist.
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

            migrationBuilder.CreateIndex(
                name: "IX_SpecialRequestOrderDetails_OrderDetailsID",
                table: "SpecialRequestOrderDetails",
                column: "OrderDetailsID");
        }
    }
}
