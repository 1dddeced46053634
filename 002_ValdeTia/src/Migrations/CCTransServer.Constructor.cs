using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ValdeTia.Migrations
{
    public partial class CCTransServer : Migration
    {
        public CCTransServer()
        {
        }
    }
}
