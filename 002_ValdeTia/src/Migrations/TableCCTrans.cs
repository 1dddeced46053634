/*
 * Adds a nullable string column TableName to the credit_card_transaction table on upgrade and
 * drops it on rollback, so Up and Down stay exact inverses.
 */
namespace ValdeTia.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;
    using ValdeTia.Models;

    /// <summary>
    /// <see cref="Migration"/>
    /// </summary>
    public partial class TableCCTrans : Migration
    {
        /// <summary>
        /// <see cref="Migration.Up(MigrationBuilder)"/>
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows need no default value when the column is added.
            migrationBuilder.AddColumn<string>(
    name: "TableName",
    table: "credit_card_transaction",
    nullable: true);
        }

        /// <summary>
        /// <see cref="Migration.Down(MigrationBuilder)"/>
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any values stored in the column are lost when it is dropped.
            migrationBuilder.DropColumn(
    name: "TableName",
    table: "credit_card_transaction");
        }
    }
}
