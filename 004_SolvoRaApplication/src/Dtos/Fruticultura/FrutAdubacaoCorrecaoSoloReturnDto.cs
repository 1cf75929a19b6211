/*
 * Output shape for a soil-correction fertilization entry. Each foreign key is paired with an
 * optional nested return object for the related operation and talhao. JsonPropertyName attributes
 * give every property the same upper-case key the input DTO uses, so clients read and write one
 * naming scheme.
 */
using SolvoRa.Application.Dtos.Talhao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutAdubacaoCorrecaoSoloReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_ADUBACAO_CORRECAO_SOLO")]
    public int? CodFrutAdubacaoCorrecaoSolo { get; set; }

    [JsonPropertyName("COD_FRUT_OPERACAO_ADUBACAO")]
    public Guid CodFrutOperacaoAdubacao { get; set; }

    [JsonPropertyName("FRUT_OPERACAO_ADUBACAO")]
    public FrutOperacaoAdubacaoReturnDto? FrutOperacaoAdubacao { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto? Talhao { get; set; }

    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }

    [JsonPropertyName("DAT_TERMINO")]
    public DateTime? DatTermino { get; set; }

    [JsonPropertyName("NU_QUANTIDADE")]
    public decimal? NuQuantidade { get; set; }

    [JsonPropertyName("NU_HORAS")]
    public decimal? NuHoras { get; set; }

    [JsonPropertyName("DSC_FORMULACAO")]
    public string? DscFormulacao { get; set; }

    /// <summary>
    /// Exposed as NU_AREA_TALHAO even though the C# name differs; [NotMapped] keeps Entity
    /// Framework from binding it to a column.
    /// </summary>
    [JsonPropertyName("NU_AREA_TALHAO")]
    [NotMapped]
    public decimal? NuAreaTotal { get; set; }
}
