/*
 * Adds six non-nullable boolean columns across the order, close_out_report_setting and staff_type
 * tables, and removes them again on rollback. Up and Down mirror each other column for column,
 * with the same names and tables.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class CloseoutFlags : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of false fills every existing row, so the non-null constraint holds for
            // data already in the table.
            migrationBuilder.AddColumn<bool>(
                name: "TaxExempt",
                table: "order",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Discount",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Surcharge",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "TaxInfo",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            // The name TaxExempt is also added to order above; column names only have to be unique
            // within one table.
            migrationBuilder.AddColumn<bool>(
                name: "TaxExempt",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "TipAdjustRefund",
                table: "staff_type",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Dropping the columns discards whatever values they held, so applying Up again resets
        /// every row to false.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "TaxExempt",
                table: "order");

            migrationBuilder.DropColumn(
                name: "Discount",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "Surcharge",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "TaxInfo",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "TaxExempt",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "TipAdjustRefund",
                table: "staff_type");
        }
    }
}
