/*
 * Output shape for a Planejamento history entry, written by System.Text.Json under upper-case
 * keys. Each reference code is a Guid paired with an optional nested object of the same entity
 * (situacao, atividade, propriedade, projeto, tecnico, produtor, talhao cultura, unidade). A
 * nested object serializes as null when not loaded. Unlike PlanejamentoReturnDto, it has no
 * computed fields, and only the history code is an integer.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento;

public class PlanejamentoHisReturnDto : BaseDto
{
    [JsonPropertyName("COD_PLANEJAMENTO_HIS")]
    public int? CodPlanejamentoHis { get; set; }
    
    [JsonPropertyName("DAT_INICIAL")]
    public DateTime? DatInicial { get; set; }
    
    [JsonPropertyName("DAT_FINAL")]
    public DateTime? DatFinal { get; set; }

    /// <summary>
    /// Guid link to the current Planejamento. The nested PLANEJAMENTO object below carries that
    /// record when it is loaded.
    /// </summary>
    [JsonPropertyName("COD_PLANEJAMENTO")]
    public Guid CodPlanejamento { get; set; }
    
    [JsonPropertyName("PLANEJAMENTO")]
    public PlanejamentoReturnDto Planejamento { get; set; }
    
    [JsonPropertyName("COD_SITUACAO_PLANEJAMENTO")]
    public Guid? CodSituacaoPlanejamento { get; set; }
   
    [JsonPropertyName("SITUACAO_PLANEJAMENTO")]
    public SituacaoPlanejamentoReturnDto SituacaoPlanejamento { get; set; }
   
    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? CodAtividade { get; set; }
   
    /// <summary>
    /// Types from sibling namespaces are qualified inline because this file imports none of those
    /// namespaces.
    /// </summary>
    [JsonPropertyName("ATIVIDADE")]
    public Common.AtividadeReturnDto Atividade { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? CodPropriedade { get; set; }
    [JsonPropertyName("PROPRIEDADE")]
    public Propriedade.PropriedadeReturnDto Propriedade { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public Guid? CodProjeto { get; set; }

    [JsonPropertyName("PROJETO")]
    public Common.ProjetoReturnDto Projeto { get; set; }

    [JsonPropertyName("COD_TECNICO")]
    public Guid? CodTecnico { get; set; }

    /// <summary>
    /// Tecnico and Produtor share the UsuarioReturnDto output type.
    /// </summary>
    [JsonPropertyName("TECNICO")]
    public Dtos.Usuario.UsuarioReturnDto Tecnico { get; set; }

    [JsonPropertyName("COD_PRODUTOR")]
    public Guid? CodProdutor { get; set; }

    [JsonPropertyName("PRODUTOR")]
    public Dtos.Usuario.UsuarioReturnDto Produtor { get; set; }

    [JsonPropertyName("COD_TALHAO_CULTURA")]
    public Guid? CodTalhaoCultura { get; set; }

    [JsonPropertyName("TALHAO_CULTURA")]
    public Talhao.TalhaoCulturaReturnDto TalhaoCultura { get; set; }

    /// <summary>
    /// The property is CodUnidadeMedida, but it is written under CD_UNIDADE_MEDIDA, the same key
    /// PlanejamentoReturnDto uses.
    /// </summary>
    [JsonPropertyName("CD_UNIDADE_MEDIDA")]
    public Guid? CodUnidadeMedida { get; set; }

    [JsonPropertyName("UNIDADE_MEDIDA")]
    public Common.UnidadeMedidaReturnDto UnidadeMedida { get; set; }

    [JsonPropertyName("NU_AREA_CULTIVADA")]
    public decimal? NuAreaCultivada { get; set; }

    [JsonPropertyName("NU_PRODUTIVIDADE_ESPERADA")]
    public decimal? NuProdutividadeEsperada { get; set; }

    [JsonPropertyName("NU_PRECO_ESTIMADO_VENDA")]
    public decimal? NuPrecoEstimadoVenda { get; set; }

    [JsonPropertyName("NU_CUSTO_TOTAL_MEDIO_HA")]
    public decimal? NuCustoTotalMedioHa { get; set; }

    [JsonPropertyName("NU_CORRESPONDE_QTD_KG")]
    public decimal? NuCorrespondeQtdKg { get; set; }

}
