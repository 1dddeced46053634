/*
 * Adds the nullable string columns VoidBy and VoidReason to card_invoice when applied and drops
 * both on rollback; the attributes bind it to SolmerenDbContext under its migration id.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20220110234313_VoidGC")]
    public partial class VoidGC : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because both columns are nullable, existing rows simply get null and no default
            // value is required.
            migrationBuilder.AddColumn<string>(
                name: "VoidBy",
                table: "card_invoice",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "VoidReason",
                table: "card_invoice",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns discards any values already stored in them.
            migrationBuilder.DropColumn(
                name: "VoidBy",
                table: "card_invoice");

            migrationBuilder.DropColumn(
                name: "VoidReason",
                table: "card_invoice");
        }
    }
}
