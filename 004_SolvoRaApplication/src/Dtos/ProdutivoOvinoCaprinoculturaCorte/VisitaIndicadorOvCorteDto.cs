/*
 * Input shape for the per-visit headcount indicators of OvCorte animals, with a required visit key
 * and nullable counts for breeding stock and for each sex and age band named in its fields. Its
 * keys use singular NU_MACHO_ and NU_FEM_6_ACIMA spellings that differ from
 * VisitaIndicadorOvLeiteDto, so the two payloads are not interchangeable.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class VisitaIndicadorOvCorteDto : BaseDto
{
    public int? COD_VISITA_INDICADOR_OV_CORTE { get; set; }
    public int COD_VISITA { get; set; }
    public int? NU_FEM_DOADORAS { get; set; }
    public int? NU_FEM_3_A_6 { get; set; }
    public int? NU_MACHO_0_A_3 { get; set; }
    public int? NU_RUFIOES { get; set; }
    public int? NU_MATRIZES_SECAS { get; set; }
    public int? NU_MATRIZES_ADULTAS { get; set; }
    public int? NU_MACHO_3_A_6 { get; set; }
    public int? NU_FEM_0_A_3 { get; set; }
    public int? NU_REPRODUTORES { get; set; }
    public int? NU_MATRIZES_LACTACAO { get; set; }
    public int? NU_MACHOS_6_ACIMA { get; set; }
    public int? NU_FEMEAS_6_ACIMA { get; set; }
}
