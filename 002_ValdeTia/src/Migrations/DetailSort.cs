/*
 * Schema migration that adds a boolean BreakLine and an integer OrderIndex column to both the
 * order_details and invoice_details tables, while Down removes exactly those four columns again.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class DetailSort : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so the default of false is what every existing row
            // receives when it is added.
            migrationBuilder.AddColumn<bool>(
                name: "BreakLine",
                table: "order_details",
                nullable: false,
                defaultValue: false);

            // Every existing row gets 0 here, so those rows share the same OrderIndex until
            // something writes other values.
            migrationBuilder.AddColumn<int>(
                name: "OrderIndex",
                table: "order_details",
                nullable: false,
                defaultValue: 0);

            // Same pair of columns with the same defaults, applied to invoice_details.
            migrationBuilder.AddColumn<bool>(
                name: "BreakLine",
                table: "invoice_details",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "OrderIndex",
                table: "invoice_details",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Reverses Up by dropping the same four columns, so any values stored in them are lost on
        /// rollback.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "BreakLine",
                table: "order_details");

            migrationBuilder.DropColumn(
                name: "OrderIndex",
                table: "order_details");

            migrationBuilder.DropColumn(
                name: "BreakLine",
                table: "invoice_details");

            migrationBuilder.DropColumn(
                name: "OrderIndex",
                table: "invoice_details");
        }
    }
}
