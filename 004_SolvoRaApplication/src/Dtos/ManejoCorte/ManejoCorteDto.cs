/*
 * Handling record as returned: the stored ids, date, quantity and note, plus the category, lot and
 * handling-type names, the lot's animal count and an optional last weighing date.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ManejoCorte;

public class ManejoCorteDto : BaseReturnDto
{
    /// <summary>
    /// The keys from COD_CORTE_TIPO_MANEJO to OBSERVACAO match those of CreateManejoCorteDto and
    /// UpdateManejoCorteDto, so a returned record lines up with both request bodies key by key.
    /// </summary>
    [JsonPropertyName("COD_CORTE_TIPO_MANEJO")]
    public Guid COD_CORTE_TIPO_MANEJO { get; set; }

    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid COD_CORTE_LOTE { get; set; }

    [JsonPropertyName("COD_CORTE_MANEJO")]
    public int? COD_CORTE_MANEJO { get; set; }

    [JsonPropertyName("DAT_MANEJO")]
    public DateTime DAT_MANEJO { get; set; }

    [JsonPropertyName("NU_QTD_REALIZADA")]
    public int NU_QTD_REALIZADA { get; set; }

    [JsonPropertyName("OBSERVACAO")]
    public string OBSERVACAO { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }

    [JsonPropertyName("NM_TP_MANEJO")]
    public string NM_TP_MANEJO { get; set; }

    [JsonPropertyName("QTD_ANIMAIS")]
    public int QTD_ANIMAIS { get; set; }

    [JsonPropertyName("DAT_ULTIMA_PESAGEM")]
    public DateTime? DAT_ULTIMA_PESAGEM { get; set; }
}
