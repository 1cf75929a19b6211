/*
 * Input shape for one SWOT entry: its factor type, its Planejamento and its description text.
 */
namespace SolvoRa.Application.Dtos.Planejamento;

public class AnaliseSwotDto : BaseDto
{
    public int? COD_ANALISE_SWOT { get; set; }
    public int? COD_TIPO_FATOR_SWOT { get; set; }
    public int? COD_PLANEJAMENTO { get; set; }
    public string DSC_ANALISE_SWOT { get; set; }
}
