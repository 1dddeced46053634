/*
 * Adds four link tables to the database schema so that each discount setting and each surcharge
 * setting can be tied to many order types and many payment types. Up builds each table the same
 * way: two integer key columns, a composite primary key over both, and a cascading foreign key
 * from each column to the ID of its parent table. The parent tables discount_setting,
 * surcharge_setting, order_type and payment_type must already exist with an ID column before Up
 * runs. Because the four tables do not reference each other, their creation order here does not
 * matter.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20200703195944_SurchargePromotionTips")]
    public partial class SurchargePromotionTips : Migration
    {
        /// <summary>
        /// Runs when this migration is applied. EF Core orders migrations by the id string in the
        /// Migration attribute, so earlier migrations that create the parent tables run first.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each row links one discount setting to one order type. Neither column allows null,
            // so a row cannot exist without both sides.
            migrationBuilder.CreateTable(
                name: "mapper__discount_setting__order_type",
                columns: table => new
                {
                    DiscountSettingId = table.Column<int>(nullable: false),
                    OrderTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets a given pair appear only once. For example, inserting
                    // (5, 3) a second time fails instead of adding a duplicate link.
                    table.PrimaryKey("PK_mapper__discount_setting__order_type", x => new { x.DiscountSettingId, x.OrderTypeId });
                    // With cascade delete, deleting discount setting 5 also deletes every row (5,
                    // x) here, while the order types themselves stay.
                    table.ForeignKey(
                        name: "FK_mapper__discount_setting__order_type_discount_setting_Discou~",
                        column: x => x.DiscountSettingId,
                        principalTable: "discount_setting",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__discount_setting__order_type_order_type_OrderTypeId",
                        column: x => x.OrderTypeId,
                        principalTable: "order_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same structure as the order-type table above, but it pairs discount settings with
            // payment types.
            migrationBuilder.CreateTable(
                name: "mapper__discount_setting__payment_type",
                columns: table => new
                {
                    DiscountSettingId = table.Column<int>(nullable: false),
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
                    table.ForeignKey(
                        name: "FK_mapper__discount_setting__payment_type_payment_type_Payment~",
                        column: x => x.PaymentTypeId,
                        principalTable: "payment_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Gives surcharge settings the same order-type linking that discount settings have.
            migrationBuilder.CreateTable(
                name: "mapper__surcharge_setting__order_type",
                columns: table => new
                {
                    SurchargeSettingId = table.Column<int>(nullable: false),
                    OrderTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__surcharge_setting__order_type", x => new { x.SurchargeSettingId, x.OrderTypeId });
                    // Deleting order type 3 removes rows (x, 3) from this table and from the
                    // discount mapper table, since both reference order_type with cascade.
                    table.ForeignKey(
                        name: "FK_mapper__surcharge_setting__order_type_order_type_OrderTypeId",
                        column: x => x.OrderTypeId,
                        principalTable: "order_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_mapper__surcharge_setting__order_type_surcharge_setting_Surc~",
                        column: x => x.SurchargeSettingId,
                        principalTable: "surcharge_setting",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Completes the set: surcharge settings paired with payment types, under the same key
            // and cascade rules.
            migrationBuilder.CreateTable(
                name: "mapper__surcharge_setting__payment_type",
                columns: table => new
                {
                    SurchargeSettingId = table.Column<int>(nullable: false),
                    PaymentTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_mapper__surcharge_setting__payment_type", x => new { x.SurchargeSettingId, x.PaymentTypeId });
                    table.ForeignKey(
                        name: "FK_mapper__surcharge_setting__payment_type_payment_type_Payment~",
                        column: x => x.PaymentTypeId,
                        principalTable: "payment_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Constraint names are stored in the database as written, so later migrations
                    // that drop or alter this key must use this exact string.
                    table.ForeignKey(
                        name: "FK_mapper__surcharge_setting__payment_type_surcharge_setting_Su~",
                        column: x => x.SurchargeSettingId,
                        principalTable: "surcharge_setting",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
