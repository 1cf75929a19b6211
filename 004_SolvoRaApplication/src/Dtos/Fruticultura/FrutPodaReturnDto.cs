/*
 * Returned pruning record for a plot: a nullable int code of its own, Guid references to the plot
 * and the pruning type with optional nested records, start and end times, and two labour
 * quantities.
 */
using SolvoRa.Application.Dtos.Talhao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutPodaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_PODA")]
    public int? CodFrutPoda { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("COD_FRUT_TIPO_PODA")]
    public Guid CodFrutTipoPoda { get; set; }

    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }

    [JsonPropertyName("DAT_TERMINO")]
    public DateTime? DatTermino { get; set; }

    [JsonPropertyName("TIPO_HORA")]
    public string? TipoHora { get; set; }

    [JsonPropertyName("NU_QTD_MDOF")]
    public decimal? NuQtdMdof { get; set; }

    [JsonPropertyName("NU_QTD_MDOC")]
    public decimal? NuQtdMdoc { get; set; }

    /// <summary>
    /// NotMapped, so an Entity Framework model built from this type leaves out the plot area,
    /// though it is still serialized.
    /// </summary>
    [NotMapped]
    [JsonPropertyName("NU_AREA_TALHAO")]
    public decimal? NuAreaTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto? Talhao { get; set; }

    [JsonPropertyName("FRUT_TIPO_PODA")]
    public FrutTipoPodaReturnDto? FrutTipoPoda { get; set; }

    /// <summary>
    /// Pruning purposes travel only as a collection of Guids and are likewise left out of any
    /// Entity Framework mapping.
    /// </summary>
    [NotMapped]
    [JsonPropertyName("FRUT_FINALIDADE_PODA")]
    public ICollection<Guid>? FrutFinalidadePoda { get; set; }
}
