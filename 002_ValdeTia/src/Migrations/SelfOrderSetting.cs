/*
 * Moves the database schema forward with four changes. sync_data.LastUpdate becomes a row-version
 * column, a selforder_setting table keyed by company is created, a column is dropped from
 * mapper__invoice__payment_type, and a terminal table is created. Down drops selforder_setting and
 * turns LastUpdate back into a plain nullable DateTime.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class SelfOrderSetting : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // rowVersion matches the model's IsConcurrencyToken with ValueGeneratedOnAddOrUpdate,
            // so EF compares LastUpdate when it saves a row and the database sets its value.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // Every column is non-null; ImageID has no foreign key, so any integer is accepted.
            migrationBuilder.CreateTable(
                name: "selforder_setting",
                columns: table => new
                {
                    CompanyID = table.Column<string>(maxLength: 36, nullable: false),
                    ImageID = table.Column<int>(nullable: false),
                    EnableRewards = table.Column<bool>(nullable: false),
                    ReceiptAfterPay = table.Column<bool>(nullable: false),
                    ShowStayToGo = table.Column<bool>(nullable: false),
                    AcceptCashPmt = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // With CompanyID as the key, each company has at most one settings row; a
                    // second insert for the same company fails.
                    table.PrimaryKey("PK_selforder_setting", x => x.CompanyID);
                });

            // Changes that the model of this migration shows: the terminal table, and the payment
            // name no longer kept on mapper__invoice__payment_type.
            migrationBuilder.DropColumn(
                name: "PaymentName",
                table: "mapper__invoice__payment_type");

            migrationBuilder.CreateTable(
                name: "terminal",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 100, nullable: false),
                    Name = table.Column<string>(maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    // Terminal IDs are strings of up to 100 characters.
                    table.PrimaryKey("PK_terminal", x => x.ID);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every stored self-order setting.
            migrationBuilder.DropTable(
                name: "selforder_setting");

            // oldRowVersion marks the row-version state that Up set, which this call removes.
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
