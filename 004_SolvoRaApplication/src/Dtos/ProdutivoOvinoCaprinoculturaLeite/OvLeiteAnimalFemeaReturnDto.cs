/*
 * Slim view of a female animal with its coverage date; the expected birth date is derived, not
 * stored.
 */
using SolvoRa.Domain.Consts;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteAnimalFemeaReturnDto
{
    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }

    [JsonPropertyName("NM_ANIMAL")]
    public string NM_ANIMAL { get; set; }

    /// <summary>
    /// This flag is an int here, while the other animal types use bool.
    /// </summary>
    [JsonPropertyName("IS_FORNECEDOR_SEMEN")]
    public int IS_FORNECEDOR_SEMEN { get; set; }

    [JsonPropertyName("NM_ANIMAL_OR_BRINCO")]
    public string NM_ANIMAL_OR_BRINCO { get; set; }

    [JsonPropertyName("disabled")]
    public bool disabled { get; set; }
    
    [JsonPropertyName("DAT_COBERTURA")]
    public DateTime? DAT_COBERTURA { get; set; }

    /// <summary>
    /// Null when DAT_COBERTURA is null; otherwise it is DAT_COBERTURA plus
    /// CommonConsts.OV_DIAS_GESTACAO days, recomputed on every read.
    /// </summary>
    [JsonPropertyName("DAT_PREVISAO_PARTO")]
    public DateTime? DAT_PREVISAO_PARTO { get { return DAT_COBERTURA?.AddDays(CommonConsts.OV_DIAS_GESTACAO); } }
}
