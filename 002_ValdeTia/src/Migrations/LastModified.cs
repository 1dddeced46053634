/*
 * Moves the MySQL schema behind SolmerenDbContext forward and back through EF Core's migration
 * runner, which calls Up to apply it and Down to revert it. Up removes foreign keys and their
 * indexes across the invoice and order detail tables, renames the self-order image key column to
 * SelfOrderSettingCompanyID, adds a required LastModified timestamp to five transaction tables,
 * creates sync_records, and then links images to settings with a restricting key. Down drops the
 * new key, table and columns, renames the column and index back, recreates the ten indexes, and
 * re-adds the promotion and self-order image foreign keys. Each method's steps run in the order
 * written, and several of them depend on an earlier step.
 */
using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210623152934_LastModified")]
    public partial class LastModified : Migration
    {
        /// <summary>
        /// The steps keep a fixed order: foreign keys, then indexes, then the rename, then the new
        /// columns and table, and last the new foreign key, which can only point at the column once
        /// it carries its new name.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The model of this migration drops these foreign keys too; they go first, since their
            // indexes are dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_invoice_branch_BranchID",
                table: "invoice");

            migrationBuilder.DropForeignKey(
                name: "FK_invoice_staff_CreatedBy",
                table: "invoice");

            migrationBuilder.DropForeignKey(
                name: "FK_invoice_details_menu_item_MenuItemID",
                table: "invoice_details");

            migrationBuilder.DropForeignKey(
                name: "FK_invoice_details_variant_variant_VariantID",
                table: "invoice_details_variant");

            migrationBuilder.DropForeignKey(
                name: "FK_invoice_modifier_details_modifier_item_ModifierItemID",
                table: "invoice_modifier_details");

            migrationBuilder.DropForeignKey(
                name: "FK_modifier_details_modifier_item_ModifierItemID",
                table: "modifier_details");

            migrationBuilder.DropForeignKey(
                name: "FK_order_details_menu_item_MenuItemID",
                table: "order_details");

            migrationBuilder.DropForeignKey(
                name: "FK_order_details_variant_variant_VariantID",
                table: "order_details_variant");

            migrationBuilder.DropForeignKey(
                name: "FK_invoice_details_promotion_promotion_PromotionID",
                table: "invoice_details_promotion");

            migrationBuilder.DropForeignKey(
                name: "FK_order_details_promotion_promotion_PromotionID",
                table: "order_details_promotion");

            migrationBuilder.DropForeignKey(
                name: "FK_selforder_image_selforder_setting_CompanyID",
                table: "selforder_image");

            // Only the ten single-column indexes are dropped; the selforder_image index is kept
            // and renamed below so it can serve the new foreign key.
            migrationBuilder.DropIndex(
                name: "IX_order_details_variant_VariantID",
                table: "order_details_variant");

            migrationBuilder.DropIndex(
                name: "IX_order_details_promotion_PromotionID",
                table: "order_details_promotion");

            migrationBuilder.DropIndex(
                name: "IX_order_details_MenuItemID",
                table: "order_details");

            migrationBuilder.DropIndex(
                name: "IX_modifier_details_ModifierItemID",
                table: "modifier_details");

            migrationBuilder.DropIndex(
                name: "IX_invoice_modifier_details_ModifierItemID",
                table: "invoice_modifier_details");

            migrationBuilder.DropIndex(
                name: "IX_invoice_details_variant_VariantID",
                table: "invoice_details_variant");

            migrationBuilder.DropIndex(
                name: "IX_invoice_details_promotion_PromotionID",
                table: "invoice_details_promotion");

            migrationBuilder.DropIndex(
                name: "IX_invoice_details_MenuItemID",
                table: "invoice_details");

            migrationBuilder.DropIndex(
                name: "IX_invoice_BranchID",
                table: "invoice");

            migrationBuilder.DropIndex(
                name: "IX_invoice_CreatedBy",
                table: "invoice");

            // The rename keeps the stored values, so each image still refers to the same settings
            // row and only the column name changes.
            migrationBuilder.RenameColumn(
                name: "CompanyID",
                table: "selforder_image",
                newName: "SelfOrderSettingCompanyID");

            // The index name follows the column name, and it is under this new name that Down
            // renames it back.
            migrationBuilder.RenameIndex(
                name: "IX_selforder_image_CompanyID",
                table: "selforder_image",
                newName: "IX_selforder_image_SelfOrderSettingCompanyID");

            // The column is non-nullable, so every row already in payout takes the default, which
            // equals DateTime.MinValue; an existing payout row therefore reads LastModified as
            // DateTime.MinValue until that row is updated. The same holds for the four tables
            // below.
            migrationBuilder.AddColumn<System.DateTime>(
                name: "LastModified",
                table: "payout",
                nullable: false,
                defaultValue: new System.DateTime(1, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<System.DateTime>(
                name: "LastModified",
                table: "order",
                nullable: false,
                defaultValue: new System.DateTime(1, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<System.DateTime>(
                name: "LastModified",
                table: "invoice",
                nullable: false,
                defaultValue: new System.DateTime(1, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<System.DateTime>(
                name: "LastModified",
                table: "credit_card_transaction",
                nullable: false,
                defaultValue: new System.DateTime(1, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<System.DateTime>(
                name: "LastModified",
                table: "card_invoice",
                nullable: false,
                defaultValue: new System.DateTime(1, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified));

            // The table has no foreign keys, so it does not depend on the drops above. The
            // provider's ComputedColumn annotation gives Created a database-generated value, so
            // inserts need not supply it. Action, DataID and DataType are required and hold up to
            // 100 characters each.
            migrationBuilder.CreateTable(
                name: "sync_records",
                columns: table => new
                {
                    Id = table.Column<string>(maxLength: 36, nullable: false),
                    Action = table.Column<string>(maxLength: 100, nullable: false),
                    Created = table.Column<DateTime>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.ComputedColumn),
                    DataID = table.Column<string>(maxLength: 100, nullable: false),
                    DataType = table.Column<string>(maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    // Id alone forms the key, so two records cannot share an Id, while repeated
                    // DataID, DataType or Action values are allowed.
                    table.PrimaryKey("PK_sync_records", x => x.Id);
                });

            // Restrict means a selforder_setting row cannot be deleted while any image still
            // refers to it through SelfOrderSettingCompanyID. The key that Down restores uses
            // Cascade, which deletes those images along with the setting instead.
            migrationBuilder.AddForeignKey(
                name: "FK_selforder_image_selforder_setting_SelfOrderSettingCompanyID",
                table: "selforder_image",
                column: "SelfOrderSettingCompanyID",
                principalTable: "selforder_setting",
                principalColumn: "CompanyID",
                onDelete: ReferentialAction.Restrict);
        }

        /// <summary>
        /// Runs roughly opposite to Up: first the new key, then the new table and columns, then the
        /// rename back, then the indexes, and last the foreign keys that rely on those indexes and
        /// on the restored column name.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping this key first means the column never carries both the new key and the
            // old-named key re-added at the end.
            migrationBuilder.DropForeignKey(
                name: "FK_selforder_image_selforder_setting_SelfOrderSettingCompanyID",
                table: "selforder_image");

            migrationBuilder.DropTable(
                name: "sync_records");

            // Dropping these columns discards every stored LastModified value. Applying Up again
            // fills existing rows with DateTime.MinValue rather than bringing the old values back.
            migrationBuilder.DropColumn(
                name: "LastModified",
                table: "payout");

            migrationBuilder.DropColumn(
                name: "LastModified",
                table: "order");

            migrationBuilder.DropColumn(
                name: "LastModified",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "LastModified",
                table: "credit_card_transaction");

            migrationBuilder.DropColumn(
                name: "LastModified",
                table: "card_invoice");

            // The column gets its old name back before the Cascade key at the end, which refers to
            // it as CompanyID.
            migrationBuilder.RenameColumn(
                name: "SelfOrderSettingCompanyID",
                table: "selforder_image",
                newName: "CompanyID");

            migrationBuilder.RenameIndex(
                name: "IX_selforder_image_SelfOrderSettingCompanyID",
                table: "selforder_image",
                newName: "IX_selforder_image_CompanyID");

            // The indexes are recreated before any foreign key is re-added, so MySQL can use these
            // named indexes for the keys instead of creating its own.
            migrationBuilder.CreateIndex(
                name: "IX_order_details_variant_VariantID",
                table: "order_details_variant",
                column: "VariantID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_promotion_PromotionID",
                table: "order_details_promotion",
                column: "PromotionID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_MenuItemID",
                table: "order_details",
                column: "MenuItemID");

            migrationBuilder.CreateIndex(
                name: "IX_modifier_details_ModifierItemID",
                table: "modifier_details",
                column: "ModifierItemID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_modifier_details_ModifierItemID",
                table: "invoice_modifier_details",
                column: "ModifierItemID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_variant_VariantID",
                table: "invoice_details_variant",
                column: "VariantID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_promotion_PromotionID",
                table: "invoice_details_promotion",
                column: "PromotionID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_MenuItemID",
                table: "invoice_details",
                column: "MenuItemID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_BranchID",
                table: "invoice",
                column: "BranchID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_CreatedBy",
                table: "invoice",
                column: "CreatedBy");

            // With Restrict, a promotion row cannot be deleted while invoice or order detail rows
            // still refer to it through PromotionID; the same holds for the key below.
            migrationBuilder.AddForeignKey(
                name: "FK_invoice_details_promotion_promotion_PromotionID",
                table: "invoice_details_promotion",
                column: "PromotionID",
                principalTable: "promotion",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_order_details_promotion_promotion_PromotionID",
                table: "order_details_promotion",
                column: "PromotionID",
                principalTable: "promotion",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            // With Cascade, deleting a selforder_setting row also deletes every image whose
            // CompanyID matches it.
            migrationBuilder.AddForeignKey(
                name: "FK_selforder_image_selforder_setting_CompanyID",
                table: "selforder_image",
                column: "CompanyID",
                principalTable: "selforder_setting",
                principalColumn: "CompanyID",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
