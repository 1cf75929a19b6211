/*
 * Registers Mapster rules in the global configuration between product, product group and active
 * ingredient entities and their DTOs. Entity-to-DTO rules copy navigation objects into nested DTO
 * properties. DTO-to-entity rules copy the upper-case coded fields, mark the entity active, and
 * keep or create its RowId. Configure must run before any Adapt call between these types, or these
 * custom rules do not apply.
 */
using SolvoRa.Application.Dtos.Produtos;
using SolvoRa.Domain.Entities.Produtos;
using Mapster;

namespace SolvoRa.Application.Configurations.Produtos
{
    internal static class ProdutosConfigurator
    {
        public static void Configure()
        {
            // The navigation must be loaded on the entity for GrupoProdutos to carry data.
            TypeAdapterConfig<Domain.Entities.Produtos.Produto, ProdutosDto>.NewConfig()
                .Map(dest => dest.NM_GRUPO_PRODUTO, src => src.NM_GRUPO_PRODUTO)
                .Map(dest => dest.GrupoProdutos, src => src.CodGrupoProdutosNavigation);

            TypeAdapterConfig<Domain.Entities.Produtos.Produto, ProdutoReturnDto>.NewConfig()
                .Map(dest => dest.GrupoProdutos, src => src.CodGrupoProdutosNavigation)
                .Map(dest => dest.PrincipioAtivo, src => src.CodPrincipioAtivoNavigation);

            // These pairs have no custom rules, so Mapster matches members by name; they also
            // cover the nested maps above.
            TypeAdapterConfig<Domain.Entities.Produtos.GrupoProdutos, GrupoProdutosReturnDto>.NewConfig();
            TypeAdapterConfig<Domain.Entities.Produtos.PrincipioAtivo, PrincipioAtivoReturnDto>.NewConfig();

            // Ativo is always true, whatever the DTO holds. A RowId of Guid.Empty is replaced by a
            // new Guid; any other value is kept.
            TypeAdapterConfig<GrupoProdutosDto, GrupoProdutos>.NewConfig()
                .Map(dest => dest.CodGrupoProdutos, src => src.COD_GRUPO_PRODUTOS)
                .Map(dest => dest.CodGrupoPaiInt, src => src.COD_GRUPO_PAI)
                .Map(dest => dest.NmGrupoProdutos, src => src.NM_GRUPO_PRODUTOS)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

            TypeAdapterConfig<PrincipioAtivoDto, PrincipioAtivo>.NewConfig()
                .Map(dest => dest.CodPrincipioAtivo, src => src.COD_PRINCIPIO_ATIVO)
                .Map(dest => dest.NmPrincipioAtivo, src => src.NM_PRINCIPIO_ATIVO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

            // Uses the same Ativo and RowId rules as the two maps above.
            TypeAdapterConfig<ProdutoDto, Domain.Entities.Produtos.Produto>.NewConfig()
                .Map(dest => dest.CodProduto, src => src.COD_PRODUTO)
                .Map(dest => dest.CodPrincipioAtivoInt, src => src.COD_PRINCIPIO_ATIVO)
                .Map(dest => dest.CodGrupoProdutosInt, src => src.COD_GRUPO_PRODUTOS)
                .Map(dest => dest.NmProduto, src => src.NM_PRODUTO)
                .Map(dest => dest.NmProduto, src => src.NM_PRODUTO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            ;
        }
    }
}
