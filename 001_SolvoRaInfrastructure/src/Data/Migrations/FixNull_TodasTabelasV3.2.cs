using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260424213143_FixNull_TodasTabelasV3")]
    public partial class FixNull_TodasTabelasV3 : Migration
    {
    }
}
