using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20201021200928_Packer")]
    public partial class Packer : Migration
    {
    }
}
