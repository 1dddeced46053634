using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;


namespace ValdeTia.Migrations
{
    public partial class CouponUpdate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CouponAmt",
                table: "order");

            migrationBuilder.DropColumn(
                name: "CouponID",
                table: "order");

            migrationBuilder.DropColumn(
                name: "CouponRate",
                table: "order");

            migrationBuilder.DropColumn(
                name: "IsAmtCoupon",
                table: "order");

            migrationBuilder.DropColumn(
                name: "CouponAmt",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "CouponID",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "CouponRate",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "IsAmtCoupon",
                table: "invoice");

            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "CouponAmt",
                table: "mapper__invoice__payment_type",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<string>(
                name: "CouponID",
                table: "mapper__invoice__payment_type",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "IsCouponRate",
                table: "mapper__invoice__payment_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.InsertData(
                table: "payment_type",
                columns: new[] { "ID", "Color", "Name" },
                values: new object[] { 6, "#FFFFFF", "Coupon" });

            migrationBuilder.InsertData(
                table: "payment_type",
                columns: new[] { "ID", "Color", "Name" },
                values: new object[] { 7, "#FFFFFF", "Comp" });

            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "ID",
                keyValue: 1,
                column: "Number",
                value: "1.3.6");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DeleteData(
                table: "payment_type",
                keyColumn: "ID",
                keyValue: 6);

            migrationBuilder.DeleteData(
                table: "payment_type",
                keyColumn: "ID",
                keyValue: 7);

            migrationBuilder.DropColumn(
                name: "CouponAmt",
                table: "mapper__invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "CouponID",
                table: "mapper__invoice__payment_type");

            migrationBuilder.DropColumn(
                name: "IsCouponRate",
                table: "mapper__invoice__payment_type");

            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "CouponAmt",
                table: "order",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<int>(
                name: "CouponID",
                table: "order",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "CouponRate",
                table: "order",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<bool>(
                name: "IsAmtCoupon",
                table: "order",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<decimal>(
                name: "CouponAmt",
                table: "invoice",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<int>(
                name: "CouponID",
                table: "invoice",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "CouponRate",
                table: "invoice",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<bool>(
                name: "IsAmtCoupon",
                table: "invoice",
                nullable: false,
                defaultValue: false);
        }
    }
}
