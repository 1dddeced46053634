/*
 * Renames a column on credit_card_transaction and turns sync_data.LastUpdate into a row-version
 * column. Down undoes both steps in the same order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class AddTerminalTypeToCCTransaction : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming rather than dropping and re-adding keeps the values already stored, now
            // under CreditTerminalType.
            migrationBuilder.RenameColumn(
                name: "ConnectionType",
                table: "credit_card_transaction",
                newName: "CreditTerminalType");

            // rowVersion matches the model, where LastUpdate is a concurrency token generated on
            // add or update. The column stays nullable.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "CreditTerminalType",
                table: "credit_card_transaction",
                newName: "ConnectionType");

            // Only the row-version flag is removed; the DateTime type and nullability stay as they
            // were.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);
        }
    }
}
