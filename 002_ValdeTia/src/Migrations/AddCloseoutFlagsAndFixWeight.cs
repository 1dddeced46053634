/*
 * Moves a decimal Weight column from the order and invoice tables to their detail tables, changes
 * sync_data.LastUpdate to a row-version column, adds two boolean payment flags to
 * close_out_report_setting, and writes a new version number. Entity Framework Core runs Up when
 * applying the migration and Down when reverting it. Down undoes the schema changes in reverse
 * order but leaves the version row as Up set it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class AddCloseoutFlagsAndFixWeight : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the header Weight columns discards their stored values, and nothing here
            // copies them into the detail tables that gain Weight below.
            migrationBuilder.DropColumn(
                name: "Weight",
                table: "order");

            migrationBuilder.DropColumn(
                name: "Weight",
                table: "invoice");

            // Only the row-version flag changes here; oldClrType and oldNullable describe the
            // column as it was, so type and nullability stay the same.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // The column is NOT NULL with a default of 0m, so every existing detail row starts
            // with a weight of 0.
            migrationBuilder.AddColumn<decimal>(
                name: "Weight",
                table: "order_details",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Weight",
                table: "invoice_details",
                nullable: false,
                defaultValue: 0m);

            // Both flags are NOT NULL and default to false, so existing settings rows get them
            // switched off.
            migrationBuilder.AddColumn<bool>(
                name: "CouponPayment",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "VoucherPayment",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            // Writes the Number value only on the version row whose ID is 1.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "ID",
                keyValue: 1,
                column: "Number",
                value: "1.3.9.2");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Weight",
                table: "order_details");

            migrationBuilder.DropColumn(
                name: "Weight",
                table: "invoice_details");

            migrationBuilder.DropColumn(
                name: "CouponPayment",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "VoucherPayment",
                table: "close_out_report_setting");

            // Clears the row-version flag through oldRowVersion: true, restoring the column as Up
            // found it.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);

            // Each restored header Weight starts at 0 for every row, because the detail weights
            // were dropped above without being added back.
            migrationBuilder.AddColumn<decimal>(
                name: "Weight",
                table: "order",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "Weight",
                table: "invoice",
                nullable: false,
                defaultValue: 0m);
        }
    }
}
