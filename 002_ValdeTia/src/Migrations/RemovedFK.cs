/*
 * An Entity Framework Core migration that changes the delete rule on the foreign key from
 * invoice_details.OrderDetailsId to order_details.ID. Up swaps the key for one that restricts
 * deletes, and Down adds it back with cascade.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(ValdeTia.Models.SolmerenDbContext))]
    [Migration("20210607222530_RemovedFK")]
    public partial class RemovedFK : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The drop must run before the add, since the new key reuses this exact name on the
            // same table.
            migrationBuilder.DropForeignKey(name: "FK_invoice_details_order_details_OrderDetailsId", table: "invoice_details");

            // The key comes back without cascade, as the model of this migration shows.
            migrationBuilder.AddForeignKey(
                name: "FK_invoice_details_order_details_OrderDetailsId",
                table: "invoice_details",
                column: "OrderDetailsId",
                principalTable: "order_details",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // With cascade, deleting an order_details row also deletes the invoice_details rows
            // that point to it. Under Restrict, that delete is refused instead.
            migrationBuilder.AddForeignKey(name: "FK_invoice_details_order_details_OrderDetailsId", table: "invoice_details", column: "OrderDetailsId", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade, onUpdate: ReferentialAction.NoAction);
        }
    }
}
