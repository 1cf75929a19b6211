using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Ir;

/// <summary>
/// Repository for IrColuna entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IrColunaRepository(SolvoRaDbContext context) : Repository<IrColuna>(context) { }
