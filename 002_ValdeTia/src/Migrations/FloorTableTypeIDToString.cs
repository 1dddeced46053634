/*
 * Changes floor table type keys from integers to strings of up to 45 characters, together with the
 * columns that refer to them. Up drops the foreign key from floor_section_table before changing
 * either end's column type, then recreates it once both ends are strings. Down walks the same
 * steps back to integer keys. It also replaces the integer TableTypeId on
 * mapper__floor_table__order with a nullable string TableType, and turns row-version behaviour on
 * sync_data.LastUpdate on in Up and off in Down.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;
using System;

namespace ValdeTia.Migrations
{
    public partial class FloorTableTypeIDToString : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint has to go first, because both the referencing column and the key it
            // points to change type below.
            migrationBuilder.DropForeignKey(
                name: "FK_floor_section_table_floor_section_table_type_TableTypeId",
                table: "floor_section_table");

            migrationBuilder.DropColumn(
                name: "TableTypeId",
                table: "mapper__floor_table__order");

            // Marks LastUpdate as a row version, matching the concurrency token generated on add
            // or update in the model.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // The column is added, not converted, so existing rows start with null here and the
            // dropped integer values are not carried over.
            migrationBuilder.AddColumn<string>(
                name: "TableType",
                table: "mapper__floor_table__order",
                nullable: true);

            // Removing the identity annotation means the database no longer numbers new table
            // types itself.
            migrationBuilder.AlterColumn<string>(
                name: "Id",
                table: "floor_section_table_type",
                maxLength: 45,
                nullable: false,
                oldClrType: typeof(int))
                .OldAnnotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            // Nullable, so a floor table may have no type at all.
            migrationBuilder.AlterColumn<string>(
                name: "TableTypeId",
                table: "floor_section_table",
                nullable: true,
                oldClrType: typeof(int));

            // With Restrict, deleting a type that a floor table still references is refused,
            // whereas Down restores cascading delete.
            migrationBuilder.AddForeignKey(
                name: "FK_floor_section_table_floor_section_table_type_TableTypeId",
                table: "floor_section_table",
                column: "TableTypeId",
                principalTable: "floor_section_table_type",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_floor_section_table_floor_section_table_type_TableTypeId",
                table: "floor_section_table");

            migrationBuilder.DropColumn(
                name: "TableType",
                table: "mapper__floor_table__order");

            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);

            // Non-null with default 0, so every existing row receives 0 on rollback.
            migrationBuilder.AddColumn<int>(
                name: "TableTypeId",
                table: "mapper__floor_table__order",
                nullable: false,
                defaultValue: 0);

            // Restores MySQL auto-increment on the integer key.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "floor_section_table_type",
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 45)
                .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            migrationBuilder.AlterColumn<int>(
                name: "TableTypeId",
                table: "floor_section_table",
                nullable: false,
                oldClrType: typeof(string),
                oldNullable: true);

            migrationBuilder.AddForeignKey(
                name: "FK_floor_section_table_floor_section_table_type_TableTypeId",
                table: "floor_section_table",
                column: "TableTypeId",
                principalTable: "floor_section_table_type",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
