namespace ValdeTia.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

    /// <summary>Class AddNoteToInvoice.</summary>
    /// <seealso cref="Microsoft.EntityFrameworkCore.Migrations.Migration"/>
    [DbContext(typeof(Models.SolmerenDbContext))]
    [Migration("20200902211930_AddNoteToInvoice")]
    public partial class AddNoteToInvoice : Migration
    {
    }
}
