/*
 * Response shape for the same record, serialized by System.Text.Json under the upper-case keys
 * that JsonPropertyName sets. Each foreign key is a Guid here, not an int as in
 * AdubacaoCorrecaoSoloDto, and sits next to a nested return DTO for the row it points to. The
 * safra key and its nested DTO are both nullable, so a record without a safra sends null for both.
 */
using SolvoRa.Application.Dtos.Produtos;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class AdubacaoCorrecaoSoloReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ADUBACAO_CORRECAO_SOLO")]
    public int? CodAdubacaoCorrecaoSolo { get; set; }

    [JsonPropertyName("COD_OPERACAO")]
    public Guid CodOperacaoAdubacao { get; set; }

    [JsonPropertyName("OPERACAO_ADUBACAO")]
    public OperacaoAdubacaoReturnDto OperacaoAdubacao { get; set; }

    [JsonPropertyName("COD_PRODUTO")]
    public Guid CodProduto { get; set; }

    /// <summary>
    /// The key is the mixed-case "Produto", unlike its upper-case neighbours, and System.Text.Json
    /// matches names case-sensitively by default, so clients must use this exact spelling.
    /// </summary>
    [JsonPropertyName("Produto")]
    public ProdutoReturnDto Produto { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto Talhao { get; set; }

    [JsonPropertyName("REFERENCIA")]
    public DateTime Referencia { get; set; }

    [JsonPropertyName("DAT_EVENTO")]
    public DateTime DatEvento { get; set; }

    [JsonPropertyName("QUANTIDADE")]
    public decimal Quantidade { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }

    [JsonPropertyName("SAFRA")]
    public SafraReturnDto? Safra { get; set; }

    /// <summary>
    /// NotMapped keeps mappers that honour it, such as Entity Framework Core, from expecting a
    /// column, but the value is still serialized under NU_AREA_TALHAO.
    /// </summary>
    [NotMapped]
    [JsonPropertyName("NU_AREA_TALHAO")]
    public decimal NuAreaTotal { get; set; }
}
