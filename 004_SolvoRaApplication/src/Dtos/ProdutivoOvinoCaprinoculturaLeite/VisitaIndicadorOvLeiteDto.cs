/*
 * Input shape for the per-visit OvLeite indicators, with a required visit key, an optional decimal
 * milk production, and nullable headcounts by role and by the sex and age bands in the field
 * names. Its keys use NU_MACHOS_ and NU_FEM_6_ACIMA spellings that differ from
 * VisitaIndicadorOvCorteDto.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class VisitaIndicadorOvLeiteDto : BaseDto
{
    public int? COD_VISITA_INDICADOR_OV_LEITE { get; set; }
    public int COD_VISITA { get; set; }
    public decimal? NU_PRODUCAO_LEITE { get; set; }
    public int? NU_MATRIZES_SECAS { get; set; }
    public int? NU_FEM_6_ACIMA { get; set; }
    public int? NU_MACHOS_6_ACIMA { get; set; }
    public int? NU_REPRODUTORES { get; set; }
    public int? NU_MACHOS_3_A_6 { get; set; }
    public int? NU_MATRIZES_LACTACAO { get; set; }
    public int? NU_FEM_3_A_6 { get; set; }
    public int? NU_FEM_0_A_3 { get; set; }
    public int? NU_RUFIOES { get; set; }
    public int? NU_MATRIZES_ADULTAS { get; set; }
    /// <summary>
    /// Spelled NU_MACHOS_0_A_3 here but NU_MACHO_0_A_3 in the OvCorte indicator, so mapping code
    /// must not assume the two share keys.
    /// </summary>
    public int? NU_MACHOS_0_A_3 { get; set; }
}
