/*
 * Schema migration for the MySQL database behind the EF Core model. Up marks sync_data.LastUpdate
 * as a row version, adds nullable Note and StaffName text columns to
 * mapper__invoice__payment_type, creates branch_payment_type with an auto-increment TypeID key,
 * and rewrites the seeded version row. Down undoes the column and table changes; EF Core's
 * migration runner calls both methods.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class PaymentModifications : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // rowVersion matches the model, where LastUpdate is a concurrency token generated on
            // add or update; nullable stays true so existing rows without a value remain valid.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Note",
                table: "mapper__invoice__payment_type",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "StaffName",
                table: "mapper__invoice__payment_type",
                nullable: true);

            // Backs the PaymentTypeSort entity: both ID columns are required and capped at 36
            // characters, while Name and Icon may be null.
            migrationBuilder.CreateTable(
                name: "branch_payment_type",
                columns: table => new
                {
                    TypeID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchID = table.Column<string>(maxLength: 36, nullable: false),
                    CompanyID = table.Column<string>(maxLength: 36, nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Icon = table.Column<string>(nullable: true),
                    Index = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_branch_payment_type", x => x.TypeID);
                });

            // Sets Number on the version row with key 1, the row the model seeds.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "ID",
                keyValue: 1,
                column: "Number",
                value: "1.5.01");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The new table goes first, so Down undoes Up's steps in reverse order.
            migrationBuilder.DropTable(
                name: "branch_payment_type");

            migrationBuilder.DropColumn(
                name: "Note",
                table: "mapper__invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "StaffName",
                table: "mapper__invoice__payment_type");

            // Leaving out rowVersion returns LastUpdate to a plain nullable DateTime column.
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
