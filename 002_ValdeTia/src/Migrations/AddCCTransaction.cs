using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190530194637_AddCCTransaction")]
    public partial class AddCCTransaction : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing payment rows get false, so they stay valid under the non-null constraint.
            // This IsVoided is a bool, while the one on credit_card_transaction is an int. Code
            // comparing the two must convert between them.
            migrationBuilder.AddColumn<bool>(
                name: "IsVoided",
                table: "mapper__invoice__payment_type",
                nullable: false,
                defaultValue: false);

            // Making the column nullable only loosens the rule, so existing rows need no change.
            // Code reading InventoryGroupID must now handle null.
            migrationBuilder.AlterColumn<int>(
                name: "InventoryGroupID",
                table: "inventory_item",
                nullable: true,
                oldClrType: typeof(int));

            // Id, TerminalId and InvoiceId hold up to 36 characters, which fits a GUID string such
            // as "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx". Most text columns are non-null, so
            // inserts must supply at least an empty string.
            migrationBuilder.CreateTable(
                name: "credit_card_transaction",
                columns: table => new
                {
                    Id = table.Column<string>(maxLength: 36, nullable: false),
                    TerminalId = table.Column<string>(maxLength: 36, nullable: false),
                    InvoiceId = table.Column<string>(maxLength: 36, nullable: false),
                    ReciptNumber = table.Column<string>(maxLength: 10, nullable: true),
                    PaymentId = table.Column<int>(nullable: false),
                    CreateAt = table.Column<int>(nullable: false),
                    UpdateAt = table.Column<int>(nullable: false),
                    Amount = table.Column<decimal>(nullable: false),
                    TipAmount = table.Column<decimal>(nullable: false),
                    BatchNumber = table.Column<string>(maxLength: 45, nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false),
                    CardName = table.Column<string>(maxLength: 45, nullable: false),
                    AccountNumber = table.Column<string>(maxLength: 45, nullable: false),
                    CardType = table.Column<string>(maxLength: 45, nullable: false),
                    IsManual = table.Column<bool>(nullable: false),
                    RrnNumber = table.Column<string>(maxLength: 45, nullable: false),
                    SequenceNumber = table.Column<string>(maxLength: 45, nullable: false),
                    ExtraData = table.Column<string>(maxLength: 45, nullable: false),
                    TotalAmount = table.Column<decimal>(nullable: false),
                    AmountWithTips = table.Column<decimal>(nullable: false),
                    TransactionDate = table.Column<DateTime>(nullable: false),
                    TransactionId = table.Column<string>(nullable: true),
                    IsVoided = table.Column<int>(nullable: false),
                    ExtraData2 = table.Column<string>(maxLength: 45, nullable: false),
                    ExtraData3 = table.Column<string>(maxLength: 45, nullable: false),
                    ExtraData4 = table.Column<string>(maxLength: 45, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_credit_card_transaction", x => x.Id);
                    // Deleting a row in mapper__invoice__payment_type also deletes its card
                    // transactions. PaymentId is an int, so it must match the type of that table's
                    // ID column.
                    table.ForeignKey(
                        name: "FK_credit_card_transaction_mapper__invoice__payment_type_Paymen~",
                        column: x => x.PaymentId,
                        principalTable: "mapper__invoice__payment_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Index on the foreign key column. Payment-to-transaction lookups and the cascade
            // delete from a payment both filter on PaymentId. Nothing here makes it unique, so one
            // payment can hold several card transactions.
            migrationBuilder.CreateIndex(
                name: "IX_credit_card_transaction_PaymentId",
                table: "credit_card_transaction",
                column: "PaymentId");
        }
    }
}
