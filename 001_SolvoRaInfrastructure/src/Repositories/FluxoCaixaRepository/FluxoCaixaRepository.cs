using SolvoRa.Domain.Entities.FluxoCaixa;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.FluxoCaixaRepository;

/// <summary>
/// Repository for FluxoCaixa entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FluxoCaixaRepository(SolvoRaDbContext context) : Repository<FluxoCaixa>(context) { }
