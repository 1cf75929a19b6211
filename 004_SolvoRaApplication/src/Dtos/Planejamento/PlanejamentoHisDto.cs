/*
 * Input shape for a Planejamento history record: the PlanejamentoDto fields plus
 * COD_PLANEJAMENTO_HIS. Every value is nullable, so absent fields deserialize to null. The unit
 * field here is COD_UNIDADE_MEDIDA, not the CD_UNIDADE_MEDIDA used by PlanejamentoDto.
 */
namespace SolvoRa.Application.Dtos.Planejamento;

public class PlanejamentoHisDto : BaseDto
{
    public int? COD_PLANEJAMENTO { get; set; }
    public int? COD_PLANEJAMENTO_HIS { get; set; }
    public DateTime? DAT_INICIAL { get; set; }
    public DateTime? DAT_FINAL { get; set; }
    public int? COD_SITUACAO_PLANEJAMENTO { get; set; }
    public int? COD_ATIVIDADE { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
    public int? COD_PROJETO { get; set; }
    public int? COD_TECNICO { get; set; }
    public int? COD_PRODUTOR { get; set; }
    public int? COD_TALHAO_CULTURA { get; set; }
    public int? COD_UNIDADE_MEDIDA { get; set; }
    public decimal? NU_AREA_CULTIVADA { get; set; }
    public decimal? NU_PRODUTIVIDADE_ESPERADA { get; set; }
    public decimal? NU_PRECO_ESTIMADO_VENDA { get; set; }
    public decimal? NU_CUSTO_TOTAL_MEDIO_HA { get; set; }
    public decimal? NU_CORRESPONDE_QTD_KG { get; set; }
}
