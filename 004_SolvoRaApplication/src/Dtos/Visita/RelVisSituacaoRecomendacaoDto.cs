/*
 * Input form of a recommendation situation, with a nullable int key and a name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Application.Dtos.Visita;

public class RelVisSituacaoRecomendacaoDto : BaseDto
{
    public int? COD_REL_VIS_SITUACAO_RECOMENDACAO { get; set; }
    public string? DSC_NOME { get; set; }
}
