/*
 * Result form of an Escolaridade under upper-case JSON keys. The FormacaoAcademica and Usuario
 * codes are required Guids placed next to their nested result objects, while the record's own
 * COD_ESCOLARIDADE stays a nullable int. FLG_CONCLUIDO has no converter here, unlike in
 * EscolaridadeDto.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Usuario;
using Mapster;

namespace SolvoRa.Application.Dtos.Common
{
    public class EscolaridadeReturnDto : BaseReturnDto
    {
        [JsonPropertyName("FLG_CONCLUIDO")] public bool? FlgConcluido { get; set; }
        [JsonPropertyName("DAT_TERMINO")] public System.DateTime? DatTermino { get; set; }
        [JsonPropertyName("COD_FORMACAO_ACADEMICA")] public Guid CodFormacaoAcademica { get; set; }
        [JsonPropertyName("FORMACAO_ACADEMICA")] public FormacaoAcademicaReturnDto FormacaoAcademica { get; set; }
        [JsonPropertyName("COD_USUARIO")] public Guid CodUsuario { get; set; }
        [JsonPropertyName("USUARIO")] public UsuarioReturnDto Usuario { get; set; }
        [JsonPropertyName("COD_ESCOLARIDADE")] public int? CodEscolaridade { get; set; }
        [JsonPropertyName("NUM_CH")] public int? NumCh { get; set; }
        [JsonPropertyName("DSC_CURSO")] public string DscCurso { get; set; }
        [JsonPropertyName("DSC_INTITUICAO")] public string DscIntituicao { get; set; }
    }
}
