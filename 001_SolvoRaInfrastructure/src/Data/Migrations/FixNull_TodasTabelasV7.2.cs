using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SolvoRa.Infrastructure.Data.Contexts;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260610103836_FixNull_TodasTabelasV7")]
    public partial class FixNull_TodasTabelasV7 : Migration
    {
    }
}
