/*
 * Supplies an explicit, empty parameterless constructor for this partial EF Core migration class.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class UpdateMaxlength32to36 : Migration
    {
        public UpdateMaxlength32to36()
        {
        }
    }
}
