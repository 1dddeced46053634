using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210818204035_Attendance")]
    public partial class Attendance : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            
            // Dropping shift_slot deletes its rows along with the table.
            migrationBuilder.DropTable(
                name: "shift_slot");

            // The key is dropped before the rename because its name belongs to the old table. It
            // is added back as PK_shift once the table is named shift.
            migrationBuilder.DropPrimaryKey(
                name: "PK_employee_calendar_event",
                table: "employee_calendar_event");

            migrationBuilder.RenameTable(
                name: "employee_calendar_event",
                newName: "shift");

            // Start becomes required. Any attendance row with a null Start must be given a value
            // before this runs.
            migrationBuilder.AlterColumn<DateTime>(
                name: "Start",
                table: "attendance",
                nullable: false,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // ID changes from an auto-increment int to a string of at most 32 characters. The
            // identity strategy is removed with it, so new rows must come with their own ID.
            // Existing numbers are kept as text.
            migrationBuilder.AlterColumn<string>(
                name: "ID",
                table: "attendance",
                maxLength: 32,
                nullable: false,
                oldClrType: typeof(int))
                .OldAnnotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            // This and the next four columns are non-null, so existing rows get false, 0 or 0.0
            // from their defaults.
            migrationBuilder.AddColumn<bool>(
                name: "IsLate",
                table: "attendance",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsLeaveEarly",
                table: "attendance",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsOverTime",
                table: "attendance",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "OtRequestStatus",
                table: "attendance",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<double>(
                name: "OverMins",
                table: "attendance",
                nullable: false,
                defaultValue: 0.0);

            // StaffTypeID is nullable here, so existing attendance rows get null. In time_range it
            // is required.
            migrationBuilder.AddColumn<int>(
                name: "StaffTypeID",
                table: "attendance",
                nullable: true);

            // The shift table has no primary key between the drop above and this line.
            migrationBuilder.AddPrimaryKey(
                name: "PK_shift",
                table: "shift",
                column: "ID");

           
            migrationBuilder.CreateTable(
                name: "time_range",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    StoreID = table.Column<int>(nullable: true),
                    IsActive = table.Column<bool>(nullable: false),
                    Title = table.Column<string>(maxLength: 36, nullable: false),
                    Code = table.Column<string>(maxLength: 36, nullable: false),
                    Guid = table.Column<string>(maxLength: 45, nullable: true),
                    FromDateTime = table.Column<DateTime>(nullable: false),
                    ToDateTime = table.Column<DateTime>(nullable: false),
                    StaffTypeID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_time_range", x => x.Id);
                });
           
        }

       
    }
}
