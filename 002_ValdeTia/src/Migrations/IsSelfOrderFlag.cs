/*
 * An Entity Framework Core migration for SolmerenDbContext that adds a required boolean
 * IsSelfOrder column to modifier_group, and drops it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210427192046_IsSelfOrderFlag")]
    public partial class IsSelfOrderFlag : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a value; the default of false
            // fills them.
            migrationBuilder.AddColumn<bool>(
                name: "IsSelfOrder",
                table: "modifier_group",
                nullable: false,
                defaultValue: false);

        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column loses every IsSelfOrder value stored since Up ran.
            migrationBuilder.DropColumn(
                name: "IsSelfOrder",
                table: "modifier_group");
        }
    }
}
