/*
 * Schema migration for a MySQL database that adds a nullable OrderNum string column to two
 * order-related tables, creates the selforder_image table linked to selforder_setting by
 * CompanyID, indexes that link and rewrites the stored version number. EF Core runs Up when
 * applying the migration and Down when rolling it back; Down drops the table and columns and
 * restores the earlier version number.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210602171454_OrderNum")]
    public partial class OrderNum : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing order rows stay valid without a default value
            // and read as null until they are written.
            migrationBuilder.AddColumn<string>(
                name: "OrderNum",
                table: "order",
                nullable: true);

            // The same column goes on the mapping table, also nullable, so existing mapping rows
            // need no backfill.
            migrationBuilder.AddColumn<string>(
                name: "OrderNum",
                table: "mapper__floor_table__order",
                nullable: true);

            // ID is an auto-increment identity column, and Type is the only other non-nullable
            // column, so every insert must supply it.
            migrationBuilder.CreateTable(
                name: "selforder_image",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    CompanyID = table.Column<string>(nullable: true),
                    Message = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    OriImageName = table.Column<string>(nullable: true),
                    Status = table.Column<string>(nullable: true),
                    Type = table.Column<int>(nullable: false),
                    Uid = table.Column<string>(nullable: true),
                    Url = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_selforder_image", x => x.ID);
                    // Deleting a selforder_setting row also deletes its images. CompanyID is
                    // nullable, so an image row may exist without a linked setting.
                    table.ForeignKey(
                        name: "FK_selforder_image_selforder_setting_CompanyID",
                        column: x => x.CompanyID,
                        principalTable: "selforder_setting",
                        principalColumn: "CompanyID",
                        onDelete: ReferentialAction.Cascade);
                });

            // The new version number goes into the version row with Id 1, and Down writes the
            // older value back.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.36");

            // The index on the foreign key column speeds up lookups of a company's images and the
            // cascading deletes.
            migrationBuilder.CreateIndex(
                name: "IX_selforder_image_CompanyID",
                table: "selforder_image",
                column: "CompanyID");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The table is dropped before the columns, and its foreign key and index go with it.
            migrationBuilder.DropTable(
                name: "selforder_image");

            migrationBuilder.DropColumn(
                name: "OrderNum",
                table: "order");

            migrationBuilder.DropColumn(
                name: "OrderNum",
                table: "mapper__floor_table__order");

            // The number returns to 1.6.34, the value this rollback treats as the prior level.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.34");
        }
    }
}
