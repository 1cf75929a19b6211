/*
 * Represents post-harvest records per plot. The input DTO references processing, drying, plot, an
 * optional post-harvest type and an optional season by integer id. The response DTO exposes those
 * as Guid keys with nested objects. Both carry harvested area and volume, service count, days and
 * NU_LT_COL_SERV, all nullable.
 */
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class PosColheitaDto : BaseDto
{
    public int? COD_POS_COLHEITA { get; set; }
    /// <summary>
    /// Named COD_TIPO_POS_COLHEITA here, while TipoPosColheitaDto calls its own key
    /// COD_POS_COLHEITA.
    /// </summary>
    public int? COD_TIPO_POS_COLHEITA { get; set; }
    public int COD_PROCESSAMENTO { get; set; }
    public int COD_SECAGEM { get; set; }
    public int COD_TALHAO { get; set; }
    public int? COD_SAFRA { get; set; }
    public DateTime REFERENCIA { get; set; }
    public decimal? AREA_COLHIDA { get; set; }
    public int? NU_SERVICO { get; set; }
    public decimal? VOL_COLHIDO { get; set; }
    public int? NU_DIAS { get; set; }
    public decimal? NU_LT_COL_SERV { get; set; }
}

public class PosColheitaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_POS_COLHEITA")] public int? CodPosColheita { get; set; }

    [JsonPropertyName("COD_TIPO_POS_COLHEITA")]
    public Guid? CodTipoPosColheita { get; set; }

    [JsonPropertyName("TIPO_POS_COLHEITA")]
    public TipoPosColheitaReturnDto? TipoPosColheita { get; set; }

    [JsonPropertyName("COD_TALHAO")] public Guid CodTalhao { get; set; }
    [JsonPropertyName("TALHAO")] public TalhaoReturnDto? Talhao { get; set; }
    [JsonPropertyName("REFERENCIA")] public DateTime Referencia { get; set; }
    [JsonPropertyName("AREA_COLHIDA")] public decimal? AreaColhida { get; set; }
    [JsonPropertyName("NU_SERVICO")] public int? NuServico { get; set; }
    [JsonPropertyName("VOL_COLHIDO")] public decimal? VolColhido { get; set; }
    [JsonPropertyName("NU_DIAS")] public int? NuDias { get; set; }
    [JsonPropertyName("NU_LT_COL_SERV")] public decimal? NuLtColServ { get; set; }
    
    /// <summary>
    /// The C# names mention CafeProcessamento and CafeSecagem, but the JSON keys are
    /// COD_PROCESSAMENTO and COD_SECAGEM, matching the input DTO.
    /// </summary>
    [JsonPropertyName("COD_PROCESSAMENTO")] public Guid CodCafeProcessamento { get; set; }
    [JsonPropertyName("CAFE_PROCESSAMENTO")]
    public CafeProcessamentoReturnDto? CafeProcessamento { get; set; }
    [JsonPropertyName("COD_SECAGEM")] public Guid CodCafeSecagem { get; set; }
    [JsonPropertyName("CAFE_SECAGEM")] public CafeSecagemReturnDto? CafeSecagem { get; set; }
    [JsonPropertyName("COD_SAFRA")] public Guid? CodSafra { get; set; }
    [JsonPropertyName("SAFRA")] public SafraReturnDto? Safra { get; set; }
    
    /// <summary>
    /// Filled outside Entity Framework mapping and written as NU_AREA_TALHAO.
    /// </summary>
    [NotMapped, JsonPropertyName("NU_AREA_TALHAO")]
    public decimal NuAreaTotal { get; set; }
}
