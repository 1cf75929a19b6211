using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipTipoAtividade entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipTipoAtividadeRepository(SolvoRaDbContext context) : Repository<FipTipoAtividade>(context) { }
