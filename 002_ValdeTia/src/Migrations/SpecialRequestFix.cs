/*
 * An Entity Framework Core migration that splits special requests into separate tables.
 * Invoice-line requests and invoice-modifier requests move into their own new tables, and
 * order-line and modifier requests stay behind in renamed tables. Up first drops the foreign keys,
 * primary keys and indexes on the two old tables. It then copies the invoice rows into MySQL
 * temporary tables and removes them from the source tables before the columns that marked them are
 * dropped. Next it renames the tables, re-adds the keys, creates the new tables and copies the
 * saved rows into them. Foreign keys come last, after all the data has moved.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210416182315_SpecialRequestFix")]
    public partial class SpecialRequestFix : Migration
    {
        /// <summary>
        /// The steps run in dependency order: a constraint is dropped before its column, a
        /// temporary table is filled before its filter column goes, and a target table exists
        /// before rows are inserted into it. Constraint and index names ending in "~" are shortened
        /// forms, and they must match the names held in the database exactly.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign keys must go first, because MySQL will not drop an index that backs a
            // foreign key, nor a column a foreign key uses, and these columns are dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_SpecialRequestModifier_invoice_modifier_details_InvoiceModif~",
                table: "SpecialRequestModifier");

            migrationBuilder.DropForeignKey(
                name: "FK_SpecialRequestModifier_modifier_details_ModifierDetailsID",
                table: "SpecialRequestModifier");

            migrationBuilder.DropForeignKey(
                name: "FK_SpecialRequestOrderDetails_invoice_details_InvoiceDetailsID",
                table: "SpecialRequestOrderDetails");

            migrationBuilder.DropForeignKey(
                name: "FK_SpecialRequestOrderDetails_order_details_OrderDetailsID",
                table: "SpecialRequestOrderDetails");

            // The primary key is dropped here and added back on ID after the rename, under a name
            // based on the new table.
            migrationBuilder.DropPrimaryKey(
                name: "PK_SpecialRequestOrderDetails",
                table: "SpecialRequestOrderDetails");

            // This index is dropped because its column, InvoiceDetailsID, is removed below once
            // the rows it marks are saved.
            migrationBuilder.DropIndex(
                name: "IX_SpecialRequestOrderDetails_InvoiceDetailsID",
                table: "SpecialRequestOrderDetails");

            migrationBuilder.DropPrimaryKey(
                name: "PK_SpecialRequestModifier",
                table: "SpecialRequestModifier");

            migrationBuilder.DropIndex(
                name: "IX_SpecialRequestModifier_InvoiceModifierDetailsID",
                table: "SpecialRequestModifier");

            migrationBuilder.DropIndex(
                name: "IX_SpecialRequestModifier_ModifierDetailsID",
                table: "SpecialRequestModifier");

            // Invoice-line requests are set aside with their InvoiceDetailsID, and copied into
            // invoice_details_special_request once it is created below.
            migrationBuilder.Sql("CREATE TEMPORARY TABLE invoice_request AS SELECT * FROM SpecialRequestOrderDetails WHERE Discriminator = 'SpecialRequestInvoiceDetails'");
            // The delete must follow the copy and come before Discriminator is dropped. Otherwise
            // these rows would stay in the table and pass for order-line requests.
            migrationBuilder.Sql("DELETE FROM SpecialRequestOrderDetails WHERE Discriminator = 'SpecialRequestInvoiceDetails'");
            migrationBuilder.DropColumn(
                name: "InvoiceDetailsID",
                table: "SpecialRequestOrderDetails");

            // With the invoice-line rows moved out, only order-line requests are left here, and
            // Discriminator has nothing left to tell apart.
            migrationBuilder.DropColumn(
                name: "Discriminator",
                table: "SpecialRequestOrderDetails");

            // Requests on invoice modifiers are set aside the same way, for
            // modifier_invoice_special_request.
            migrationBuilder.Sql("CREATE TEMPORARY TABLE invoice_modifier_request AS SELECT * FROM SpecialRequestModifier WHERE InvoiceModifierDetailsID IS NOT NULL");
            // After this delete, every remaining row has a null InvoiceModifierDetailsID, so
            // dropping that column loses no link.
            migrationBuilder.Sql("DELETE FROM SpecialRequestModifier WHERE InvoiceModifierDetailsID IS NOT NULL");
            migrationBuilder.DropColumn(
                name: "InvoiceModifierDetailsID",
                table: "SpecialRequestModifier");

            // The modifier link now goes only through ModifierID, which is kept and gets a new
            // foreign key and index below, so it takes the ModifierDetailsID link first.
            migrationBuilder.Sql("UPDATE SpecialRequestModifier SET ModifierID = ModifierDetailsID WHERE ModifierDetailsID IS NOT NULL");
            // This column is dropped only after the UPDATE above has copied it. For example, a row
            // with ModifierID 'A' and ModifierDetailsID 'B' ends up with ModifierID 'B', and a row
            // whose ModifierDetailsID was null keeps 'A'.
            migrationBuilder.DropColumn(
                name: "ModifierDetailsID",
                table: "SpecialRequestModifier");

            // The data is already sorted out by this point, so the renames move only the
            // order-line and modifier requests.
            migrationBuilder.RenameTable(
                name: "SpecialRequestOrderDetails",
                newName: "order_details_special_request");

            migrationBuilder.RenameTable(
                name: "SpecialRequestModifier",
                newName: "modifier_special_request");

            // The OrderDetailsID index is kept and only renamed to follow the new table name,
            // since that column stays and keeps its foreign key.
            migrationBuilder.RenameIndex(
                name: "IX_SpecialRequestOrderDetails_OrderDetailsID",
                table: "order_details_special_request",
                newName: "IX_order_details_special_request_OrderDetailsID");

            migrationBuilder.AlterColumn<string>(
                name: "ModifierID",
                table: "modifier_special_request",
                nullable: true,
                oldClrType: typeof(string),
                oldNullable: true);

            migrationBuilder.AddPrimaryKey(
                name: "PK_order_details_special_request",
                table: "order_details_special_request",
                column: "ID");

            migrationBuilder.AddPrimaryKey(
                name: "PK_modifier_special_request",
                table: "modifier_special_request",
                column: "ID");

            // These columns match those of the old table except InvoiceDetailsID's partner
            // Discriminator, so the rows saved in invoice_request fit once that column is left out
            // of the insert.
            migrationBuilder.CreateTable(
                name: "invoice_details_special_request",
                columns: table => new
                {
                    ID = table.Column<string>(nullable: false),
                    InvoiceDetailsID = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    OrderDetailsID = table.Column<string>(nullable: true),
                    PrefixID = table.Column<int>(nullable: false),
                    Price = table.Column<decimal>(nullable: false),
                    Qty = table.Column<int>(nullable: false),
                    RequestID = table.Column<int>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_details_special_request", x => x.ID);
                    // Cascade means deleting an invoice_details row also deletes its special
                    // requests.
                    table.ForeignKey(
                        name: "FK_invoice_details_special_request_invoice_details_InvoiceDetai~",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Here ModifierID refers to invoice_modifier_details, not modifier_details.
            migrationBuilder.CreateTable(
                name: "modifier_invoice_special_request",
                columns: table => new
                {
                    ID = table.Column<string>(nullable: false),
                    ModifierID = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    PrefixID = table.Column<int>(nullable: false),
                    Price = table.Column<decimal>(nullable: false),
                    Qty = table.Column<int>(nullable: false),
                    RequestID = table.Column<int>(nullable: false),
                    TotalAmt = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is on ID, and the saved rows keep their old IDs, which were
                    // already unique under the old table's primary key.
                    table.PrimaryKey("PK_modifier_invoice_special_request", x => x.ID);
                    table.ForeignKey(
                        name: "FK_modifier_invoice_special_request_invoice_modifier_details_Mo~",
                        column: x => x.ModifierID,
                        principalTable: "invoice_modifier_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // The columns are listed explicitly because invoice_request still holds Discriminator
            // from the old table. This insert must run after both CreateTable calls and before the
            // temporary tables are dropped.
            migrationBuilder.Sql("INSERT INTO invoice_details_special_request (ID, InvoiceDetailsID, Name, OrderDetailsID, PrefixID, Price, Qty, RequestID, TotalAmt) SELECT ID, InvoiceDetailsID, Name, OrderDetailsID, PrefixID, Price, Qty, RequestID, TotalAmt FROM invoice_request");
            // The old InvoiceModifierDetailsID value goes into ModifierID, which matches the
            // foreign key to invoice_modifier_details declared above.
            migrationBuilder.Sql("INSERT INTO modifier_invoice_special_request (ID, ModifierID, Name, PrefixID, Price, Qty, RequestID, TotalAmt) SELECT ID, InvoiceModifierDetailsID, Name, PrefixID, Price, Qty, RequestID, TotalAmt FROM invoice_modifier_request");
            // Both temporary tables are dropped once their rows are copied, so they do not remain
            // for the rest of the session.
            migrationBuilder.Sql("DROP TEMPORARY TABLE invoice_request, invoice_modifier_request");

            // This stores the schema version on the version row whose Id is 1.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.34");

            // This index is built after the UPDATE has filled ModifierID, and it backs the new
            // foreign key on that column.
            migrationBuilder.CreateIndex(
                name: "IX_modifier_special_request_ModifierID",
                table: "modifier_special_request",
                column: "ModifierID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_special_request_InvoiceDetailsID",
                table: "invoice_details_special_request",
                column: "InvoiceDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_modifier_invoice_special_request_ModifierID",
                table: "modifier_invoice_special_request",
                column: "ModifierID");

            // This foreign key needs every non-null ModifierID to exist in modifier_details. Rows
            // whose ModifierDetailsID was null keep their earlier ModifierID, so those values must
            // match too, or this step fails.
            migrationBuilder.AddForeignKey(
                name: "FK_modifier_special_request_modifier_details_ModifierID",
                table: "modifier_special_request",
                column: "ModifierID",
                principalTable: "modifier_details",
                principalColumn: "ID",
                onDelete: ReferentialAction.Cascade);

            // This restores the OrderDetailsID link that was dropped at the start, now under the
            // renamed table. Deleting an order_details row cascades to its requests.
            migrationBuilder.AddForeignKey(
                name: "FK_order_details_special_request_order_details_OrderDetailsID",
                table: "order_details_special_request",
                column: "OrderDetailsID",
                principalTable: "order_details",
                principalColumn: "ID",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
