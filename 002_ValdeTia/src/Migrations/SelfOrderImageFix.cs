/*
 * Removes the link from selforder_image rows to selforder_setting. Up drops the foreign key, its
 * index and then the column. Down rebuilds them in reverse order: column, index, then key.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class SelfOrderImageFix : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key and index both depend on the column, so they are removed before it.
            migrationBuilder.DropForeignKey(
                name: "FK_selforder_image_selforder_setting_SelfOrderSettingCompanyID",
                table: "selforder_image");

            migrationBuilder.DropIndex(
                name: "IX_selforder_image_SelfOrderSettingCompanyID",
                table: "selforder_image");

            // Any company IDs stored in this column are discarded, and Down cannot bring them
            // back.
            migrationBuilder.DropColumn(
                name: "SelfOrderSettingCompanyID",
                table: "selforder_image");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column returns as nullable, so existing image rows are all left with null.
            migrationBuilder.AddColumn<string>(
                name: "SelfOrderSettingCompanyID",
                table: "selforder_image",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_selforder_image_SelfOrderSettingCompanyID",
                table: "selforder_image",
                column: "SelfOrderSettingCompanyID");

            // With Restrict, deleting a setting that images still reference is refused.
            migrationBuilder.AddForeignKey(
                name: "FK_selforder_image_selforder_setting_SelfOrderSettingCompanyID",
                table: "selforder_image",
                column: "SelfOrderSettingCompanyID",
                principalTable: "selforder_setting",
                principalColumn: "CompanyID",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
