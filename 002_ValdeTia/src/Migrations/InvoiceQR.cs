/*
 * EF Core migration that adds a required boolean flag to invoice and an optional string column to
 * card_invoice, with Down dropping both to reverse Up.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    public partial class InvoiceQR : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being non-nullable, the column needs defaultValue false so existing invoice rows get
            // a value.
            migrationBuilder.AddColumn<bool>(
                name: "IsQROrder",
                table: "invoice",
                nullable: false,
                defaultValue: false);

            // Nullable, so existing card_invoice rows hold null here.
            migrationBuilder.AddColumn<string>(
                name: "AuthorizedVoid",
                table: "card_invoice",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards stored values, and rerunning Up restores only defaults.
            migrationBuilder.DropColumn(
                name: "IsQROrder",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "AuthorizedVoid",
                table: "card_invoice");
        }
    }
}
