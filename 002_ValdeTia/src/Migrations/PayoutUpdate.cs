/*
 * Adds an IsDeleted flag and a ModifiedBy text column to the payout table, and Down drops both
 * again, discarding whatever values they hold.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    public partial class PayoutUpdate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so the default of false is what lets existing payout
            // rows take the new column.
            migrationBuilder.AddColumn<bool>(
                name: "IsDeleted",
                table: "payout",
                nullable: false,
                defaultValue: false);

            // Nullable, so existing rows simply get null here.
            migrationBuilder.AddColumn<string>(
                name: "ModifiedBy",
                table: "payout",
                nullable: true);
        }
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "IsDeleted",
                table: "payout");

            migrationBuilder.DropColumn(
                name: "ModifiedBy",
                table: "payout");
        }
    }
}
