using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class AddFloorSection : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped in a fixed order. Tables that hold references, like the
            // decorations and the table-to-order mapping, go before the section and type tables
            // they point to, so no foreign key blocks a drop.
            migrationBuilder.DropTable(
                name: "floor_section_decoration");

            migrationBuilder.DropTable(
                name: "mapper__floor_table__order");

            migrationBuilder.DropTable(
                name: "floor_section_table");

            migrationBuilder.DropTable(
                name: "floor_section");

            migrationBuilder.DropTable(
                name: "floor_section_object");

            migrationBuilder.DropTable(
                name: "floor_section_table_type");

            migrationBuilder.DropTable(
                name: "floor_section_object_type");

            // The TableID and TableName columns on orders and invoices are removed, and the values
            // stored in them are lost.
            migrationBuilder.DropColumn(
                name: "TableID",
                table: "order");

            migrationBuilder.DropColumn(
                name: "TableName",
                table: "order");

            migrationBuilder.DropColumn(
                name: "TableID",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "TableName",
                table: "invoice");

            // Turns LastUpdate back into a plain nullable DateTime. The old definition was a
            // nullable row-version column, so after this the database no longer sets the value by
            // itself on each change.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);
        }
    }
}
