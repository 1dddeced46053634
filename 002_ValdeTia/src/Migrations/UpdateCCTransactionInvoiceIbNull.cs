/*
 * Lets credit_card_transaction.InvoiceId be null, keeping its 36-character limit. Up applies the
 * change and Down restores the required column.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class UpdateCCTransactionInvoiceIbNull : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // After this, a transaction row can be saved without an invoice.
            migrationBuilder.AlterColumn<string>(
                name: "InvoiceId",
                table: "credit_card_transaction",
                maxLength: 36,
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 36);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rows with a null InvoiceId need a value before reverting, because the column becomes
            // NOT NULL again.
            migrationBuilder.AlterColumn<string>(
                name: "InvoiceId",
                table: "credit_card_transaction",
                maxLength: 36,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 36,
                oldNullable: true);
        }
    }
}
