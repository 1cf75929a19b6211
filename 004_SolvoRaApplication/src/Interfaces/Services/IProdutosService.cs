/*
 * Declares read-only async lookups for GrupoProdutos, PrincipioAtivo and Produto records, each by
 * Guid id or as a full list, plus a separate ProdutosDto listing.
 */
using SolvoRa.Application.Dtos.Produtos;

namespace SolvoRa.Application.Interfaces.Services;
public interface IProdutosService
{
    Task<GrupoProdutosReturnDto> GetByIdGrupoProdutos(Guid id);
    Task<List<GrupoProdutosReturnDto>> GetAllGrupoProdutos();
    Task<List<ProdutosDto>> GetProdutos();
    Task<PrincipioAtivoReturnDto> GetByIdPrincipioAtivo(Guid id);
    Task<List<PrincipioAtivoReturnDto>> GetAllPrincipioAtivo();
    Task<ProdutoReturnDto> GetByIdProduto(Guid id);
    Task<List<ProdutoReturnDto>> GetAllProduto();
}
