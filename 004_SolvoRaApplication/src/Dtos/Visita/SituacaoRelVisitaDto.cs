/*
 * Input form of a visit-report situation, with a nullable int key and a description.
 */
namespace SolvoRa.Application.Dtos.Visita;

public class SituacaoRelVisitaDto : BaseDto
{
    public int? COD_SITUACAO_REL_VISITA { get; set; }
    public string? DSC_SITUACAO { get; set; }
}
