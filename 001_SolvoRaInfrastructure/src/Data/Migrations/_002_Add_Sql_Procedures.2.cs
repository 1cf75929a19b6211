#pragma warning disable CS1591
#pragma warning disable 105

namespace SolvoRa.Infrastructure.Data.Migrations
{
    using SolvoRa.Infrastructure.Data.Contexts;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

    /// <inheritdoc />
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20250910150724_002_Add_Sql_Procedures")]
    public partial class _002_Add_Sql_Procedures : Migration
    {
    }
}
