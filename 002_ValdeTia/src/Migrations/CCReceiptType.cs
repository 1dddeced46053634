/*
 * Migration that marks sync_data.LastUpdate as a row version, adds a required integer
 * CCReceiptPrintAction column to printer_setting, and sets a new number on version row 1; Down
 * reverses the two schema changes.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace ValdeTia.Migrations
{
    public partial class CCReceiptType : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The row-version flag matches the model, where LastUpdate is a concurrency token
            // regenerated on every insert and update.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                rowVersion: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // Existing printer_setting rows receive 0, because the new column is non-nullable.
            migrationBuilder.AddColumn<int>(
                name: "CCReceiptPrintAction",
                table: "printer_setting",
                nullable: false,
                defaultValue: 0);
            
            migrationBuilder.UpdateData(
				table: "version",
				keyColumn: "ID",
				keyValue: 1,
				column: "Number",
				value: "1.4.0");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CCReceiptPrintAction",
                table: "printer_setting");

            // Clears the row-version flag, leaving LastUpdate a plain nullable DateTime.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true,
                oldRowVersion: true);
        }
    }
}
