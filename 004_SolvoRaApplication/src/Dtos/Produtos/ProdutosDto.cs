/*
 * Product view with the same codes as ProdutoReturnDto, plus the group's name as a plain string
 * next to the nested group object.
 */
namespace SolvoRa.Application.Dtos.Produtos;

public class ProdutosDto : BaseReturnDto
{
    [JsonPropertyName("COD_PRODUTO")]
    public int? CodProduto { get; set; }

    [JsonPropertyName("COD_PRINCIPIO_ATIVO")]
    public Guid? CodPrincipioAtivo { get; set; }

    [JsonPropertyName("COD_GRUPO_PRODUTOS")]
    public Guid CodGrupoProdutos { get; set; }

    [JsonPropertyName("NM_PRODUTO")]
    public string NmProduto { get; set; }

    /// <summary>
    /// Key is the singular NM_GRUPO_PRODUTO, which differs from the group DTO's NM_GRUPO_PRODUTOS.
    /// </summary>
    [JsonPropertyName("NM_GRUPO_PRODUTO")]
    public string NM_GRUPO_PRODUTO { get; set; }

    [JsonPropertyName("GRUPO_PRODUTOS")]
    public GrupoProdutosReturnDto GrupoProdutos { get; set; }
}
