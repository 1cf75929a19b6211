/*
 * Returns a product with the Guid codes of its active ingredient and group, each next to a nested
 * object for that ingredient or group.
 */
namespace SolvoRa.Application.Dtos.Produtos;

public class ProdutoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_PRODUTO")]
    public int? CodProduto { get; set; }

    [JsonPropertyName("COD_PRINCIPIO_ATIVO")]
    public Guid? CodPrincipioAtivo { get; set; }

    [JsonPropertyName("PRINCIPIO_ATIVO")]
    public PrincipioAtivoReturnDto PrincipioAtivo { get; set; }

    /// <summary>
    /// Unlike the active ingredient code, this Guid is not nullable.
    /// </summary>
    [JsonPropertyName("COD_GRUPO_PRODUTOS")]
    public Guid CodGrupoProdutos { get; set; }

    [JsonPropertyName("GRUPO_PRODUTOS")]
    public GrupoProdutosReturnDto GrupoProdutos { get; set; }

    [JsonPropertyName("NM_PRODUTO")]
    public string NmProduto { get; set; }
}
