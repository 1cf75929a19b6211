/*
 * Shapes coffee production per plot. The response swaps integer keys for Guids and adds the plot
 * area and a plant count taken from plot-crop entries.
 */
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class ProducaoDto : BaseDto
{
    public DateTime REFERENCIA { get; set; }
    public int? COD_PRODUCAO { get; set; }
    public int COD_TALHAO { get; set; }
    public decimal NU_PRODUCAO { get; set; }
    public int? COD_SAFRA { get; set; }
}

public class ProducaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_PRODUCAO")] public int? CodProducao { get; set; }
    [JsonPropertyName("COD_TALHAO")] public Guid CodTalhao { get; set; }
    [JsonPropertyName("TALHAO")] public TalhaoReturnDto? Talhao { get; set; }
    [JsonPropertyName("REFERENCIA")] public DateTime Referencia { get; set; }
    [JsonPropertyName("NU_PRODUCAO")] public decimal NuProducao { get; set; }
    [JsonPropertyName("COD_SAFRA")] public Guid? CodSafra { get; set; }
    [JsonPropertyName("SAFRA")] public SafraReturnDto? Safra { get; set; }
    
    [NotMapped, JsonPropertyName("NU_AREA_TALHAO")]
    public decimal NuAreaTotal { get; set; }
    
    [NotMapped]
    public List<TalhaoCulturaDto>? TalhaoCulturas { get; set; }
    /// <summary>
    /// Computed on each read. It is 0 when TalhaoCulturas is null or empty; otherwise it takes
    /// NU_QTD_PLANTAS from the first entry whose COD_TALHAO_GUID equals CodTalhao, or 0 if none
    /// matches. For example, CodTalhao X with entries (Y, 500) and (X, 1200) gives 1200.
    /// </summary>
    [NotMapped, JsonPropertyName("NU_QTD_PLANTAS")]
    public decimal NuQtdPlantas => TalhaoCulturas != null && TalhaoCulturas.Count > 0 
        ? TalhaoCulturas.FirstOrDefault(tc => tc.COD_TALHAO_GUID == this.CodTalhao)?.NU_QTD_PLANTAS ?? 0
        : 0;
}
