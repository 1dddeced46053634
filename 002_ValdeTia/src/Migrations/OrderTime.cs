/*
 * Schema migration that swaps the integer OrderIndex column on order_details and invoice_details
 * for a non-null DateTime OrderTime, and adds a nullable AddedByName string and a non-null IsVoid
 * flag to card_invoice. Down drops the added columns and re-creates OrderIndex, reversing Up's
 * schema changes but not its data.
 */
using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20220105201156_OrderTime")]
    public partial class OrderTime : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping OrderIndex discards its stored values, so nothing carries them into
            // OrderTime.
            migrationBuilder.DropColumn(
                name: "OrderIndex",
                table: "order_details");

            migrationBuilder.DropColumn(
                name: "OrderIndex",
                table: "invoice_details");

            // A non-null column added to a table with rows needs a fill value, so existing rows
            // get DateTime.MinValue.
            migrationBuilder.AddColumn<DateTime>(
                name: "OrderTime",
                table: "order_details",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<DateTime>(
                name: "OrderTime",
                table: "invoice_details",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<string>(
                name: "AddedByName",
                table: "card_invoice",
                nullable: true);

            // Existing card_invoice rows become non-void through the false default.
            migrationBuilder.AddColumn<bool>(
                name: "IsVoid",
                table: "card_invoice",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "OrderTime",
                table: "order_details");

            migrationBuilder.DropColumn(
                name: "OrderTime",
                table: "invoice_details");

            migrationBuilder.DropColumn(
                name: "AddedByName",
                table: "card_invoice");

            migrationBuilder.DropColumn(
                name: "IsVoid",
                table: "card_invoice");

            // The re-created OrderIndex holds 0 on every row, not the values Up dropped.
            migrationBuilder.AddColumn<int>(
                name: "OrderIndex",
                table: "order_details",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "OrderIndex",
                table: "invoice_details",
                nullable: false,
                defaultValue: 0);
        }
    }
}
