/*
 * Registers an Entity Framework Core migration for SolmerenDbContext whose Up and Down steps
 * change nothing in the schema.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(ValdeTia.Models.SolmerenDbContext))]
    [Migration("20210623152934_LastModified")]
    public partial class LastModified : Migration
    {
        /// <summary>
        /// Applying it only adds this migration's entry to the migrations history table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
