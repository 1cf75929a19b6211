/*
 * Output shape for a harvest production entry. It mirrors the input fields under the same
 * upper-case JSON keys and adds an optional nested talhao object next to its key.
 */
using SolvoRa.Application.Dtos.Talhao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutColheitaProducaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_COLHEITA_PRODUCAO")]
    public int? CodFrutColheitaProducao { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto? Talhao { get; set; }

    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }

    [JsonPropertyName("DAT_TERMINO")]
    public DateTime? DatTermino { get; set; }

    [JsonPropertyName("NU_AREA_COLHIDA")]
    public decimal? NuAreaColhida { get; set; }

    [JsonPropertyName("TIPO_HORA")]
    public string? TipoHora { get; set; }

    [JsonPropertyName("NU_QTD_MDOF")]
    public decimal? NuQtdMdof { get; set; }

    [JsonPropertyName("NU_QTD_MDOC")]
    public decimal? NuQtdMdoc { get; set; }

    [JsonPropertyName("NU_QTD_COLHIDA")]
    public decimal? NuQtdColhida { get; set; }

    /// <summary>
    /// Serialized as NU_AREA_TALHAO but excluded from Entity Framework mapping by [NotMapped], so
    /// its value never comes from a column of this entity.
    /// </summary>
    [JsonPropertyName("NU_AREA_TALHAO")]
    [NotMapped]
    public decimal? NuAreaTalhao { get; set; }
}
