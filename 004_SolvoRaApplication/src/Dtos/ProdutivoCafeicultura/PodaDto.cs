/*
 * Models pruning events on a plot. PodaDto takes integer ids for the plot, pruning type, purpose
 * and optional season. PodaReturnDto returns Guid keys with optional nested plot, type, purpose
 * and season objects. Both carry the labour type as TipoMdoEnum, a quantity, the pruned area and a
 * free-text purpose description next to the purpose id.
 */
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class PodaDto : BaseDto
{
    public int? COD_PODA { get; set; }
    public int COD_TALHAO { get; set; }
    public int COD_TIPO_PODA { get; set; }
    public int COD_FINALIDADE_PODA { get; set; }
    public int? COD_SAFRA { get; set; }
    public DateTime REFERENCIA { get; set; }
    public DateTime DAT_EVENTO { get; set; }
    public TipoMdoEnum TIPO_MDO { get; set; }
    public int QTDE { get; set; }
    public string? DSC_FINALIDADE { get; set; }
    public decimal AREA { get; set; }
}

public class PodaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_PODA")] public int? CodPoda { get; set; }
    [JsonPropertyName("COD_TALHAO")] public Guid CodTalhao { get; set; }
    [JsonPropertyName("TALHAO")] public TalhaoReturnDto? Talhao { get; set; }
    [JsonPropertyName("COD_TIPO_PODA")] public Guid CodTipoPoda { get; set; }
    [JsonPropertyName("TIPO_PODA")] public TipoPodaReturnDto? TipoPoda { get; set; }
    [JsonPropertyName("COD_FINALIDADE_PODA")] public Guid CodFinalidadePoda { get; set; }
    [JsonPropertyName("FINALIDADE_PODA")] public FinalidadePodaReturnDto? FinalidadePoda { get; set; }
    [JsonPropertyName("DSC_FINALIDADE")] public string? DscFinalidadePoda { get; set; }
    /// <summary>
    /// The C# name is Qtd, but the JSON key QTDE matches the input DTO's property name.
    /// </summary>
    [JsonPropertyName("QTDE")] public int Qtd { get; set; }
    [JsonPropertyName("COD_SAFRA")] public Guid? CodSafra { get; set; }
    [JsonPropertyName("SAFRA")] public SafraReturnDto? Safra { get; set; }
    [JsonPropertyName("TIPO_MDO")] public TipoMdoEnum TipoMdo { get; set; }
    [JsonPropertyName("REFERENCIA")] public DateTime Referencia { get; set; }
    [JsonPropertyName("DAT_EVENTO")] public DateTime DatEvento { get; set; }
    [JsonPropertyName("AREA")] public decimal Area { get; set; }
    /// <summary>
    /// Nullable here, unlike NU_AREA_TALHAO on the other coffee response DTOs, so it serializes as
    /// null when no plot area was filled; Entity Framework does not map it.
    /// </summary>
    [NotMapped, JsonPropertyName("NU_AREA_TALHAO")]
    public decimal? NuAreaTotal { get; set; }
}
