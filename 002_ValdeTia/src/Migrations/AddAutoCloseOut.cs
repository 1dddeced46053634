/*
 * Adds a required AutoCloseOutTime date-time column to the branch table on upgrade, and drops it
 * on rollback.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class AddAutoCloseOut : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing branch rows are filled with
            // DateTime.MinValue.
            migrationBuilder.AddColumn<DateTime>(
                name: "AutoCloseOutTime",
                table: "branch",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Unspecified));
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored close-out time.
            migrationBuilder.DropColumn(
                name: "AutoCloseOutTime",
                table: "branch");
        }
    }
}
