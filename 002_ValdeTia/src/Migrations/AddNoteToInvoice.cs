/*
 * Entity Framework Core migration that adds a nullable Note text column to the invoice table and
 * updates the version row with ID 1.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    public partial class AddNoteToInvoice : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing invoice rows need no default value when the column is added.
            migrationBuilder.AddColumn<string>(
                name: "Note",
                table: "invoice",
                nullable: true);
            // Writes the string "1.6.09" into Number on the version row keyed by ID 1.
            migrationBuilder.UpdateData(
            table: "version",
            keyColumn: "ID",
            keyValue: 1,
            column: "Number",
            value: "1.6.09");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the column is dropped; the version row keeps the value Up wrote.
            migrationBuilder.DropColumn(
                name: "Note",
                table: "invoice");
        }
    }
}
