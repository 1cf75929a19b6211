/*
 * Output shape for a pest control action. Each key (product, talhao, pest) sits beside an optional
 * nested return object, so a response can carry the key alone or the related object as well. Every
 * property keeps the upper-case JSON key used by FrutControlePragaDto.
 */
using SolvoRa.Application.Dtos.Produtos;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Domain.Enumerators;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutControlePragaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_CONTROLE_PRAGA")]
    public int? CodFrutControlePraga { get; set; }

    /// <summary>
    /// Nullable because the product is optional, matching COD_PRODUTO in the input DTO.
    /// </summary>
    [JsonPropertyName("COD_PRODUTO")]
    public Guid? CodProduto { get; set; }

    [JsonPropertyName("PRODUTO")]
    public ProdutoReturnDto? Produto { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto? Talhao { get; set; }

    [JsonPropertyName("COD_FRUT_PRAGA")]
    public Guid CodFrutPraga { get; set; }

    [JsonPropertyName("FRUT_PRAGA")]
    public FrutPragaReturnDto? FrutPraga { get; set; }

    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }

    [JsonPropertyName("DAT_TERMINO")]
    public DateTime? DatTermino { get; set; }

    [JsonPropertyName("NU_HORAS")]
    public decimal? NuHoras { get; set; }

    [JsonPropertyName("FRUT_TIPO_CONTROLE")]
    public FrutTipoControleEnum FrutTipoControle { get; set; }

    [JsonPropertyName("NU_DOSAGEM")]
    public decimal? NuDosagem { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string? DscObservacao { get; set; }

    /// <summary>
    /// [NotMapped] keeps this out of the Entity Framework mapping; it is serialized under
    /// NU_AREA_TALHAO.
    /// </summary>
    [JsonPropertyName("NU_AREA_TALHAO")]
    [NotMapped]
    public decimal? NuAreaTalhao { get; set; }
}
