/*
 * Entity Framework Core migration that adds a required boolean AutoCleanTable column to
 * pos_other_setting, and drops it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(ValdeTia.Models.SolmerenDbContext))]
    [Migration("20220119153740_OtherSetting")]
    public partial class OtherSetting : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A non-nullable column added to a table that already has rows needs a default, so
            // existing rows get false.
            migrationBuilder.AddColumn<bool>(
                name: "AutoCleanTable",
                table: "pos_other_setting",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back loses any stored AutoCleanTable values.
            migrationBuilder.DropColumn(
                name: "AutoCleanTable",
                table: "pos_other_setting");
        }
    }
}
