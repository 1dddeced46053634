/*
 * Removes the floor_section_object lookup table and its links from floor_section_table and
 * floor_section_decoration, turns sync_data.LastUpdate into a row-version column, and sets the
 * stored version number; Down rebuilds the table with its seed rows and relinks it. Each method
 * runs its steps in dependency order: constraints that point at a table come off before that table
 * is dropped, and are added back only after it and its rows exist again.
 */
using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20191119210434_TableUpdate")]
    public partial class TableUpdate : Migration
    {
        /// <summary>
        /// Applies the schema change. The SectionObjectId columns in the two referencing tables are
        /// kept; only their foreign keys and indexes are removed.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both foreign keys that reference floor_section_object must go first, or dropping
            // that table would be refused while other tables still point at it.
            migrationBuilder.DropForeignKey(
                name: "FK_floor_section_decoration_floor_section_object_SectionObjectId",
                table: "floor_section_decoration");

            migrationBuilder.DropForeignKey(
                name: "FK_floor_section_table_floor_section_object_SectionObjectId",
                table: "floor_section_table");

            // Dropping the table also removes its own primary key, its foreign key to
            // floor_section_object_type and its TypeId index, so none of these needs a separate
            // step.
            migrationBuilder.DropTable(
                name: "floor_section_object");

            // The indexes were created to back the foreign keys just removed.
            migrationBuilder.DropIndex(
                name: "IX_floor_section_table_SectionObjectId",
                table: "floor_section_table");

            migrationBuilder.DropIndex(
                name: "IX_floor_section_decoration_SectionObjectId",
                table: "floor_section_decoration");

            // Marks LastUpdate as a row version so it takes part in concurrency checks. It stays a
            // nullable DateTime.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // Overwrites Number on the version row whose ID is 1 with "1.3.8". No new row is
            // inserted, so if no row has ID 1, nothing changes.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "ID",
                keyValue: 1,
                column: "Number",
                value: "1.3.8");
        }

        /// <summary>
        /// Reverts Up in reverse order, so each constraint is added only once the table it depends
        /// on exists again.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Restores LastUpdate to a plain nullable DateTime without row-version behaviour.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);

            // Recreates the table with an auto-increment Id and a required TypeId.
            migrationBuilder.CreateTable(
                name: "floor_section_object",
                columns: table => new
                {
                    Id = table.Column<int>(maxLength: 45, nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.MySqlValueGenerationStrategy.IdentityColumn),
                    Color = table.Column<string>(nullable: true),
                    ImageName = table.Column<string>(nullable: true),
                    IsTable = table.Column<bool>(nullable: false),
                    Shape = table.Column<string>(nullable: true),
                    TypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_floor_section_object", x => x.Id);
                    // With cascade, deleting a floor_section_object_type row also deletes its
                    // objects, and through the foreign keys added at the end, the tables and
                    // decorations that use them.
                    table.ForeignKey(
                        name: "FK_floor_section_object_floor_section_object_type_TypeId",
                        column: x => x.TypeId,
                        principalTable: "floor_section_object_type",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Seeds fixed Ids rather than generated ones. The set is not contiguous: 2 to 4 and 10
            // are absent. Existing SectionObjectId values in the referencing tables can only
            // satisfy the foreign keys added below if they match one of these Ids.
            migrationBuilder.InsertData(
                table: "floor_section_object",
                columns: new[] { "Id", "Color", "ImageName", "IsTable", "Shape", "TypeId" },
                values: new object[,]
                {
                    { 1, "", "table1.png", true, "square", 1 },
                    { 20, "#000", "", false, "square", 3 },
                    { 19, "", "bar3.png", false, "square", 3 },
                    { 18, "", "bar2.png", false, "square", 3 },
                    { 17, "", "bar1.png", false, "square", 3 },
                    { 16, "", "door2.png", false, "square", 2 },
                    { 15, "", "door1.png", false, "square", 2 },
                    { 14, "", "chair2.png", true, "square", 4 },
                    { 13, "", "chair1.png", true, "square", 4 },
                    { 12, "#000", "", true, "circle", 1 },
                    { 11, "#000", "", true, "square", 1 },
                    { 9, "", "table5.png", true, "square", 1 },
                    { 8, "", "table4.png", true, "square", 1 },
                    { 7, "", "table3.png", true, "square", 1 },
                    { 6, "", "table2.png", true, "square", 1 },
                    { 5, "", "table1.png", true, "square", 1 },
                    { 21, "", "decor1.png", false, "square", 5 },
                    { 22, "", "decor2.png", false, "square", 5 }
                });

            migrationBuilder.CreateIndex(
                name: "IX_floor_section_table_SectionObjectId",
                table: "floor_section_table",
                column: "SectionObjectId");

            migrationBuilder.CreateIndex(
                name: "IX_floor_section_decoration_SectionObjectId",
                table: "floor_section_decoration",
                column: "SectionObjectId");

            // Indexes TypeId, the column the type foreign key joins on.
            migrationBuilder.CreateIndex(
                name: "IX_floor_section_object_TypeId",
                table: "floor_section_object",
                column: "TypeId");

            // Added after the insert, so existing SectionObjectId values are checked against rows
            // that are already in the table.
            migrationBuilder.AddForeignKey(
                name: "FK_floor_section_decoration_floor_section_object_SectionObjectId",
                table: "floor_section_decoration",
                column: "SectionObjectId",
                principalTable: "floor_section_object",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Same cascade as for decorations: deleting an object removes the floor tables that
            // refer to it.
            migrationBuilder.AddForeignKey(
                name: "FK_floor_section_table_floor_section_object_SectionObjectId",
                table: "floor_section_table",
                column: "SectionObjectId",
                principalTable: "floor_section_object",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
