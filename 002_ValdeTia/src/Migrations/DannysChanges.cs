/*
 * Runs one Entity Framework Core migration against the MySQL schema described by the designer
 * model. Up makes sync_data.LastUpdate a row-version column, adds columns to printer_setting,
 * modifier_group and modifier_details, creates the certificate table, and changes the seeded
 * version number. Down drops the new table and columns, then turns LastUpdate back into a plain
 * nullable column.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class DannysChanges : Migration
    {
        /// <summary>
        /// Actions to perform when applying the migration.
        /// </summary>
        /// <param name="migrationBuilder">Migration builder.</param>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Setting rowVersion matches the model's IsConcurrencyToken and
            // ValueGeneratedOnAddOrUpdate on LastUpdate, so the column's value takes part in
            // concurrency checks on save.
            migrationBuilder.AlterColumn<System.DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(System.DateTime),
                oldNullable: true);

            // The column is non-nullable, so existing printer_setting rows are filled with the
            // default false.
            migrationBuilder.AddColumn<bool>(
                name: "PrinterNumSlip",
                table: "printer_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "ReqGiftCardSignature",
                table: "printer_setting",
                nullable: false,
                defaultValue: false);

            // The column is nullable with no default, so existing modifier groups get null; the
            // 10-character limit matches HasMaxLength(10) in the model.
            migrationBuilder.AddColumn<string>(
                name: "Color",
                table: "modifier_group",
                maxLength: 10,
                nullable: true);

            // Existing modifier_details rows get 0 for this non-nullable column.
            migrationBuilder.AddColumn<int>(
                name: "MenuItemQty",
                table: "modifier_details",
                nullable: false,
                defaultValue: 0);

            // The MySQL identity strategy lets the database assign ID on insert, matching
            // ValueGeneratedOnAdd in the model.
            migrationBuilder.CreateTable(
                name: "certificate",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CompanyID = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_certificate", x => x.ID);
                });

            // Targets the row with key 1, which is the row the model seeds with HasData.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "ID",
                keyValue: 1,
                column: "Number",
                value: "1.4.07");
        }

        /// <summary>
        /// Actions to perform when reverting the migration.
        /// </summary>
        /// <param name="migrationBuilder">Migration builder.</param>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes any certificate rows.
            migrationBuilder.DropTable(
                name: "certificate");

            // Dropping a column discards its stored values; running Up again recreates it filled
            // with defaults.
            migrationBuilder.DropColumn(
                name: "PrinterNumSlip",
                table: "printer_setting");

            migrationBuilder.DropColumn(
                name: "ReqGiftCardSignature",
                table: "printer_setting");

            migrationBuilder.DropColumn(
                name: "Color",
                table: "modifier_group");

            migrationBuilder.DropColumn(
                name: "MenuItemQty",
                table: "modifier_details");

            // LastUpdate stays a nullable DateTime but loses its row-version setting.
            migrationBuilder.AlterColumn<System.DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(System.DateTime),
                oldRowVersion: true,
                oldNullable: true);
        }
    }
}
