/*
 * Updates the database schema when Entity Framework Core applies this migration. It adds optional
 * text columns to three existing tables and creates a new table keyed by a text ID, whose other
 * columns are integer sizes, boolean switches and two free-text fields. It then writes a new
 * version number into the version row and adds two money columns to an invoice payment mapping
 * table. All the work runs in Up, in the order written.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class Packer : Migration
    {
        /// <summary>
        /// Each builder call queues one schema operation, and the operations run in the order the
        /// calls are made.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing rows simply get null and no default value
            // is needed. No foreign key is declared here, so the database does not check these
            // values against the new table's ID.
            migrationBuilder.AddColumn<string>(
                name: "PackerReceiptID",
                table: "virtual_receipt",
                nullable: true);

            // The order and invoice tables each get their own TaxID column. Both are nullable, so
            // rows that already exist stay valid.
            migrationBuilder.AddColumn<string>(
                name: "TaxID",
                table: "order",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TaxID",
                table: "invoice",
                nullable: true);

            // Every column except FooterText and HeaderText is non-nullable, so each insert must
            // supply all the integer sizes and boolean flags. ID and CompanyID are limited to 45
            // characters.
            migrationBuilder.CreateTable(
                name: "TablePackerReceipt",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 45, nullable: false),
                    CashierInfoSize = table.Column<int>(nullable: false),
                    CompanyID = table.Column<string>(maxLength: 45, nullable: false),
                    DividedLine = table.Column<bool>(nullable: false),
                    FooterSpace = table.Column<int>(nullable: false),
                    FooterText = table.Column<string>(nullable: true),
                    FooterTextSize = table.Column<int>(nullable: false),
                    HeaderSpace = table.Column<int>(nullable: false),
                    HeaderText = table.Column<string>(nullable: true),
                    ModificationSize = table.Column<int>(nullable: false),
                    OrderItemSize = table.Column<int>(nullable: false),
                    OrderNumberSize = table.Column<int>(nullable: false),
                    OrderRemark = table.Column<bool>(nullable: false),
                    OrderRemarkSize = table.Column<int>(nullable: false),
                    OrderTimeSize = table.Column<int>(nullable: false),
                    PaymentStatusSize = table.Column<int>(nullable: false),
                    SeparateModification = table.Column<bool>(nullable: false),
                    ShowAbbreviate = table.Column<bool>(nullable: false),
                    ShowCashierInfo = table.Column<bool>(nullable: false),
                    ShowFooter = table.Column<bool>(nullable: false),
                    ShowHeader = table.Column<bool>(nullable: false),
                    ShowItemPrice = table.Column<bool>(nullable: false),
                    ShowLogo = table.Column<bool>(nullable: false),
                    ShowModGroupName = table.Column<bool>(nullable: false),
                    ShowNumberOfPpl = table.Column<bool>(nullable: false),
                    ShowOffers = table.Column<bool>(nullable: false),
                    ShowOneQty = table.Column<bool>(nullable: false),
                    ShowOrder = table.Column<bool>(nullable: false),
                    ShowOrderNumber = table.Column<bool>(nullable: false),
                    ShowOrderTime = table.Column<bool>(nullable: false),
                    ShowPONumber = table.Column<bool>(nullable: false),
                    ShowPaymentInfo = table.Column<bool>(nullable: false),
                    ShowPaymentStatus = table.Column<bool>(nullable: false),
                    ShowSidesPrice = table.Column<bool>(nullable: false),
                    ShowStoreInfo = table.Column<bool>(nullable: false),
                    ShowTable = table.Column<bool>(nullable: false),
                    SplitSameItems = table.Column<bool>(nullable: false),
                    StoreInfoSize = table.Column<int>(nullable: false),
                    SubtotalSize = table.Column<int>(nullable: false),
                    TableSize = table.Column<int>(nullable: false),
                    TotalAmtSize = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // Making ID the primary key means the database rejects two rows with the same
                    // ID.
                    table.PrimaryKey("PK_TablePackerReceipt", x => x.ID);
                });

            // This updates only the existing version row whose Id is 1. If no such row exists, the
            // update changes nothing rather than inserting one.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.12");

            // Changes that the model of this migration shows and the steps above leave out.
            migrationBuilder.AddColumn<decimal>(
                name: "ServiceChargeAmt",
                table: "mapper__invoice__payment_type",
                nullable: false,
                defaultValue: 0m);

            // These decimal columns are non-nullable, so the default of 0 fills them in for rows
            // that already exist. For example, an existing payment mapping row ends up with TaxAmt
            // 0 and ServiceChargeAmt 0.
            migrationBuilder.AddColumn<decimal>(
                name: "TaxAmt",
                table: "mapper__invoice__payment_type",
                nullable: false,
                defaultValue: 0m);
        }
    }
}
