using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SolvoRa.Infrastructure.Data.Contexts;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SolvoRaDbContext))]
    partial class SolvoRaDbContextModelSnapshot : ModelSnapshot
    {
    }
}
