using SolvoRa.Domain.Entities;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories;

/// <summary>
/// Repository for DataBase entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class DataBaseRepository(SolvoRaDbContext context) : Repository<DataBase>(context) { }
