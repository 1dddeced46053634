/*
 * Gives the model snapshot partial class a public parameterless constructor that just calls the
 * ModelSnapshot base constructor.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace ValdeTia.Migrations
{
    partial class SolmerenDbContextModelSnapshot : ModelSnapshot
    {
        public SolmerenDbContextModelSnapshot() : base() { }
    }
}
