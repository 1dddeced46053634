/*
 * Undoes the AddCCTransaction schema changes by dropping the credit card transaction table,
 * removing the invoice-payment IsVoided column and making InventoryGroupID required again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class AddCCTransaction : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "credit_card_transaction");

            migrationBuilder.DropColumn(
                name: "IsVoided",
                table: "mapper__invoice__payment_type");

            // Existing rows with a null InventoryGroupID must be given a value first, because a
            // NOT NULL column cannot hold nulls.
            migrationBuilder.AlterColumn<int>(
                name: "InventoryGroupID",
                table: "inventory_item",
                nullable: false,
                oldClrType: typeof(int),
                oldNullable: true);
        }
    }
}
