/*
 * Input form of a visit recommendation using int keys; the indicator key is optional, while the
 * group and situation keys are non-nullable and default to zero.
 */
namespace SolvoRa.Application.Dtos.Visita;

public class RelVisitaRecomendacaoDto : BaseDto
{
    public int? COD_REL_VISITA_RECOMENDACAO { get; set; }
    public DateTime DAT_PERIODO_INICIAL { get; set; }
    public DateTime DAT_PERIODO_FINAL { get; set; }
    public int COD_VISITA { get; set; }
    public int? COD_INDICADOR { get; set; }
    public int COD_GRUPO_RECOMENDACAO { get; set; }
    public int COD_REL_VIS_SITUACAO_RECOMENDACAO { get; set; }
    public string? DSC_RECOMENDACAO { get; set; }
}
