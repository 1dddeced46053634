/*
 * Schema migration that adds an inventory status column to orders and a transaction type column to
 * credit card transactions; Down drops exactly the two columns Up adds, so the pair stays
 * reversible.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20220307155502_InventoryAndCredit")]
    public partial class InventoryAndCredit : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing order rows receive 0, because a non-nullable column needs a value for every
            // row already present.
            migrationBuilder.AddColumn<int>(
                name: "InventoryStatus",
                table: "order",
                nullable: false,
                defaultValue: 0);

            // Nullable, so existing transactions are left without a value.
            migrationBuilder.AddColumn<string>(
                name: "TransactionType",
                table: "credit_card_transaction",
                maxLength: 45,
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "InventoryStatus",
                table: "order");

            migrationBuilder.DropColumn(
                name: "TransactionType",
                table: "credit_card_transaction");
        }
    }
}
