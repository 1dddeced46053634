using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class AdditionalCCInfo : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "RefID",
                table: "onlineorder_payment",
                nullable: true
                );

            migrationBuilder.AddColumn<string>(
                name: "AdditionalInfo",
                table: "credit_card_transaction",
                maxLength: 500,
                nullable: true
                );
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "RefID",
                table: "onlineorder_payment"
            );

            migrationBuilder.DropColumn(
                name: "AdditionalInfo",
                table: "credit_card_transaction"
            );
        }
    }
}
