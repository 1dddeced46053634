/*
 * Migration that changes the database schema for credit card transactions and sync data. Up adds
 * two required integer columns to credit_card_transaction and turns sync_data.LastUpdate into a
 * row-version column. Down drops those columns and removes the row-version flag.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class AddIDsToCreditTrans : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the row-version flag changes; the column stays nullable. This matches
            // LastUpdate being a concurrency token generated on add or update.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // Because the column is non-nullable, defaultValue 0 fills every existing row.
            // StatusID below follows the same rule.
            migrationBuilder.AddColumn<int>(
                name: "CardTypeID",
                table: "credit_card_transaction",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "StatusID",
                table: "credit_card_transaction",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CardTypeID",
                table: "credit_card_transaction");

            migrationBuilder.DropColumn(
                name: "StatusID",
                table: "credit_card_transaction");

            // The row-version flag is cleared last, so Down undoes Up's steps in reverse order.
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
