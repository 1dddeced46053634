/*
 * Schema migration that links credit card transactions to rows of the
 * mapper__card_invoice__payment_type table through a new optional column, indexes that column and
 * records the new schema number in the version table; Down undoes each step.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210413185245_CreditMapper")]
    public partial class CreditMapper : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing transaction rows stay valid with null in the new column.
            migrationBuilder.AddColumn<string>(
                name: "MapperCardInvoice_PaymentTypeID",
                table: "credit_card_transaction",
                nullable: true);

            // Updates only the version row whose Id is 1.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.33");

            migrationBuilder.CreateIndex(
                name: "IX_credit_card_transaction_MapperCardInvoice_PaymentTypeID",
                table: "credit_card_transaction",
                column: "MapperCardInvoice_PaymentTypeID");

            // With Restrict, deleting a mapper row still referenced by a transaction fails instead
            // of cascading.
            migrationBuilder.AddForeignKey(
                name: "FK_credit_card_transaction_mapper__card_invoice__payment_type_M~",
                table: "credit_card_transaction",
                column: "MapperCardInvoice_PaymentTypeID",
                principalTable: "mapper__card_invoice__payment_type",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverse order of Up: the foreign key goes first, then the index, then the column
            // both depend on.
            migrationBuilder.DropForeignKey(
                name: "FK_credit_card_transaction_mapper__card_invoice__payment_type_M~",
                table: "credit_card_transaction");

            migrationBuilder.DropIndex(
                name: "IX_credit_card_transaction_MapperCardInvoice_PaymentTypeID",
                table: "credit_card_transaction");

            migrationBuilder.DropColumn(
                name: "MapperCardInvoice_PaymentTypeID",
                table: "credit_card_transaction");

            // Restores the version number that Up replaced.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.32");
        }
    }
}
