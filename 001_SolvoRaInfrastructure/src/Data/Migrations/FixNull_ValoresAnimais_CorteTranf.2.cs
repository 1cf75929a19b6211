#nullable disable
using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260417012020_FixNull_ValoresAnimais_CorteTranf")]
    public partial class FixNull_ValoresAnimais_CorteTranf : Migration
    {
    }
}
