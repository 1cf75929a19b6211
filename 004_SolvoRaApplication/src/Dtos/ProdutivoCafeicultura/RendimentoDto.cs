/*
 * Tracks yield per plot. The input DTO holds integer plot and season ids, a reference date, the
 * harvested volume and processed sacks. The response DTO returns the same figures under JSON names
 * with Guid keys, nested plot and season objects, and a plot area that Entity Framework does not
 * map.
 */
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class RendimentoDto : BaseDto
{
    public int? COD_RENDIMENTO { get; set; }
    public int COD_TALHAO { get; set; }
    public DateTime REFERENCIA { get; set; }
    public decimal VOL_COLHIDO { get; set; }
    public decimal SACAS_BENEFICIADAS { get; set; }
    public int? COD_SAFRA { get; set; }
}

public class RendimentoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_RENDIMENTO")] public int? CodRendimento { get; set; }
    [JsonPropertyName("COD_TALHAO")] public Guid CodTalhao { get; set; }
    [JsonPropertyName("TALHAO")] public TalhaoReturnDto? Talhao { get; set; }
    [JsonPropertyName("REFERENCIA")] public DateTime Referencia { get; set; }
    [JsonPropertyName("VOL_COLHIDO")] public decimal VolColhido { get; set; }
    [JsonPropertyName("SACAS_BENEFICIADAS")] public decimal SacasBeneficiadas { get; set; }
    [JsonPropertyName("COD_SAFRA")] public Guid? CodSafra { get; set; }
    [JsonPropertyName("SAFRA")] public SafraReturnDto? Safra { get; set; }
    
    [NotMapped, JsonPropertyName("NU_AREA_TALHAO")]
    public decimal NuAreaTotal { get; set; }
}
