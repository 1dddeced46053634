/*
 * An Entity Framework Core migration for SolmerenDbContext that adds online-order, void and
 * deletion fields to the existing order, order_details, invoice and branch tables. It also creates
 * the onlineorder_payment and scheduled_order tables and stamps the version row. Up applies these
 * changes, and Down removes the same columns and tables and writes a fixed earlier version string
 * back into the version row.
 */
using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20201001195833_OnlineOrder")]
    public partial class OnlineOrder : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "DeletedBy",
                table: "order_details",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "AuthorizedVoid",
                table: "order",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CustomerEmail",
                table: "order",
                maxLength: 100,
                nullable: true);

            // The column is non-nullable with a default of false, so rows already in order get
            // false instead of breaking the NOT NULL constraint when the column is added.
            migrationBuilder.AddColumn<bool>(
                name: "IsOnlineOrder",
                table: "order",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "OnlineOrderStatus",
                table: "order",
                nullable: true);
            
            // Existing invoice rows are filled with false by the default, in the same way as on
            // order.
            migrationBuilder.AddColumn<bool>(
                name: "IsOnlineOrder",
                table: "invoice",
                nullable: false,
                defaultValue: false);
            
            // Every existing branch row starts with false, so no row is marked as this branch
            // until it is set later.
            migrationBuilder.AddColumn<bool>(
                name: "IsThisBranch",
                table: "branch",
                nullable: false,
                defaultValue: false);

            // OrderID alone is the primary key, so each order ID can have at most one payment row.
            // No foreign key is declared, so these rows are not removed when an order is deleted.
            migrationBuilder.CreateTable(
                name: "onlineorder_payment",
                columns: table => new
                {
                    OrderID = table.Column<string>(nullable: false),
                    CardNumber = table.Column<string>(nullable: true),
                    PaymentType = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_onlineorder_payment", x => x.OrderID);
                });

            migrationBuilder.CreateTable(
                name: "scheduled_order",
                columns: table => new
                {
                    OrderID = table.Column<string>(nullable: false),
                    SendTime = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_scheduled_order", x => x.OrderID);
                    // OrderID is both the key and a reference to order.ID, so each order has at
                    // most one scheduled row. Cascade deletes that row when its order is deleted.
                    table.ForeignKey(
                        name: "FK_scheduled_order_order_OrderID",
                        column: x => x.OrderID,
                        principalTable: "order",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Only the version row with Id 1 is changed, and only its Number column.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.10");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The new tables are dropped before the added columns, which is the reverse of the
            // order Up creates them in.
            migrationBuilder.DropTable(
                name: "onlineorder_payment");

            migrationBuilder.DropTable(
                name: "scheduled_order");

            migrationBuilder.DropColumn(
                name: "DeletedBy",
                table: "order_details");

            migrationBuilder.DropColumn(
                name: "AuthorizedVoid",
                table: "order");

            migrationBuilder.DropColumn(
                name: "CustomerEmail",
                table: "order");

            migrationBuilder.DropColumn(
                name: "IsOnlineOrder",
                table: "order");

            migrationBuilder.DropColumn(
                name: "OnlineOrderStatus",
                table: "order");
            
            migrationBuilder.DropColumn(
                name: "IsOnlineOrder",
                table: "invoice");
            
            migrationBuilder.DropColumn(
                name: "IsThisBranch",
                table: "branch");

            // The version is set to this fixed string, not to whatever value Up overwrote.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "0.9.6");
        }
    }
}
