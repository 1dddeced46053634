/*
 * Adds a required boolean HasUnsentItems column to the mapper__floor_table__order table on
 * upgrade, and drops it on downgrade.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    public partial class TableAction : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default value gives existing rows false, because a non-nullable column needs a
            // value for them.
            migrationBuilder.AddColumn<bool>(
                name: "HasUnsentItems",
                table: "mapper__floor_table__order",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Stored flag values are lost here, so rerunning Up resets every row to false.
            migrationBuilder.DropColumn(
                name: "HasUnsentItems",
                table: "mapper__floor_table__order");
        }
    }
}
