using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210805155234_TerminalIP")]
    public partial class TerminalIP : Migration
    {
        /// <summary>
        /// Adds the address and the time a terminal was last seen from. Rows already there get a
        /// null address and the zero date.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "LastKnownIP",
                table: "terminal",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "LastSeen",
                table: "terminal",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));
        }

        /// <summary>
        /// Drops both columns again.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "LastKnownIP",
                table: "terminal");

            migrationBuilder.DropColumn(
                name: "LastSeen",
                table: "terminal");
        }
    }
}
