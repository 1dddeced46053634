/*
 * Reverses the SurchargePromotionTips schema migration. Down drops the surcharge, discount-setting
 * and mapper tables, removes the added columns, restores earlier column sizes and nullability, and
 * re-adds the promotion foreign key. The steps run in order, so constraints are removed before the
 * tables, index and columns they depend on.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class SurchargePromotionTips : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This foreign key is dropped before IX_invoice_details_OrderDetailsId is dropped
            // further down, because MySQL refuses to drop an index that a foreign key still uses.
            migrationBuilder.DropForeignKey(
                name: "FK_invoice_details_order_details_OrderDetailsId",
                table: "invoice_details");

            // This key is re-created at the end of Down with Restrict delete behavior.
            migrationBuilder.DropForeignKey(
                name: "FK_order_details_promotion_promotion_PromotionID",
                table: "order_details_promotion");

            migrationBuilder.DropTable(
                name: "invoice_surcharge");

            // The mapper tables and order_surcharge are dropped before discount_setting and
            // surcharge_setting. If they hold keys to those tables, reversing this order would
            // fail.
            migrationBuilder.DropTable(
                name: "mapper__discount_setting__order_type");

            migrationBuilder.DropTable(
                name: "mapper__discount_setting__payment_type");

            migrationBuilder.DropTable(
                name: "mapper__surcharge_setting__order_type");

            migrationBuilder.DropTable(
                name: "mapper__surcharge_setting__payment_type");

            migrationBuilder.DropTable(
                name: "order_surcharge");

            migrationBuilder.DropTable(
                name: "discount_setting");

            migrationBuilder.DropTable(
                name: "surcharge_setting");

            migrationBuilder.DropIndex(
                name: "IX_invoice_details_OrderDetailsId",
                table: "invoice_details");

            // Dropping these columns discards their stored values, and running Up again recreates
            // them empty.
            migrationBuilder.DropColumn(
                name: "Surcharge",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "TotalSurchargeAmt",
                table: "order");

            migrationBuilder.DropColumn(
                name: "OrderDetailsID",
                table: "invoice_details_promotion");

            migrationBuilder.DropColumn(
                name: "CashTipValue",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "TotalSurchargeAmt",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "Gender",
                table: "customer");

            migrationBuilder.DropColumn(
                name: "ImageID",
                table: "customer");

            migrationBuilder.DropColumn(
                name: "ServiceCharge",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "Surcharge",
                table: "close_out_report_setting");

            // Shrinks terminal.ID from 120 to 100 characters, so a stored ID longer than 100 can
            // make this step fail.
            migrationBuilder.AlterColumn<string>(
                name: "ID",
                table: "terminal",
                maxLength: 100,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 120);

            // Makes LastUpdate nullable again and removes the IdentityColumn value-generation
            // annotation that Up gave it.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime))
                .OldAnnotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            migrationBuilder.AlterColumn<int>(
                name: "Seat",
                table: "order_details",
                nullable: true,
                oldClrType: typeof(int));

            // With Restrict, deleting a promotion that order_details_promotion rows still
            // reference is refused.
            migrationBuilder.AddForeignKey(
                name: "FK_order_details_promotion_promotion_PromotionID",
                table: "order_details_promotion",
                column: "PromotionID",
                principalTable: "promotion",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
