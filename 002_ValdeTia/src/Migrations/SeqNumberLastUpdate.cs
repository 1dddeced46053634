/*
 * Changes the daily_seq table's LastUpdate column and its seeded row. Up removes the MySQL
 * identity-column value generation from LastUpdate, keeping it a non-nullable DateTime, then sets
 * LastUpdate on the seeded row with Id 1. Down deletes that row, restores the identity annotation,
 * and reinserts row 1 with SeqNumber 0 and OrderType null.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class SeqNumberLastUpdate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "daily_seq",
                nullable: false,
                oldClrType: typeof(DateTime))
                .OldAnnotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            // Only the row whose Id is 1 is changed; its SeqNumber and OrderType keep their
            // current values.
            migrationBuilder.UpdateData(
                table: "daily_seq",
                keyColumn: "Id",
                keyValue: 1,
                column: "LastUpdate",
                value: new DateTime(2019, 5, 10, 16, 4, 9, 499, DateTimeKind.Local).AddTicks(4788));
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Row 1 is removed before the column is altered and inserted again afterwards, so the
            // annotation change runs while that seeded row is absent.
            migrationBuilder.DeleteData(
                table: "daily_seq",
                keyColumn: "Id",
                keyValue: 1);

            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "daily_seq",
                nullable: false,
                oldClrType: typeof(DateTime))
                .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            migrationBuilder.InsertData(
                table: "daily_seq",
                columns: new[] { "Id", "OrderType", "SeqNumber" },
                values: new object[] { 1, null, 0 });
        }
    }
}
