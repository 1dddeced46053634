using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210818204035_Attendance")]
    public partial class Attendance : Migration
    {
    }
}
