/*
 * Adds single-column indexes to the order, invoice and credit_card_transaction tables when applied
 * and drops them when reverted, altering the OnlineOrderStatus column in both directions.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20220121231251_OrderInvoiceIndex")]
    public partial class OrderInvoiceIndex : Migration
    {
        /// <summary>
        /// EF Core runs this when the database is migrated forward to this migration; each
        /// CreateIndex call gives the index name, the table and one column.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is altered before any index is created, so IX_order_OnlineOrderStatus is
            // built on the column in its altered form.
            migrationBuilder.AlterColumn<string>("OnlineOrderStatus", "order", nullable: true, oldClrType: typeof(string), oldNullable: true); migrationBuilder.CreateIndex("IX_order_CheckInTime", "order", "CheckInTime");
            migrationBuilder.CreateIndex("IX_order_IsOnlineOrder", "order", "IsOnlineOrder");
            migrationBuilder.CreateIndex("IX_order_OnlineOrderStatus", "order", "OnlineOrderStatus");
            migrationBuilder.CreateIndex("IX_order_OrderStatus", "order", "OrderStatus");

            migrationBuilder.CreateIndex("IX_invoice_CreatedBy", "invoice", "CreatedBy");
            migrationBuilder.CreateIndex("IX_invoice_OrderBy", "invoice", "OrderBy");
            migrationBuilder.CreateIndex("IX_invoice_OrderID", "invoice", "OrderID");
            migrationBuilder.CreateIndex("IX_invoice_Status", "invoice", "Status");

            migrationBuilder.CreateIndex("IX_credit_card_transaction_TransactionTime", "credit_card_transaction", "TransactionTime");
        }

        /// <summary>
        /// This runs when rolling back past this migration; each name must match the one used in
        /// Up, or the drop targets an index that does not exist.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex("IX_order_CheckInTime", "order");
            migrationBuilder.DropIndex("IX_order_IsOnlineOrder", "order");
            migrationBuilder.DropIndex("IX_order_OnlineOrderStatus", "order");
            migrationBuilder.DropIndex("IX_order_OrderStatus", "order");

            migrationBuilder.DropIndex("IX_invoice_CreatedBy", "invoice");
            migrationBuilder.DropIndex("IX_invoice_OrderBy", "invoice");
            migrationBuilder.DropIndex("IX_invoice_OrderID", "invoice");
            migrationBuilder.DropIndex("IX_invoice_Status", "invoice");

            migrationBuilder.DropIndex("IX_credit_card_transaction_TransactionTime", "credit_card_transaction");
            
            // This runs after every DropIndex, so the column is altered with no index on it,
            // mirroring the order of steps in Up.
            migrationBuilder.AlterColumn<string>("OnlineOrderStatus", "order", nullable: true, oldClrType: typeof(string), oldNullable: true);
        }
    }
}
