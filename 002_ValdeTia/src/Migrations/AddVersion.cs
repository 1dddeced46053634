/*
 * Adds a version table holding one seeded row, and removes it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class AddVersion : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "version",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Number = table.Column<string>(maxLength: 10, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_version", x => x.Id);
                });

            // Must run after CreateTable because the table has to exist first; the row with Id 1
            // and number 0.9.6 matches the HasData seed in the target model, so later model diffs
            // see no change.
            migrationBuilder.InsertData(
                table: "version",
                columns: new[] { "Id", "Number" },
                values: new object[] { 1, "0.9.6" });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes the seeded row, so no separate DeleteData step is
            // needed.
            migrationBuilder.DropTable(
                name: "version");
        }
    }
}
