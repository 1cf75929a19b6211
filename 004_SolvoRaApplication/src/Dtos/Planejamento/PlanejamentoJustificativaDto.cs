/*
 * Input shape for a justificativa attached to a Planejamento, holding its text and date.
 */
namespace SolvoRa.Application.Dtos.Planejamento;

public class PlanejamentoJustificativaDto :BaseDto
{
    public int? COD_PLANEJAMENTO_JUSTIFICATIVA { get; set; }
    public string DSC_JUSTIFICATIVA { get; set; }
    public DateTime? DAT_JUSTIFICATIVA { get; set; }
    public int? COD_PLANEJAMENTO { get; set; }

}
