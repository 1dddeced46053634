/*
 * Adds twelve payment-detail columns to the mapper__card_invoice__payment_type table and sets the
 * Number of the version row with Id 1 to 1.6.25. Down reverses this by dropping the same twelve
 * columns and setting that row back to 1.6.24. Entity Framework Core runs Up when the database
 * moves forward past this migration and Down when it is rolled back, so the two methods must stay
 * mirror images.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class GiftCardPaymentUpdate : Migration
    {
        /// <summary>
        /// Columns are added first and the version number is written last, so the stored number
        /// moves only after all the schema steps before it have run.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Reference-type and nullable int columns need no default, because existing rows
            // simply get NULL in them.
            migrationBuilder.AddColumn<string>(
                name: "CardNumber",
                table: "mapper__card_invoice__payment_type",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "CertificateID",
                table: "mapper__card_invoice__payment_type",
                nullable: true);

            // Money columns are non-nullable decimals, so existing rows need a value when the
            // column is added; defaultValue 0m fills each old row with 0 and lets the NOT NULL
            // column be created on a table that already holds data.
            migrationBuilder.AddColumn<decimal>(
                name: "CouponAmt",
                table: "mapper__card_invoice__payment_type",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<string>(
                name: "CouponID",
                table: "mapper__card_invoice__payment_type",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CustomName",
                table: "mapper__card_invoice__payment_type",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CustomerID",
                table: "mapper__card_invoice__payment_type",
                nullable: true);

            // The flag is non-nullable like the amount columns, so existing rows get false through
            // defaultValue.
            migrationBuilder.AddColumn<bool>(
                name: "IsCouponRate",
                table: "mapper__card_invoice__payment_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "Note",
                table: "mapper__card_invoice__payment_type",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "OrderAmt",
                table: "mapper__card_invoice__payment_type",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "ServiceChargeAmt",
                table: "mapper__card_invoice__payment_type",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "TaxAmt",
                table: "mapper__card_invoice__payment_type",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<int>(
                name: "VoucherGroupID",
                table: "mapper__card_invoice__payment_type",
                nullable: true);

            // Only the Number column of the row with key Id = 1 is changed, so that row is the one
            // the stored version number is read from.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.25");
        }

        /// <summary>
        /// Dropping these columns discards any values written to them after Up ran, so a rollback
        /// loses that data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The drops list the same twelve columns that Up adds, so a column added in Up but
            // missing here would survive a rollback.
            migrationBuilder.DropColumn(
                name: "CardNumber",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "CertificateID",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "CouponAmt",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "CouponID",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "CustomName",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "CustomerID",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "IsCouponRate",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "Note",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "OrderAmt",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "ServiceChargeAmt",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "TaxAmt",
                table: "mapper__card_invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "VoucherGroupID",
                table: "mapper__card_invoice__payment_type");

            // Restores the number to 1.6.24 so the version row matches the schema without the new
            // columns.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.24");
        }
    }
}
