/*
 * Defines two JSON shapes for a COD_RESULTADO_ANO_SAFRA record, with keys set through
 * System.Text.Json attributes. Each holds the record's codes, a production figure, and the
 * NM_TALHAO, NM_TALHAO_CULTURA and NM_CULTURA names. Each also has activation and inactivation
 * dates, a saved flag and an optional nested TalhaoCulturaDto. The second class keeps the first
 * one's keys but changes some value types, so a payload that is valid for one may not be valid for
 * the other.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Talhao;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AgriculturaAnual;

public class GardatixResultadoAnoSafraDto : BaseDto
{
    [JsonPropertyName("COD_RESULTADO_ANO_SAFRA")]
    public int? COD_RESULTADO_ANO_SAFRA { get; set; }
    [JsonPropertyName("COD_TALHAO_CULTURA")]
    public int? COD_TALHAO_CULTURA { get; set; }
    [JsonPropertyName("COD_SAFRA")]
    public int? COD_SAFRA { get; set; }
    /// <summary>
    /// Nullable, so a missing production value stays distinct from a production of 0.
    /// </summary>
    [JsonPropertyName("NU_PRODUCAO")]
    public decimal? NU_PRODUCAO { get; set; }



    /// <summary>
    /// The NM_ strings start as null despite their non-nullable type; default! only quiets the
    /// compiler, so callers must allow for a missing name.
    /// </summary>
    [JsonPropertyName("NM_TALHAO")]
    public string NM_TALHAO { get; set; } = default!;

    [JsonPropertyName("NM_TALHAO_CULTURA")]
    public string NM_TALHAO_CULTURA { get; set; } = default!;

    [JsonPropertyName("NM_CULTURA")]
    public string NM_CULTURA { get; set; } = default!;

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DAT_ATIVACAO { get; set; }
    [JsonPropertyName("DAT_INATIVACAO")]
    public DateTime? DAT_INATIVACAO { get; set; }
    /// <summary>
    /// Its key is the lower-case "isSaved", unlike the upper-case keys around it, so a client must
    /// use that exact spelling when names are matched case-sensitively.
    /// </summary>
    [JsonPropertyName("isSaved")]
    public bool? IsSaved { get; set; }
    [JsonPropertyName("TALHAO_CULTURA")]
    public TalhaoCulturaDto? TALHAO_CULTURA { get; set; }


}


/// <summary>
/// Same JSON keys as GardatixResultadoAnoSafraDto, but COD_TALHAO_CULTURA and COD_SAFRA are Guids here.
/// </summary>
public class GardatixResultadoAnoSafraReturnDto : BaseDto
{
    [JsonPropertyName("COD_RESULTADO_ANO_SAFRA")]
    public int? COD_RESULTADO_ANO_SAFRA { get; set; }
    [JsonPropertyName("COD_TALHAO_CULTURA")]
    public Guid? COD_TALHAO_CULTURA { get; set; }
    [JsonPropertyName("COD_SAFRA")]
    public Guid? COD_SAFRA { get; set; }
    /// <summary>
    /// Not nullable here: an absent key leaves 0, and an explicit JSON null makes System.Text.Json
    /// fail deserialization instead of yielding null as in the first class.
    /// </summary>
    [JsonPropertyName("NU_PRODUCAO")]
    public decimal NU_PRODUCAO { get; set; }




    [JsonPropertyName("NM_TALHAO")]
    public string NM_TALHAO { get; set; } = default!;

    [JsonPropertyName("NM_TALHAO_CULTURA")]
    public string NM_TALHAO_CULTURA { get; set; } = default!;

    [JsonPropertyName("NM_CULTURA")]
    public string NM_CULTURA { get; set; } = default!;

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DAT_ATIVACAO { get; set; }
    [JsonPropertyName("DAT_INATIVACAO")]
    public DateTime? DAT_INATIVACAO { get; set; }
	[JsonPropertyName("isSaved")]
	public bool? IsSaved { get; set; }

    [JsonPropertyName("TALHAO_CULTURA")]
    public TalhaoCulturaDto? TALHAO_CULTURA { get; set; }
}
