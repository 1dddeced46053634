/*
 * Schema migration for the void_reason table: applying it drops the BranchId and CompanyID
 * columns, and reverting re-adds them as required string columns of up to 36 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210903200115_VoidReason")]
    public partial class VoidReason : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping a column also deletes its stored values, so reverting this migration cannot
            // bring them back.
            migrationBuilder.DropColumn(
                name: "BranchId",
                table: "void_reason");

            migrationBuilder.DropColumn(
                name: "CompanyID",
                table: "void_reason");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the default value is needed to fill rows that
            // already exist when it is re-added.
            migrationBuilder.AddColumn<string>(
                name: "BranchId",
                table: "void_reason",
                maxLength: 36,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "CompanyID",
                table: "void_reason",
                maxLength: 36,
                nullable: false,
                defaultValue: "");
        }
    }
}
