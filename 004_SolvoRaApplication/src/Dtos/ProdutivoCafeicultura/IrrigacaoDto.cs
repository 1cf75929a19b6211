/*
 * Describes irrigation events per plot. IrrigacaoDto carries integer plot and season ids and a
 * nullable Guid irrigation-type id. IrrigacaoReturnDto mirrors it for JSON output with Guid plot
 * and season keys and optional nested plot, season and irrigation-type objects.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class IrrigacaoDto : BaseDto
{
    public int? COD_IRRIGACAO { get; set; }
    public int COD_TALHAO { get; set; }
    public string? FLG_MANEJO_FLORADA { get; set; }
    public DateTime REFERENCIA { get; set; }
    /// <summary>
    /// A single character here, while the response exposes PERIODO as a nullable string, so mapping
    /// between the two has to convert the type.
    /// </summary>
    public char PERIODO { get; set; }
    public decimal TEMPO_REGA { get; set; }
    public decimal NU_VOLUME { get; set; }
    public decimal NU_FREQUENCIA { get; set; }
    public int? COD_SAFRA { get; set; }
    public Guid? COD_TIPO_IRRIGACAO { get; set; }
}

public class IrrigacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_IRRIGACAO")]
    public int? CodIrrigacao { get; set; }
    [JsonPropertyName("COD_TALHAO")] public Guid CodTalhao { get; set; }
    [JsonPropertyName("TALHAO")] public TalhaoReturnDto? Talhao { get; set; }
    [JsonPropertyName("FLG_MANEJO_FLORADA")] public string? FlgManejoFlorada { get; set; }
    [JsonPropertyName("REFERENCIA")] public DateTime Referencia { get; set; }
    [JsonPropertyName("PERIODO")] public string? Periodo { get; set; }
    [JsonPropertyName("TEMPO_REGA")] public decimal TempoRega { get; set; }
    [JsonPropertyName("NU_VOLUME")] public decimal NuVolume { get; set; }
    [JsonPropertyName("COD_TIPO_IRRIGACAO")] public Guid? CodTipoIrrigacao { get; set; }
    [JsonPropertyName("TIPO_IRRIGACAO")] public TipoIrrigacaoReturnDto? TipoIrrigacao { get; set; }
    [JsonPropertyName("NU_FREQUENCIA")] public decimal NuFrequencia { get; set; }
    [JsonPropertyName("COD_SAFRA")] public Guid? CodSafra { get; set; }
    [JsonPropertyName("SAFRA")] public SafraReturnDto? Safra { get; set; }
    /// <summary>
    /// Not mapped by Entity Framework; it is serialized as NM_TIPO_IRRIGACAO and carries the
    /// irrigation-type name next to the nested TipoIrrigacao object.
    /// </summary>
    [NotMapped, JsonPropertyName("NM_TIPO_IRRIGACAO")]
    public string? NmTipoIrrigacao { get; set; }
}
