using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Endereco;

/// <summary>
/// Repository for TipoEndereco entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoEnderecoRepository(SolvoRaDbContext context) : Repository<TipoEndereco>(context) { }
