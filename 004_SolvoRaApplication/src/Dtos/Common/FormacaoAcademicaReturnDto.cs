/*
 * Declares the FormacaoAcademica result as an empty subclass of a grid form. The grid form holds
 * the code, description, active flag and NU_ORDEM under upper-case JSON keys, so both types
 * serialize with the same keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common
{
	public class FormacaoAcademicaReturnDto : FormacaoAcademicaReturnGridDto
	{
    }

	/// <summary>
	/// FormacaoAcademicaReturnGridDto
	/// </summary>
	public class FormacaoAcademicaReturnGridDto : BaseDto
    {
        [JsonPropertyName("COD_FORMACAO_ACADEMICA")] public int? CodFormacaoAcademica { get; set; }
        [JsonPropertyName("DSC_FORMACAO_ACADEMICA")] public string DscFormacaoAcademica { get; set; }
        [JsonPropertyName("ST_ATIVO")] public bool? StAtivo { get; set; }
        [JsonPropertyName("NU_ORDEM")] public int? NuOrdem { get; set; }
    }
}
