/*
 * Changes the database schema: it removes the staff_permissions table and the order_details
 * IsDeleted column, turns sync_data LastUpdate into a nullable row-version column, and adds
 * non-null boolean flags to staff_type and close_out_report_setting.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    public partial class ApproveOT : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards all rows it holds, so any permission data is lost once
            // this runs.
            migrationBuilder.DropTable(
                name: "staff_permissions");

            // With rowVersion set, EF Core treats LastUpdate as a concurrency token.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // The false default fills existing rows, so the non-null column can be added to a
            // table that already has data.
            migrationBuilder.AddColumn<bool>(
                name: "ApproveOT",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            // Changes that the model of this migration shows and the steps above leave out.
            migrationBuilder.DropColumn(
                name: "IsDeleted",
                table: "order_details");

            migrationBuilder.AddColumn<bool>(
                name: "SalesCategory",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            // Like SalesCategory, existing settings rows get false.
            migrationBuilder.AddColumn<bool>(
                name: "UnpaidOrder",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);
        }
    }
}
