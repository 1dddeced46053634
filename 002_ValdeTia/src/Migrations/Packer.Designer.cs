using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Pomelo.EntityFrameworkCore.MySql.Storage.Internal;

namespace ValdeTia.Migrations
{
    partial class Packer
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "TablePackerReceipt");

            migrationBuilder.DropColumn(
                name: "PackerReceiptID",
                table: "virtual_receipt");

            migrationBuilder.DropColumn(
                name: "TaxID",
                table: "order");

            migrationBuilder.DropColumn(
                name: "TaxID",
                table: "invoice");

            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.11");
        }
    }
}
