using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace ValdeTia.Migrations
{
    public partial class ApproveOT : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ApproveOT",
                table: "staff_type");

            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);

            migrationBuilder.CreateTable(
                name: "staff_permissions",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    can_allow_adjust_time = table.Column<bool>(nullable: false),
                    can_allow_late_ready_clock = table.Column<bool>(nullable: false),
                    can_annoucement = table.Column<bool>(nullable: false),
                    can_approve_ot = table.Column<bool>(nullable: false),
                    created_by = table.Column<string>(maxLength: 45, nullable: true),
                    can_edit_adjust_time = table.Column<bool>(nullable: false),
                    description = table.Column<string>(nullable: true),
                    CanEditAllPayslip = table.Column<bool>(nullable: false),
                    can_edit_annoucement = table.Column<bool>(nullable: false),
                    max_ot_hours = table.Column<double>(nullable: false),
                    can_edit_annual_leave = table.Column<bool>(nullable: false),
                    can_edit_calendar = table.Column<bool>(nullable: false),
                    name = table.Column<string>(maxLength: 45, nullable: false),
                    can_edit_calendar_small = table.Column<bool>(nullable: false),
                    can_edit_customer = table.Column<bool>(nullable: false),
                    can_edit_department = table.Column<bool>(nullable: false),
                    can_edit_division = table.Column<bool>(nullable: false),
                    permission_level = table.Column<int>(nullable: false),
                    StaffTypeID = table.Column<int>(nullable: false),
                    can_edit_fine = table.Column<bool>(nullable: false),
                    can_edit_holiday = table.Column<bool>(nullable: false),
                    can_edit_item = table.Column<bool>(nullable: false),
                    can_edit_late_ready_clock = table.Column<bool>(nullable: false),
                    can_edit_leave = table.Column<bool>(nullable: false),
                    can_edit_leave_balance = table.Column<bool>(nullable: false),
                    can_edit_leave_type = table.Column<bool>(nullable: false),
                    can_edit_line_project = table.Column<bool>(nullable: false),
                    can_edit_location = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_staff_permissions", x => x.ID);
                    table.ForeignKey(
                        name: "FK_staff_permissions_staff_type_StaffTypeID",
                        column: x => x.StaffTypeID,
                        principalTable: "staff_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_staff_permissions_StaffTypeID",
                table: "staff_permissions",
                column: "StaffTypeID");
        }
    }
}
