/*
 * Creates three link tables with Entity Framework Core migrations, each pairing two or three IDs
 * under a composite primary key and tied by cascading foreign keys to existing tables. The foreign
 * keys need payment_type, order_detail_display_format, pos_display_setting and pos_other_setting,
 * with their ID or Id columns, to exist before these statements run.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class Initail : Migration
    {
        /// <summary>
        /// Builds the tables in order; none of the three references another of them, so their order
        /// among themselves does not matter.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "mapper__company__payment_type",
                columns: table => new
                {
                    CompanyID = table.Column<Guid>(nullable: false),
                    PaymentTypeID = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // The composite key allows each company and payment type pair only once, and
                    // neither column accepts null.
                    table.PrimaryKey("PK_mapper__company__payment_type", x => new { x.CompanyID, x.PaymentTypeID });
                    // Only PaymentTypeID references another table, so deleting a payment_type row
                    // also deletes its mapping rows.
                    table.ForeignKey(
                        name: "FK_mapper__company__payment_type_payment_type_PaymentTypeID",
                        column: x => x.PaymentTypeID,
                        principalTable: "payment_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__branch__order_detail_display_format",
                columns: table => new
                {
                    PosDisplaySettingId = table.Column<Guid>(nullable: false),
                    OrderTypeId = table.Column<sbyte>(nullable: false),
                    OrderDetailDisplayFormatId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // With OrderTypeId in the key, one setting and format pair may appear once per
                    // order type, for example twice for order types 1 and 2.
                    table.PrimaryKey("PK_mapper__branch__order_detail_display_format", x => new { x.PosDisplaySettingId, x.OrderDetailDisplayFormatId, x.OrderTypeId });
                    table.ForeignKey(
                        name: "FK_mapper__branch__order_detail_display_format_order_detail_dis~",
                        column: x => x.OrderDetailDisplayFormatId,
                        principalTable: "order_detail_display_format",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting either the display setting or the format removes the mapping row,
                    // because both foreign keys cascade.
                    table.ForeignKey(
                        name: "FK_mapper__branch__order_detail_display_format_pos_display_sett~",
                        column: x => x.PosDisplaySettingId,
                        principalTable: "pos_display_setting",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "mapper__pos__language",
                columns: table => new
                {
                    PosOtherSettingId = table.Column<Guid>(nullable: false),
                    LanguageId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // Each language may be linked once per other-setting row, and only
                    // PosOtherSettingId is tied to another table, with cascade on delete.
                    table.PrimaryKey("PK_mapper__pos__language", x => new { x.PosOtherSettingId, x.LanguageId });
                    table.ForeignKey(
                        name: "FK_mapper__pos__language_pos_other_setting_PosOtherSettingId",
                        column: x => x.PosOtherSettingId,
                        principalTable: "pos_other_setting",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
