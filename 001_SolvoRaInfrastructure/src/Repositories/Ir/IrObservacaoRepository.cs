using SolvoRa.Domain.Entities._Ir;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Ir;

/// <summary>
/// Repository for IrObservacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IrObservacaoRepository(SolvoRaDbContext context) : Repository<IrObservacao>(context) { }
