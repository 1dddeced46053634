using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20211013192841_AddTaxSection")]
    public partial class AddTaxSection : Migration
    {
        /// <summary>
        /// Creates tax_section. The model of this migration no longer seeds the version row, so
        /// that row is removed.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DeleteData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1);

            migrationBuilder.CreateTable(
                name: "tax_section",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    ServiceTaxPerc = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tax_section", x => x.Id);
                });
        }

        /// <summary>
        /// Drops tax_section and puts the version row back.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "tax_section");

            migrationBuilder.InsertData(
                table: "version",
                columns: new[] { "Id", "Number" },
                values: new object[] { 1, "1.6.36" });
        }
    }
}
