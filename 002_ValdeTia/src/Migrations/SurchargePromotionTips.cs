/*
 * Moves the database schema forward with Entity Framework Core's migration builder. It adds
 * surcharge and discount settings, surcharge rows for orders and invoices, tip and surcharge
 * totals on invoices, and a few customer and report fields. Up runs as one ordered script: columns
 * are altered and added first, then new tables are created. Each setting table is created ahead of
 * the mapping tables whose keys point at it, indexes come before the keys that use them, and the
 * stored version number is written last.
 */
using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class SurchargePromotionTips : Migration
    {
        /// <summary>
        /// The step order matters. Every principal table named in a foreign key must already exist
        /// when that key is created, and the version row is only touched once every schema step
        /// ahead of it has run.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The promotion key is added again below with cascade, as the model of this migration
            // shows, so the old one goes first.
            migrationBuilder.DropForeignKey(
                name: "FK_order_details_promotion_promotion_PromotionID",
                table: "order_details_promotion");

            // Only the length grows, from 100 to 120, so every ID already stored still fits. The
            // column stays required.
            migrationBuilder.AlterColumn<string>(
                name: "ID",
                table: "terminal",
                maxLength: 120,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 100);

            // The column changes from nullable to required. The annotation marks it for the MySQL
            // provider as a value the database computes, so the application does not have to
            // supply it. No default is given here, so rows that already hold NULL are not filled
            // in by this step.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: false,
                oldClrType: typeof(DateTime),
                oldNullable: true)
                .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.ComputedColumn);

            // The column is required, so it needs the false default. Existing staff types all
            // start with the flag off.
            migrationBuilder.AddColumn<bool>(
                name: "Surcharge",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            // The column becomes required without a default value, so this step does nothing to
            // seats that are already NULL.
            migrationBuilder.AlterColumn<int>(
                name: "Seat",
                table: "order_details",
                nullable: false,
                oldClrType: typeof(int),
                oldNullable: true);

            // Existing orders get a total of 0. This matches the order_surcharge table, which is
            // created empty further down.
            migrationBuilder.AddColumn<decimal>(
                name: "TotalSurchargeAmt",
                table: "order",
                nullable: false,
                defaultValue: 0m);

            // The column is nullable, so every existing invoice promotion row gets NULL. No index
            // or key is created for it in this migration.
            migrationBuilder.AddColumn<string>(
                name: "OrderDetailsID",
                table: "invoice_details_promotion",
                nullable: true);

            // Existing invoices get a tip of 0. The surcharge total added next also starts at 0,
            // so old invoice totals read the same after the change.
            migrationBuilder.AddColumn<decimal>(
                name: "CashTipValue",
                table: "invoice",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "TotalSurchargeAmt",
                table: "invoice",
                nullable: false,
                defaultValue: 0m);

            // Gender and ImageID are both nullable text, so existing customers need no value.
            migrationBuilder.AddColumn<string>(
                name: "Gender",
                table: "customer",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ImageID",
                table: "customer",
                nullable: true);

            // Both report flags are required and default to false, so every existing close-out
            // setting row gets false for each.
            migrationBuilder.AddColumn<bool>(
                name: "ServiceCharge",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Surcharge",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            // This table has the same columns and types as surcharge_setting below. Its ID,
            // BranchId and CompanyId are all limited to 36 characters.
            migrationBuilder.CreateTable(
                name: "discount_setting",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Auto = table.Column<bool>(nullable: false),
                    BranchId = table.Column<string>(maxLength: 36, nullable: false),
                    CompanyId = table.Column<string>(maxLength: 36, nullable: false),
                    Index = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Rate = table.Column<double>(nullable: false),
                    RateType = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_discount_setting", x => x.ID);
                });

            // Deleting an invoice also deletes its surcharge rows through the cascade key. OrderID
            // and SurchargeSettingID are plain text with no key, so these rows keep those values
            // whatever happens to the order or setting they name. Amt and Rate are both stored as
            // decimal.
            migrationBuilder.CreateTable(
                name: "invoice_surcharge",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    InvoiceID = table.Column<string>(nullable: true),
                    IsAmtSurcharge = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    OrderID = table.Column<string>(nullable: true),
                    Rate = table.Column<decimal>(nullable: false),
                    SurchargeBy = table.Column<int>(nullable: false),
                    SurchargeSettingID = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_surcharge", x => x.ID);
                    table.ForeignKey(
                        name: "FK_invoice_surcharge_invoice_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table has the same layout as invoice_surcharge except for InvoiceID. Its rows
            // are tied only to the order and are removed when that order is deleted.
            migrationBuilder.CreateTable(
                name: "order_surcharge",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Amt = table.Column<decimal>(nullable: false),
                    IsAmtSurcharge = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    OrderID = table.Column<string>(nullable: true),
                    Rate = table.Column<decimal>(nullable: false),
                    SurchargeBy = table.Column<int>(nullable: false),
                    SurchargeSettingID = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_surcharge", x => x.ID);
                    table.ForeignKey(
                        name: "FK_order_surcharge_order_OrderID",
                        column: x => x.OrderID,
                        principalTable: "order",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Rate is a double here, as in discount_setting, while the surcharge rows store Rate
            // as decimal.
            migrationBuilder.CreateTable(
                name: "surcharge_setting",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 36, nullable: false),
                    Auto = table.Column<bool>(nullable: false),
                    BranchId = table.Column<string>(maxLength: 36, nullable: false),
                    CompanyId = table.Column<string>(maxLength: 36, nullable: false),
                    Index = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Rate = table.Column<double>(nullable: false),
                    RateType = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_surcharge_setting", x => x.ID);
                });

            // This table and the three mapper tables after it each link one setting to a set of
            // integer order or payment type IDs. The integer type column has no foreign key.
            migrationBuilder.CreateTable(
                name: "mapper__discount_setting__order_type",
                columns: table => new
                {
                    DiscountSettingId = table.Column<string>(maxLength: 36, nullable: false),
                    OrderTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets a setting link to many order types but blocks a
                    // duplicate pair. For example, the pair (setting A, type 2) can be stored only
                    // once.
                    table.PrimaryKey("PK_mapper__discount_setting__order_type", x => new { x.DiscountSettingId, x.OrderTypeId });
                    // The name is cut to exactly 64 characters and ends in a tilde, which keeps it
                    // inside MySQL's identifier limit. Any renamed key in these mapper tables must
                    // also stay within that limit. Deleting a setting removes its mapping rows.
                    table.ForeignKey(
                        name: "FK_mapper__discount_setting__order_type_discount_setting_Discou~",
                        column: x => x.DiscountSettingId,
                        principalTable: "discount_setting",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__discount_setting__payment_type",
                columns: table => new
                {
                    DiscountSettingId = table.Column<string>(maxLength: 36, nullable: false),
                    PaymentTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__discount_setting__payment_type", x => new { x.DiscountSettingId, x.PaymentTypeId });
                    table.ForeignKey(
                        name: "FK_mapper__discount_setting__payment_type_discount_setting_Disc~",
                        column: x => x.DiscountSettingId,
                        principalTable: "discount_setting",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__surcharge_setting__order_type",
                columns: table => new
                {
                    SurchargeSettingId = table.Column<string>(maxLength: 36, nullable: false),
                    OrderTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__surcharge_setting__order_type", x => new { x.SurchargeSettingId, x.OrderTypeId });
                    table.ForeignKey(
                        name: "FK_mapper__surcharge_setting__order_type_surcharge_setting_Surc~",
                        column: x => x.SurchargeSettingId,
                        principalTable: "surcharge_setting",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__surcharge_setting__payment_type",
                columns: table => new
                {
                    SurchargeSettingId = table.Column<string>(maxLength: 36, nullable: false),
                    PaymentTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__surcharge_setting__payment_type", x => new { x.SurchargeSettingId, x.PaymentTypeId });
                    table.ForeignKey(
                        name: "FK_mapper__surcharge_setting__payment_type_surcharge_setting_Su~",
                        column: x => x.SurchargeSettingId,
                        principalTable: "surcharge_setting",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index is created before the foreign key below that uses the same column, so the
            // key is backed by an index with this name.
            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_OrderDetailsId",
                table: "invoice_details",
                column: "OrderDetailsId");

            // Indexes on InvoiceID and OrderID support finding all surcharges for a given invoice
            // or order, and they back the cascade keys.
            migrationBuilder.CreateIndex(
                name: "IX_invoice_surcharge_InvoiceID",
                table: "invoice_surcharge",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_order_surcharge_OrderID",
                table: "order_surcharge",
                column: "OrderID");

            // Every existing invoice_details row must either point at a real order_details ID or
            // hold NULL, or the key cannot be added. Once it exists, deleting an order line also
            // deletes the invoice lines that point to it.
            migrationBuilder.AddForeignKey(
                name: "FK_invoice_details_order_details_OrderDetailsId",
                table: "invoice_details",
                column: "OrderDetailsId",
                principalTable: "order_details",
                principalColumn: "ID",
                onDelete: ReferentialAction.Cascade);

            // With cascade, deleting a promotion now also deletes the order_details_promotion rows
            // that reference it.
            migrationBuilder.AddForeignKey(
                name: "FK_order_details_promotion_promotion_PromotionID",
                table: "order_details_promotion",
                column: "PromotionID",
                principalTable: "promotion",
                principalColumn: "ID",
                onDelete: ReferentialAction.Cascade);

            // This is the last step, so a run that stops earlier leaves the old number in the
            // version row whose ID is 1.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "ID",
                keyValue: 1,
                column: "Number",
                value: "1.6.01");
        }
    }

}
