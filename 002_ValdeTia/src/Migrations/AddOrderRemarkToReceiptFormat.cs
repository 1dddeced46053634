/*
 * Adds order-remark settings to the sales and kitchen receipt formats and makes
 * sync_data.LastUpdate a row-version column. Up adds a bool OrderRemark and an int OrderRemarkSize
 * to each receipt table, and Down drops them and restores LastUpdate.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace ValdeTia.Migrations
{
    public partial class AddOrderRemarkToReceiptFormat : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Matches the model, where LastUpdate is a concurrency token generated on add or
            // update. The column stays nullable before and after.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // The column is non-nullable, so existing rows need a default. They get false here and
            // 0 for the size columns.
            migrationBuilder.AddColumn<bool>(
                name: "OrderRemark",
                table: "sales_receipt",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "OrderRemarkSize",
                table: "sales_receipt",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<bool>(
                name: "OrderRemark",
                table: "kitchen_receipt",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "OrderRemarkSize",
                table: "kitchen_receipt",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Dropping these columns discards any remark settings saved since Up ran.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "OrderRemark",
                table: "sales_receipt");

            migrationBuilder.DropColumn(
                name: "OrderRemarkSize",
                table: "sales_receipt");

            migrationBuilder.DropColumn(
                name: "OrderRemark",
                table: "kitchen_receipt");

            migrationBuilder.DropColumn(
                name: "OrderRemarkSize",
                table: "kitchen_receipt");

            // Clears the row-version flag and leaves a plain nullable DateTime.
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
