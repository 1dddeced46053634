/*
 * Moves the database schema to the model recorded in the designer: LastUpdate in sync_data becomes
 * a row-version column, new boolean and integer columns are added, two promotion columns are
 * renamed, and the version row's Number is updated. Down drops the receipt flag and removes the
 * row-version marking.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class SaleReceiptFlag : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // rowVersion: true matches IsConcurrencyToken and ValueGeneratedOnAddOrUpdate in the
            // model. nullable stays true so existing null values still fit.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // A non-null column with default false gives every existing sales_receipt row a value
            // instead of breaking the NOT NULL constraint.
            migrationBuilder.AddColumn<bool>(
                name: "ShowModGroupName",
                table: "sales_receipt",
                nullable: false,
                defaultValue: false);

            // Only the row whose key is 1 is changed, which is the row seeded into the version
            // table.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "ID",
                keyValue: 1,
                column: "Number",
                value: "1.3.3");

            // Changes that the model of this migration shows and the steps above leave out.
            migrationBuilder.RenameColumn(
                name: "IsPeriod",
                table: "promotion",
                newName: "IsSchedule");

            // As with the rename above, the stored values stay in the column under its new name
            // instead of being dropped.
            migrationBuilder.RenameColumn(
                name: "Enabled",
                table: "promotion",
                newName: "IsDollar");

            // Each non-null column added here gets a default of 0 or false, so rows already in the
            // table receive a value.
            migrationBuilder.AddColumn<int>(
                name: "OrderIndex",
                table: "variant",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "BuyAmt",
                table: "promotion",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "GetAmt",
                table: "promotion",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<bool>(
                name: "TaxExempt",
                table: "order",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "ShowOrderType",
                table: "label_format",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Steps run in the reverse order of Up: the flag is dropped first, then the row-version
        /// change is undone.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ShowModGroupName",
                table: "sales_receipt");

            // oldRowVersion: true tells the provider that the column currently has the row-version
            // marking being removed.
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
