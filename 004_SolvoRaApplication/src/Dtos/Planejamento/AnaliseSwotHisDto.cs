/*
 * Input shape for a SWOT history entry. It is AnaliseSwotDto plus COD_PLANEJAMENTO_HIS, which
 * links it to a Planejamento history row.
 */
namespace SolvoRa.Application.Dtos.Planejamento;

public class AnaliseSwotHisDto :BaseDto
{
    public int? COD_ANALISE_SWOT { get; set; }
    public int? COD_TIPO_FATOR_SWOT { get; set; }
    public int? COD_PLANEJAMENTO { get; set; }
    public int? COD_PLANEJAMENTO_HIS { get; set; }
    public string DSC_ANALISE_SWOT { get; set; }
}
