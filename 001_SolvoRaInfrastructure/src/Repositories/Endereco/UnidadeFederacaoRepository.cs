using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Endereco;

/// <summary>
/// Repository for UnidadeFederacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class UnidadeFederacaoRepository(SolvoRaDbContext context) : Repository<UnidadeFederacao>(context) { }
