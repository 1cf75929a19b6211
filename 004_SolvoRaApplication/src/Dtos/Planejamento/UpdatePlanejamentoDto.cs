/*
 * Carries an update for a planning record: dates, a situation, Guid keys of related records, crop
 * figures, audit stamps, state flags and SWOT analyses. Several keys are paired with the nested
 * object they point to. Nothing in the class ties a key to its object or the flags to the
 * situation, so the consumer decides which value counts.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Projeto;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Enumerators;
using Microsoft.AspNetCore.Http;

namespace SolvoRa.Application.Dtos.Planejamento;

public class UpdatePlanejamentoDto : RequestBase
{
    [JsonPropertyName("DAT_INICIAL")]
    public DateTime? DAT_INICIAL { get; set; }
    
    [JsonPropertyName("DAT_FINAL")]
    public DateTime? DAT_FINAL { get; set; }

    /// <summary>
    /// This key is a Guid, matching the static identifiers on SituacaoPlanejamentoReturnDto. The
    /// nested SITUACAO_PLANEJAMENTO below carries its own code as int?.
    /// </summary>
    [JsonPropertyName("COD_SITUACAO_PLANEJAMENTO")]
    public Guid? COD_SITUACAO_PLANEJAMENTO { get; set; }

    [JsonPropertyName("SITUACAO_PLANEJAMENTO")] 
    public SituacaoPlanejamentoDto? SITUACAO_PLANEJAMENTO { get; set; }
    
    [JsonPropertyName("COD_ATIVIDADE")] 
    public Guid? COD_ATIVIDADE { get; set; }
    
    [JsonPropertyName("COD_PROPRIEDADE")] 
    public Guid? COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public Guid? COD_PROJETO { get; set; }
    /// <summary>
    /// The key and the object arrive independently, and nothing here checks that PROJETO matches
    /// COD_PROJETO. TALHAO_CULTURA and UNIDADE_MEDIDA work the same way.
    /// </summary>
    [JsonPropertyName("PROJETO")]
    public ProjetoDto? PROJETO { get; set; }

    [JsonPropertyName("COD_TECNICO")]
    public Guid? COD_TECNICO { get; set; }

    [JsonPropertyName("COD_PRODUTOR")]
    public Guid? COD_PRODUTOR { get; set; }

    [JsonPropertyName("COD_TALHAO_CULTURA")]
    public Guid? COD_TALHAO_CULTURA { get; set; }

    [JsonPropertyName("TALHAO_CULTURA")]
    public TalhaoCulturaDto? TALHAO_CULTURA { get; set; }

    /// <summary>
    /// The prefix is CD_, not COD_. A client sending COD_UNIDADE_MEDIDA leaves this value null.
    /// </summary>
    [JsonPropertyName("CD_UNIDADE_MEDIDA")]
    public Guid? CD_UNIDADE_MEDIDA { get; set; }

    [JsonPropertyName("UNIDADE_MEDIDA")]
    public UnidadeMedidaDto? UNIDADE_MEDIDA { get; set; }

    /// <summary>
    /// This key is an integer, unlike the Guid keys around it.
    /// </summary>
    [JsonPropertyName("COD_PLANEJAMENTO")]
    public int? COD_PLANEJAMENTO { get; set; }

    [JsonPropertyName("NU_AREA_CULTIVADA")]
    public decimal? NU_AREA_CULTIVADA { get; set; }

    [JsonPropertyName("NU_PRODUTIVIDADE_ESPERADA")]
    public decimal? NU_PRODUTIVIDADE_ESPERADA { get; set; }

    [JsonPropertyName("NU_PRECO_ESTIMADO_VENDA")]
    public decimal? NU_PRECO_ESTIMADO_VENDA { get; set; }

    [JsonPropertyName("NU_CUSTO_TOTAL_MEDIO_HA")]
    public decimal? NU_CUSTO_TOTAL_MEDIO_HA { get; set; }

    [JsonPropertyName("NU_CORRESPONDE_QTD_KG")]
    public decimal? NU_CORRESPONDE_QTD_KG { get; set; }

    [JsonPropertyName("NM_CULTURA")] 
    public string? NM_CULTURA { get; set; }

    [JsonPropertyName("NM_SAFRA_CULTURA")]
    public string? NM_SAFRA_CULTURA { get; set; }

    [JsonPropertyName("NU_AREA_TALHAO")]
    public decimal? NU_AREA_TALHAO { get; set; }

    /// <summary>
    /// By default System.Text.Json reads and writes this enum as a number, and an undefined number
    /// still deserializes into it.
    /// </summary>
    [JsonPropertyName("TIPO_CULTURA")]
    public GardatixTipoCulturaEnum? TIPO_CULTURA { get; set; }

    [JsonPropertyName("UNIDADE_PROD_A_SER_TRABALHADA")]
    public string? UNIDADE_PROD_A_SER_TRABALHADA { get; set; }
    
    /// <summary>
    /// Audit stamps and user keys travel inside the request, and all of them are nullable, so an
    /// omitted one stays null.
    /// </summary>
    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime? DAT_INCLUSAO { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime? DAT_ALTERACAO { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DAT_EXCLUSAO { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime? DAT_SINCRONIZACAO { get; set; }
    
    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid? COD_USUARIO_INCLUSAO { get; set; }

    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? COD_USUARIO_ALTERACAO { get; set; }

    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? COD_USUARIO_EXCLUSAO { get; set; }

    /// <summary>
    /// These flags are plain bools, so an omitted flag reads as false. Their JSON keys start with
    /// an underscore, unlike every other key here.
    /// </summary>
    [JsonPropertyName("_isAberto")]
    public bool IsAberto { get; set; }
    
    [JsonPropertyName("_isConcluido")]
    public bool IsConcluido { get; set; }
    
    [JsonPropertyName("_isSolicitadaReformulacao")]
    public bool IsSolicitadaReformulacao { get; set; }

    /// <summary>
    /// This is null when the key is absent and empty when sent as an empty array, so consumers must
    /// handle both.
    /// </summary>
    [JsonPropertyName("ANALISE_SWOT")]
    public ICollection<AnaliseSwotDto>? ANALISE_SWOT { get; set; }
}
