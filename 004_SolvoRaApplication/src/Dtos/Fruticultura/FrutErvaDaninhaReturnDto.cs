/*
 * Output shape for a weed control entry. It carries the input fields under the same upper-case
 * JSON keys plus optional nested product and talhao objects beside their keys.
 */
using SolvoRa.Application.Dtos.Produtos;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Domain.Enumerators;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutErvaDaninhaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_ERVA_DANINHA")]
    public int? CodFrutErvaDaninha { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    /// <summary>
    /// Nullable like COD_PRODUTO in the input, since a weed entry may name no product.
    /// </summary>
    [JsonPropertyName("COD_PRODUTO")]
    public Guid? CodProduto { get; set; }

    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }

    [JsonPropertyName("DAT_TERMINO")]
    public DateTime? DatTermino { get; set; }

    [JsonPropertyName("FRUT_TIPO_CONTROLE")]
    public FrutTipoControleEnum FrutTipoControle { get; set; }

    [JsonPropertyName("TIPO_HORA")]
    public string TipoHora { get; set; }

    [JsonPropertyName("DSC_INVASORA")]
    public string DscInvasora { get; set; }

    [JsonPropertyName("NU_DOSAGEM")]
    public decimal? NuDosagem { get; set; }

    [JsonPropertyName("NU_QTD_MDOF")]
    public decimal? NuQtdMdof { get; set; }

    [JsonPropertyName("NU_QTD_MDOC")]
    public decimal? NuQtdMdoc { get; set; }

    [JsonPropertyName("PRODUTO")]
    public ProdutoReturnDto? Produto { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto? Talhao { get; set; }

    /// <summary>
    /// [NotMapped] keeps this field out of Entity Framework mapping; clients see it as
    /// NU_AREA_TALHAO.
    /// </summary>
    [JsonPropertyName("NU_AREA_TALHAO")]
    [NotMapped]
    public decimal? NuAreaTalhao { get; set; }
}
