/*
 * EF Core migration that adds two non-null boolean flags to pos_display_setting and a non-null
 * integer OrderIndex to modifier_details, then stamps the version table's row 1 with a new number;
 * Down drops the same three columns and writes an earlier number back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    /// <summary>
    /// Better Display Setting
    /// </summary>
    public partial class BetterDisplay : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of false lets this NOT NULL column be added to a table that already
            // holds rows, since each existing row receives false.
            migrationBuilder.AddColumn<bool>(
                name: "IsOnlineOrderBranch",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsRewardCompany",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            // Every existing modifier detail row starts at OrderIndex 0, so those rows tie on this
            // column until new values are written.
            migrationBuilder.AddColumn<int>(
                name: "OrderIndex",
                table: "modifier_details",
                nullable: false,
                defaultValue: 0);

            // Only the row whose Id is 1 is touched.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.32");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards whatever values they held.
            migrationBuilder.DropColumn(
                name: "IsOnlineOrderBranch",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "IsRewardCompany",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "OrderIndex",
                table: "modifier_details");

            // Down writes "1.6.29" into the same row that Up set to "1.6.32".
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.29");
        }
    }
}
