/*
 * Input shape for a Planejamento record. Its codes, dates and figures are all nullable, so an
 * omitted field stays null instead of becoming zero or a default date. The unit field is named
 * CD_UNIDADE_MEDIDA, the same key the return DTOs write, whereas PlanejamentoHisDto names it
 * COD_UNIDADE_MEDIDA.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento;

public class PlanejamentoDto : BaseDto
{
    public int? COD_PLANEJAMENTO { get; set; }
    public DateTime? DAT_INICIAL { get; set; }
    public DateTime? DAT_FINAL { get; set; }
    public int? COD_SITUACAO_PLANEJAMENTO { get; set; }
    public int? COD_ATIVIDADE { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
    public int? COD_PROJETO { get; set; }
    public int? COD_TECNICO { get; set; }
    public int? COD_PRODUTOR { get; set; }
    public int? COD_TALHAO_CULTURA { get; set; }
    public int? CD_UNIDADE_MEDIDA { get; set; }
    public decimal? NU_AREA_CULTIVADA { get; set; }
    public decimal? NU_PRODUTIVIDADE_ESPERADA { get; set; }
    public decimal? NU_PRECO_ESTIMADO_VENDA { get; set; }
    public decimal? NU_CUSTO_TOTAL_MEDIO_HA { get; set; }
    public decimal? NU_CORRESPONDE_QTD_KG { get; set; }
}
