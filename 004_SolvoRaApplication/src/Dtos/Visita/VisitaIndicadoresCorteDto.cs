/*
 * Carries herd totals by category as non-nullable ints that default to 0, plus the
 * VISITA_INDICADOR_SALVA flag, an optional RowId and an optional int row key. It does not derive
 * from BaseDto and has no visit key, so it names no visit by itself.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class VisitaIndicadoresCorteDto
{
    [JsonPropertyName("NU_REPRODUTORES")]
    public int NU_REPRODUTORES { get; set; }

    [JsonPropertyName("NU_RUFIOES")]
    public int NU_RUFIOES { get; set; }

    [JsonPropertyName("NU_MATRIZES")]
    public int NU_MATRIZES { get; set; }

    [JsonPropertyName("NU_FEMEAS_ALEITAMENTO")]
    public int NU_FEMEAS_ALEITAMENTO { get; set; }

    [JsonPropertyName("NU_FEMEAS_RECRIA")]
    public int NU_FEMEAS_RECRIA { get; set; }

    [JsonPropertyName("NU_FEMEAS_TERMINACAO")]
    public int NU_FEMEAS_TERMINACAO { get; set; }

    [JsonPropertyName("NU_MACHOS_ALEITAMENTO")]
    public int NU_MACHOS_ALEITAMENTO { get; set; }

    [JsonPropertyName("NU_MACHOS_RECRIA")]
    public int NU_MACHOS_RECRIA { get; set; }

    [JsonPropertyName("NU_MACHOS_TERMINACAO")]
    public int NU_MACHOS_TERMINACAO { get; set; }

    [JsonPropertyName("NU_DOADORAS")]
    public int NU_DOADORAS { get; set; }

    [JsonPropertyName("VISITA_INDICADOR_SALVA")]
    public bool? VISITA_INDICADOR_SALVA { get; set; }

    [JsonPropertyName("RowId")]
    public Guid? RowId { get; set; }

    [JsonPropertyName("COD_VISITA_INDICADOR_CORTE")]
    public int? COD_VISITA_INDICADOR_CORTE { get; set; }
}
