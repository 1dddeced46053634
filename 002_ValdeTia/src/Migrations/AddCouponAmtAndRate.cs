/*
 * Adds a decimal CouponRate column and a bool IsAmtCoupon column to both the order and invoice
 * tables through Entity Framework Core migrations. Down removes the same four columns again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class AddCouponAmtAndRate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each added column is non-nullable with a default, so rows that already exist are
            // filled with 0 or false and the add does not fail on them.
            migrationBuilder.AddColumn<decimal>(
                name: "CouponRate",
                table: "order",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<bool>(
                name: "IsAmtCoupon",
                table: "order",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<decimal>(
                name: "CouponRate",
                table: "invoice",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<bool>(
                name: "IsAmtCoupon",
                table: "invoice",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns discards any values stored in them since Up ran.
            migrationBuilder.DropColumn(
                name: "CouponRate",
                table: "order");

            migrationBuilder.DropColumn(
                name: "IsAmtCoupon",
                table: "order");

            migrationBuilder.DropColumn(
                name: "CouponRate",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "IsAmtCoupon",
                table: "invoice");
        }
    }
}
