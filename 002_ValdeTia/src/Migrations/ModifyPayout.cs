/*
 * An EF Core migration adds a required boolean ModifyPayout column to the staff_type table, and
 * Down removes it again on rollback.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210811223926_ModifyPayout")]
    public partial class ModifyPayout : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows receive false, because a non-nullable column needs a value for rows
            // already present.
            migrationBuilder.AddColumn<bool>(
                name: "ModifyPayout",
                table: "staff_type",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it.
            migrationBuilder.DropColumn(
                name: "ModifyPayout",
                table: "staff_type");
        }
    }
}
