/*
 * Reverts the split of special requests into separate order and invoice tables by folding the
 * invoice rows back into two shared tables keyed by ID. Order-line and invoice-line requests end
 * up in SpecialRequestOrderDetails, told apart by a Discriminator column. Modifier requests of
 * both kinds end up in SpecialRequestModifier, told apart by which of two link columns is filled.
 * Invoice rows are parked in temporary tables, the invoice tables are dropped, and the surviving
 * tables are renamed and widened. The parked rows are then reinserted, and only after that are
 * keys, indexes and foreign keys rebuilt.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class SpecialRequestFix : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The old foreign keys are removed here and replaced at the end by keys named after
            // the renamed tables, which point at the new link columns.
            migrationBuilder.DropForeignKey(
                name: "FK_modifier_special_request_modifier_details_ModifierID",
                table: "modifier_special_request");

            migrationBuilder.DropForeignKey(
                name: "FK_order_details_special_request_order_details_OrderDetailsID",
                table: "order_details_special_request");

            // The invoice special-request rows are set aside before their tables are dropped, and
            // copied back into the restored tables below.
            migrationBuilder.Sql("CREATE TEMPORARY TABLE invoice_request AS SELECT * FROM invoice_details_special_request");
            // CREATE TABLE ... AS SELECT copies columns and rows but no keys or indexes, so the
            // later INSERTs read plain column values by name.
            migrationBuilder.Sql("CREATE TEMPORARY TABLE invoice_modifier_request AS SELECT * FROM modifier_invoice_special_request");
            migrationBuilder.DropTable(
                name: "invoice_details_special_request");

            migrationBuilder.DropTable(
                name: "modifier_invoice_special_request");

            // Primary keys and the modifier index are dropped before the renames so that they can
            // be recreated under names that match the new table names.
            migrationBuilder.DropPrimaryKey(
                name: "PK_order_details_special_request",
                table: "order_details_special_request");

            migrationBuilder.DropPrimaryKey(
                name: "PK_modifier_special_request",
                table: "modifier_special_request");

            migrationBuilder.DropIndex(
                name: "IX_modifier_special_request_ModifierID",
                table: "modifier_special_request");

            migrationBuilder.RenameTable(
                name: "order_details_special_request",
                newName: "SpecialRequestOrderDetails");

            migrationBuilder.RenameTable(
                name: "modifier_special_request",
                newName: "SpecialRequestModifier");

            migrationBuilder.RenameIndex(
                name: "IX_order_details_special_request_OrderDetailsID",
                table: "SpecialRequestOrderDetails",
                newName: "IX_SpecialRequestOrderDetails_OrderDetailsID");
            
            // InvoiceDetailsID starts null for every existing order row; only the invoice rows
            // inserted below fill it.
            migrationBuilder.AddColumn<string>(
                name: "InvoiceDetailsID",
                table: "SpecialRequestOrderDetails",
                nullable: true);

            // The rows kept here are all order-line requests.
            migrationBuilder.AddColumn<string>(
                name: "Discriminator",
                table: "SpecialRequestOrderDetails",
                nullable: false,
                defaultValue: "SpecialRequestOrderDetails");
            // Invoice rows get 'SpecialRequestInvoiceDetails' explicitly, overriding the column
            // default, while their OrderDetailsID is copied as stored in the invoice table.
            migrationBuilder.Sql("INSERT INTO SpecialRequestOrderDetails (ID, Discriminator, InvoiceDetailsID, Name, OrderDetailsID, PrefixID, Price, Qty, RequestID, TotalAmt) SELECT ID, 'SpecialRequestInvoiceDetails', InvoiceDetailsID, Name, OrderDetailsID, PrefixID, Price, Qty, RequestID, TotalAmt FROM invoice_request");
            
            // ModifierID stays a nullable string, so this restates its type and the column keeps
            // its values.
            migrationBuilder.AlterColumn<string>(
                name: "ModifierID",
                table: "SpecialRequestModifier",
                nullable: true,
                oldClrType: typeof(string),
                oldNullable: true);

            migrationBuilder.AddColumn<string>(
                name: "InvoiceModifierDetailsID",
                table: "SpecialRequestModifier",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ModifierDetailsID",
                table: "SpecialRequestModifier",
                nullable: true);
            // This runs before the invoice INSERT, so only the existing order-modifier rows get
            // ModifierDetailsID; the invoice rows added next keep it null.
            migrationBuilder.Sql("UPDATE SpecialRequestModifier SET ModifierDetailsID = ModifierID");
            // For invoice modifier rows, the stored ModifierID lands in InvoiceModifierDetailsID,
            // and ModifierID and ModifierDetailsID stay null. For example, a parked row with
            // ModifierID X becomes a row with InvoiceModifierDetailsID X.
            migrationBuilder.Sql("INSERT INTO SpecialRequestModifier (ID, InvoiceModifierDetailsID, Name, PrefixID, Price, Qty, RequestID, TotalAmt) SELECT ID, ModifierID, Name, PrefixID, Price, Qty, RequestID, TotalAmt FROM invoice_modifier_request");
            // Both temporary tables are dropped once both INSERTs have read from them.
            migrationBuilder.Sql("DROP TEMPORARY TABLE invoice_request, invoice_modifier_request");

            // Keys are added after the inserts, so ID must be unique across the order and invoice
            // rows now sharing each table, or creating the key fails.
            migrationBuilder.AddPrimaryKey(
                name: "PK_SpecialRequestOrderDetails",
                table: "SpecialRequestOrderDetails",
                column: "ID");

            migrationBuilder.AddPrimaryKey(
                name: "PK_SpecialRequestModifier",
                table: "SpecialRequestModifier",
                column: "ID");

            // Sets the version row with Id 1 back to "1.6.33".
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.33");

            // Each new link column gets its own index before the foreign keys below are declared
            // on it.
            migrationBuilder.CreateIndex(
                name: "IX_SpecialRequestOrderDetails_InvoiceDetailsID",
                table: "SpecialRequestOrderDetails",
                column: "InvoiceDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_SpecialRequestModifier_InvoiceModifierDetailsID",
                table: "SpecialRequestModifier",
                column: "InvoiceModifierDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_SpecialRequestModifier_ModifierDetailsID",
                table: "SpecialRequestModifier",
                column: "ModifierDetailsID");

            // All four new foreign keys use Restrict, so a referenced details row cannot be
            // deleted while a special request still points at it; null link columns are not
            // checked.
            migrationBuilder.AddForeignKey(
                name: "FK_SpecialRequestModifier_invoice_modifier_details_InvoiceModif~",
                table: "SpecialRequestModifier",
                column: "InvoiceModifierDetailsID",
                principalTable: "invoice_modifier_details",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SpecialRequestModifier_modifier_details_ModifierDetailsID",
                table: "SpecialRequestModifier",
                column: "ModifierDetailsID",
                principalTable: "modifier_details",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SpecialRequestOrderDetails_invoice_details_InvoiceDetailsID",
                table: "SpecialRequestOrderDetails",
                column: "InvoiceDetailsID",
                principalTable: "invoice_details",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SpecialRequestOrderDetails_order_details_OrderDetailsID",
                table: "SpecialRequestOrderDetails",
                column: "OrderDetailsID",
                principalTable: "order_details",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
