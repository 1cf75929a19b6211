/*
 * Returns a product group under upper-case JSON keys; here the parent group code is a Guid, not an
 * int.
 */
namespace SolvoRa.Application.Dtos.Produtos;

public class GrupoProdutosReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_GRUPO_PRODUTOS")]
    public int? CodGrupoProdutos { get; set; }

    [JsonPropertyName("COD_GRUPO_PAI")]
    public Guid? CodGrupoPai { get; set; }

    [JsonPropertyName("NM_GRUPO_PRODUTOS")]
    public string NmGrupoProdutos { get; set; }
}
