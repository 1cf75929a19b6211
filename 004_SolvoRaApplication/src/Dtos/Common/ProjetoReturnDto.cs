/*
 * Returns a project with an int code, name, two nullable status flags, an optional external
 * numeric code, three optional dates, a description and an optional activity code. All keys are
 * fixed by JsonPropertyName.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class ProjetoReturnDto : BaseReturnDto
{
    [JsonPropertyName("CD_PROJETO")]
    public int CodProjeto { get; set; }

    [JsonPropertyName("NM_PROJETO")]
    public string NmProjeto { get; set; }

    /// <summary>
    /// StAtivo and StAbcCerrado are bool?, so null stays distinct from false.
    /// </summary>
    [JsonPropertyName("ST_ATIVO")]
    public bool? StAtivo { get; set; }
    [JsonPropertyName("ST_ABC_CERRADO")]
    public bool? StAbcCerrado { get; set; }

    [JsonPropertyName("CO_PROJETO_REZOLVE")]
    public int? CoProjetoRezolve { get; set; }

    /// <summary>
    /// The three project dates are nullable and independent. Nothing here orders start, expected
    /// end and closing.
    /// </summary>
    [JsonPropertyName("DAT_INICIO_PROJETO")]
    public DateTime? DatInicioProjeto { get; set; }
    [JsonPropertyName("DAT_PREVISAO_FIM_PROJETO")]
    public DateTime? DatPrevisaoFimProjeto { get; set; }
    [JsonPropertyName("DAT_ENCERRAMENTO_PROJETO")]
    public DateTime? DatEncerramentoProjeto { get; set; }
    [JsonPropertyName("DSC_PROJETO")]
    public string DscProjeto { get; set; }
    
    #region Chave Estrangeira

    
    /// <summary>
    /// An int? link to an activity code, sent as CD_ATIVIDADE. A missing key gives null.
    /// </summary>
    [JsonPropertyName("CD_ATIVIDADE")]
    public int? CodAtividade { get; set; }

    #endregion
}
