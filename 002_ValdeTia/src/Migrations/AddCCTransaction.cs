/*
 * Applies one schema step for the Solmeren database: it adds a non-null IsVoided flag to the
 * invoice-payment mapping rows, lets inventory items exist without an inventory group, and creates
 * a credit_card_transaction table. Each card transaction is tied to one payment mapping row
 * through PaymentId, and that column is then indexed. The steps run in the order written, so the
 * new table exists before its index is created.
 */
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
        /// <summary>
        /// Entity Framework calls this when the migration is applied. The foreign key in the new
        /// table points at mapper__invoice__payment_type, which already exists at this point.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing payment rows get false, so they stay valid under the non-null constraint.
            migrationBuilder.AddColumn<bool>(
                name: "IsVoided",
                table: "mapper__invoice__payment_type",
                nullable: false,
                defaultValue: false);

            // Only the nullability changes. Existing values stay as they are, but inventory_item
            // rows may now hold NULL for InventoryGroupID. Code reading this column must then
            // handle a missing group. oldClrType records that the column was a non-null int
            // before.
            migrationBuilder.AlterColumn<int>(
                name: "InventoryGroupID",
                table: "inventory_item",
                nullable: true,
                oldClrType: typeof(int));

            // Id, InvoiceId and PaymentId hold up to 36 characters, which fits a GUID string such
            // as "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx". Most text columns are non-null, so
            // inserts must supply at least an empty string.
            migrationBuilder.CreateTable(
                name: "credit_card_transaction",
                columns: table => new
                {
                    Id = table.Column<string>(maxLength: 36, nullable: false),
                    AuthCode = table.Column<string>(maxLength: 45, nullable: false),
                    CardNum = table.Column<string>(maxLength: 45, nullable: false),
                    CardType = table.Column<string>(maxLength: 45, nullable: false),
                    ConnectionType = table.Column<int>(nullable: false),
                    ECRRefNum = table.Column<string>(maxLength: 45, nullable: false),
                    ExpDate = table.Column<string>(maxLength: 45, nullable: false),
                    InvoiceId = table.Column<string>(maxLength: 36, nullable: false),
                    InvoiceNumber = table.Column<string>(maxLength: 10, nullable: true),
                    InvoiceType = table.Column<int>(nullable: false),
                    IsBatchClosed = table.Column<bool>(nullable: false),
                    NameOnCard = table.Column<string>(maxLength: 45, nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    PaymentId = table.Column<string>(maxLength: 36, nullable: false),
                    PosName = table.Column<string>(maxLength: 45, nullable: false),
                    RefNum = table.Column<string>(maxLength: 45, nullable: false),
                    SaleAmount = table.Column<decimal>(nullable: false),
                    SatffId = table.Column<int>(nullable: false),
                    Signature = table.Column<string>(nullable: true),
                    Status = table.Column<string>(maxLength: 45, nullable: false),
                    TaxAmount = table.Column<decimal>(nullable: false),
                    TerminalIP = table.Column<string>(maxLength: 45, nullable: false),
                    TerminalPort = table.Column<string>(maxLength: 45, nullable: false),
                    TipAmount = table.Column<decimal>(nullable: false),
                    TotalAmount = table.Column<decimal>(nullable: false),
                    TransactionTime = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // The string Id is the primary key, so inserting a second transaction with the
                    // same Id fails.
                    table.PrimaryKey("PK_credit_card_transaction", x => x.Id);
                    // Each PaymentId must match an existing ID in the mapping table. With Cascade,
                    // deleting a payment mapping row also deletes every card transaction that
                    // points to it.
                    table.ForeignKey(
                        name: "FK_credit_card_transaction_mapper__invoice__payment_type_Paymen~",
                        column: x => x.PaymentId,
                        principalTable: "mapper__invoice__payment_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index is not unique, so one payment may have several card transactions. It
            // speeds up lookups by PaymentId and the cascading deletes above.
            migrationBuilder.CreateIndex(
                name: "IX_credit_card_transaction_PaymentId",
                table: "credit_card_transaction",
                column: "PaymentId");
        }
    }
}
