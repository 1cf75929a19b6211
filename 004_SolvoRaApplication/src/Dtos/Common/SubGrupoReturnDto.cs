/*
 * Returns a subgroup with an int code, its parent group as a Guid key plus an optional nested
 * GrupoReturnDto, a name, an external account string and three nullable flags.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class SubGrupoReturnDto : BaseReturnDto
{
    [JsonPropertyName("CD_SUBGRUPO")]
    public int CodSubgrupo { get; set; }

    [JsonPropertyName("CD_GRUPO")]
    public Guid CodGrupo { get; set; }
    
    [JsonPropertyName("GRUPO")]
    public GrupoReturnDto Grupo { get; set; }

    [JsonPropertyName("NM_SUBGRUPO")]
    public string NmSubgrupo { get; set; }

    [JsonPropertyName("CO_CONTA_REZOLVE")]
    public string CoContaRezolve { get; set; }

    /// <summary>
    /// ST_ATIVO, FLG_LANCAMENTO_MENSAL and FLG_AMBIENTAL are bool?, so an absent key stays null
    /// rather than false.
    /// </summary>
    [JsonPropertyName("ST_ATIVO")]
    public bool? StAtivo { get; set; }

    [JsonPropertyName("FLG_LANCAMENTO_MENSAL")]
    public bool? FlgLancamentoMensal { get; set; }

    [JsonPropertyName("FLG_AMBIENTAL")]
    public bool? FlgAmbiental { get; set; }
}
