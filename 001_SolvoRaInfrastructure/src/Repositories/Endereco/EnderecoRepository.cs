using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Endereco;

/// <summary>
/// Repository for Endereco entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class EnderecoRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Endereco.Endereco>(context) { }
