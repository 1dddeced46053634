/*
 * EF Core migration that adds two required integer columns, GuestNum and ServerID, to
 * credit_card_transaction, and drops them on rollback.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210727205005_CCTransServer")]
    public partial class CCTransServer : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0 in both columns, because a non-nullable column needs a default
            // when the table already holds data.
            migrationBuilder.AddColumn<int>(
                name: "GuestNum",
                table: "credit_card_transaction",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "ServerID",
                table: "credit_card_transaction",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any stored values; reapplying Up restores only the 0 default.
            migrationBuilder.DropColumn(
                name: "GuestNum",
                table: "credit_card_transaction");

            migrationBuilder.DropColumn(
                name: "ServerID",
                table: "credit_card_transaction");
        }
    }
}
