/*
 * Schema migration that adds floor-plan storage. Up gives order and invoice rows nullable table
 * references, creates seven floor_section tables linked by foreign keys, indexes those keys and
 * makes sync_data.LastUpdate a row-version column; Down reverses each step. Up creates each
 * referenced table before any table that points to it, and Down drops the referencing tables
 * first, so no foreign key is left without its target. The type and object tables use
 * auto-increment integer keys. String keys such as floor_section.Id have no value generation, so
 * they must be supplied on insert.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class AddFloorSection : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. Tables are created in dependency order:
        /// floor_section and the two type lookups first, then floor_section_object, which needs the
        /// object type. Decoration and table follow, since they need section and object, and the
        /// mapper comes last because it needs floor_section_table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing order rows stay valid without a default value.
            // Down removes the column again.
            migrationBuilder.AddColumn<string>(
                name: "TableID",
                table: "order",
                maxLength: 45,
                nullable: true);

            // TableName is capped at 100 characters here. The matching invoice column below allows
            // 200, as does floor_section_table.Name.
            migrationBuilder.AddColumn<string>(
                name: "TableName",
                table: "order",
                maxLength: 100,
                nullable: true);

            // Adds the same nullable pair to invoice, so existing invoices hold null in both
            // columns.
            migrationBuilder.AddColumn<string>(
                name: "TableID",
                table: "invoice",
                maxLength: 45,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TableName",
                table: "invoice",
                maxLength: 200,
                nullable: true);

            // Root of the floor layout. Its string Id is at most 45 characters and has no value
            // generation. Decorations and tables reference it through SectionId with cascading
            // delete, so deleting a section deletes everything placed on it.
            migrationBuilder.CreateTable(
                name: "floor_section",
                columns: table => new
                {
                    Id = table.Column<string>(maxLength: 45, nullable: false),
                    BranchId = table.Column<string>(maxLength: 45, nullable: false),
                    Color = table.Column<string>(nullable: true),
                    CompanyId = table.Column<string>(maxLength: 45, nullable: false),
                    Height = table.Column<double>(nullable: false),
                    Name = table.Column<string>(nullable: false),
                    OrderIndex = table.Column<int>(nullable: false),
                    Width = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_floor_section", x => x.Id);
                });

            // Lookup of object kinds, referenced by floor_section_object.TypeId. Its int key is
            // AUTO_INCREMENT through the MySQL identity strategy.
            migrationBuilder.CreateTable(
                name: "floor_section_object_type",
                columns: table => new
                {
                    Id = table.Column<int>(maxLength: 45, nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(maxLength: 45, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_floor_section_object_type", x => x.Id);
                });

            // Table kinds carrying BranchID and CompanyID columns, neither of which is a foreign
            // key. floor_section_table.TableTypeId points here.
            migrationBuilder.CreateTable(
                name: "floor_section_table_type",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchID = table.Column<string>(maxLength: 45, nullable: false),
                    CompanyID = table.Column<string>(maxLength: 45, nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_floor_section_table_type", x => x.Id);
                });

            // Placeable items. Decorations and tables each reference one row here through a
            // required SectionObjectId.
            migrationBuilder.CreateTable(
                name: "floor_section_object",
                columns: table => new
                {
                    Id = table.Column<int>(maxLength: 45, nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Color = table.Column<string>(nullable: true),
                    Height = table.Column<double>(nullable: false),
                    ImageName = table.Column<string>(nullable: true),
                    IsTable = table.Column<bool>(nullable: false),
                    Shape = table.Column<string>(nullable: true),
                    TypeId = table.Column<int>(nullable: false),
                    Width = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_floor_section_object", x => x.Id);
                    // Cascade chain: deleting an object type deletes its objects. That in turn
                    // deletes every decoration and table built from those objects, and each
                    // deleted table removes its mapper row keyed by TableId.
                    table.ForeignKey(
                        name: "FK_floor_section_object_floor_section_object_type_TypeId",
                        column: x => x.TypeId,
                        principalTable: "floor_section_object_type",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Non-table items placed on a section at X/Y, with Width, Height and an integer
            // Rotation. Each row needs exactly one section and one object, because both references
            // are non-nullable.
            migrationBuilder.CreateTable(
                name: "floor_section_decoration",
                columns: table => new
                {
                    Id = table.Column<string>(maxLength: 45, nullable: false),
                    Color = table.Column<string>(nullable: true),
                    Height = table.Column<double>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Rotation = table.Column<int>(nullable: false),
                    SectionId = table.Column<string>(maxLength: 45, nullable: false),
                    SectionObjectId = table.Column<int>(nullable: false),
                    Width = table.Column<double>(nullable: false),
                    X = table.Column<double>(nullable: false),
                    Y = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_floor_section_decoration", x => x.Id);
                    table.ForeignKey(
                        name: "FK_floor_section_decoration_floor_section_SectionId",
                        column: x => x.SectionId,
                        principalTable: "floor_section",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_floor_section_decoration_floor_section_object_SectionObjectId",
                        column: x => x.SectionObjectId,
                        principalTable: "floor_section_object",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Seatable tables on a section, keyed by a string of at most 36 characters. Seat
            // count, status, lock flag and the nullable SeatTime are stored on the row itself.
            migrationBuilder.CreateTable(
                name: "floor_section_table",
                columns: table => new
                {
                    Id = table.Column<string>(maxLength: 36, nullable: false),
                    Color = table.Column<string>(nullable: true),
                    Height = table.Column<double>(nullable: false),
                    IsLocked = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 200, nullable: true),
                    Rotation = table.Column<int>(nullable: false),
                    SeatTime = table.Column<DateTime>(nullable: true),
                    Seats = table.Column<int>(nullable: false),
                    SectionId = table.Column<string>(maxLength: 45, nullable: false),
                    SectionObjectId = table.Column<int>(nullable: false),
                    TableStatus = table.Column<int>(nullable: false),
                    TableTypeId = table.Column<int>(nullable: false),
                    Width = table.Column<double>(nullable: false),
                    X = table.Column<double>(nullable: false),
                    Y = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_floor_section_table", x => x.Id);
                    table.ForeignKey(
                        name: "FK_floor_section_table_floor_section_SectionId",
                        column: x => x.SectionId,
                        principalTable: "floor_section",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_floor_section_table_floor_section_object_SectionObjectId",
                        column: x => x.SectionObjectId,
                        principalTable: "floor_section_object",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // All three references are required and all cascade. Deleting the section, the
                    // object or the table type deletes the table row.
                    table.ForeignKey(
                        name: "FK_floor_section_table_floor_section_table_type_TableTypeId",
                        column: x => x.TableTypeId,
                        principalTable: "floor_section_table_type",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links a floor table to an order. TableId is both the primary key and a foreign key
            // to floor_section_table, so each table has at most one row here. OrderId is a
            // nullable string with no foreign key to order.
            migrationBuilder.CreateTable(
                name: "mapper__floor_table__order",
                columns: table => new
                {
                    TableId = table.Column<string>(maxLength: 45, nullable: false),
                    AmountDue = table.Column<decimal>(nullable: false),
                    FloorSectionTableId = table.Column<string>(nullable: true),
                    IsLocked = table.Column<bool>(nullable: false),
                    OrderId = table.Column<string>(nullable: true),
                    PartySize = table.Column<int>(nullable: false),
                    SeqNum = table.Column<int>(nullable: false),
                    StaffId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__floor_table__order", x => x.TableId);
                    // A second, optional link to floor_section_table that uses Restrict, unlike
                    // the cascading TableId key below. Its name is cut to 64 characters, MySQL's
                    // identifier length limit, and ends in a tilde.
                    table.ForeignKey(
                        name: "FK_mapper__floor_table__order_floor_section_table_FloorSectionT~",
                        column: x => x.FloorSectionTableId,
                        principalTable: "floor_section_table",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_mapper__floor_table__order_floor_section_table_TableId",
                        column: x => x.TableId,
                        principalTable: "floor_section_table",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each foreign key column gets its own index. The mapper's TableId needs none because
            // its primary key already covers it.
            migrationBuilder.CreateIndex(
                name: "IX_floor_section_decoration_SectionId",
                table: "floor_section_decoration",
                column: "SectionId");

            migrationBuilder.CreateIndex(
                name: "IX_floor_section_decoration_SectionObjectId",
                table: "floor_section_decoration",
                column: "SectionObjectId");

            migrationBuilder.CreateIndex(
                name: "IX_floor_section_object_TypeId",
                table: "floor_section_object",
                column: "TypeId");

            migrationBuilder.CreateIndex(
                name: "IX_floor_section_table_SectionId",
                table: "floor_section_table",
                column: "SectionId");

            migrationBuilder.CreateIndex(
                name: "IX_floor_section_table_SectionObjectId",
                table: "floor_section_table",
                column: "SectionObjectId");

            migrationBuilder.CreateIndex(
                name: "IX_floor_section_table_TableTypeId",
                table: "floor_section_table",
                column: "TableTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_mapper__floor_table__order_FloorSectionTableId",
                table: "mapper__floor_table__order",
                column: "FloorSectionTableId");

            // LastUpdate on sync_data becomes a nullable row-version column again, as Down undoes.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);
        }

        /// <summary>
        /// Reverses Up by dropping tables that hold foreign keys before the tables they reference.
        /// Decoration and mapper go before floor_section_table, which goes before floor_section,
        /// floor_section_object and floor_section_table_type. Dropping a referenced table first
        /// would fail while foreign keys still point to it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "floor_section_decoration");

            migrationBuilder.DropTable(
                name: "mapper__floor_table__order");

            migrationBuilder.DropTable(
                name: "floor_section_table");

            migrationBuilder.DropTable(
                name: "floor_section");

            // floor_section_object must outlive decoration and table, and
            // floor_section_object_type must outlive floor_section_object. That is why these three
            // come last.
            migrationBuilder.DropTable(
                name: "floor_section_object");

            migrationBuilder.DropTable(
                name: "floor_section_table_type");

            migrationBuilder.DropTable(
                name: "floor_section_object_type");

            // Dropping the columns discards every table reference stored on orders and invoices
            // since Up ran.
            migrationBuilder.DropColumn(
                name: "TableID",
                table: "order");

            migrationBuilder.DropColumn(
                name: "TableName",
                table: "order");

            migrationBuilder.DropColumn(
                name: "TableID",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "TableName",
                table: "invoice");

            // Clears the row-version flag but keeps LastUpdate a nullable DateTime, undoing the
            // last step of Up.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);
        }
    }
}
