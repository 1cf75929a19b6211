using SolvoRa.Domain.Entities;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories;

/// <summary>
/// Repository for EntityBase entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class EntityBaseRepository(SolvoRaDbContext context) : Repository<EntityBase>(context) { }
