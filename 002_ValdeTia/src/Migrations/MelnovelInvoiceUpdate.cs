/*
 * Applies one schema step to the database: Up adds branch and invoice-time columns to invoice
 * details and invoice payment rows, adds a guest count to invoices, turns the sync-data timestamp
 * into a row-version column and rewrites the stored version number, while Down removes those
 * columns and the row-version flag. The partial Designer class supplies the model snapshot this
 * step targets.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class MelnovelInvoiceUpdate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Matches the model, where LastUpdate is a concurrency token generated on add or
            // update, so EF Core compares it when saving changes to sync rows.
            migrationBuilder.AlterColumn<System.DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(System.DateTime),
                oldNullable: true);

            // Non-nullable with an empty-string default so rows already in the table satisfy NOT
            // NULL when the column appears.
            migrationBuilder.AddColumn<string>(
                name: "BranchId",
                table: "mapper__invoice__payment_type",
                maxLength: 45,
                nullable: false,
                defaultValue: "");

            // Every existing row gets the same fixed timestamp, not its real invoice time.
            migrationBuilder.AddColumn<System.DateTime>(
                name: "InvoiceTime",
                table: "mapper__invoice__payment_type",
                nullable: false,
                defaultValue: new System.DateTime(2019, 12, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<string>(
                name: "BranchId",
                table: "invoice_details",
                maxLength: 45,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<System.DateTime>(
                name: "InvoiceTime",
                table: "invoice_details",
                nullable: false,
                defaultValue: new System.DateTime(2019, 12, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified));

            // Existing invoices get a guest count of 0.
            migrationBuilder.AddColumn<int>(
                name: "NumOfGuest",
                table: "invoice",
                nullable: false,
                defaultValue: 0);

            // Rewrites the Number of the seeded version row with key 1.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "ID",
                keyValue: 1,
                column: "Number",
                value: "1.3.9.9");
        }

        /// <summary>
        /// Dropping these columns discards their data, and the version number set by Up is left as
        /// it is.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "BranchId",
                table: "mapper__invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "InvoiceTime",
                table: "mapper__invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "BranchId",
                table: "invoice_details");

            migrationBuilder.DropColumn(
                name: "InvoiceTime",
                table: "invoice_details");

            migrationBuilder.DropColumn(
                name: "NumOfGuest",
                table: "invoice");

            // Removes the row-version flag, leaving LastUpdate a plain nullable datetime.
            migrationBuilder.AlterColumn<System.DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(System.DateTime),
                oldRowVersion: true,
                oldNullable: true);
        }
    }
}
