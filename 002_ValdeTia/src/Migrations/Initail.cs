using Pomelo.EntityFrameworkCore.MySql.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class Initail : Migration
    {
    }
}
