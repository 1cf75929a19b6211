/*
 * Ovino handling record as returned, with Pascal-case properties mapped onto the same JSON keys
 * that ManejoCorteDto uses, so both serialize to one shape except that this one has no
 * DAT_ULTIMA_PESAGEM.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ManejoOvinoCorte;

public class ManejoOvinoCorteDto : BaseReturnDto
{
    /// <summary>
    /// Property names differ from the JSON keys, so C# code reading COD_CORTE_TIPO_MANEJO must use
    /// CodOvCorteTipoManejo here.
    /// </summary>
    [JsonPropertyName("COD_CORTE_TIPO_MANEJO")]
    public Guid CodOvCorteTipoManejo { get; set; }

    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid CodOvCorteLote { get; set; }

    [JsonPropertyName("COD_CORTE_MANEJO")]
    public int? CodOvCorteManejo { get; set; }

    [JsonPropertyName("DAT_MANEJO")]
    public DateTime DatManejo { get; set; }

    [JsonPropertyName("NU_QTD_REALIZADA")]
    public int NuQtdRealizada { get; set; }

    [JsonPropertyName("OBSERVACAO")]
    public string Observacao { get; set; }

    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }

    [JsonPropertyName("NM_TP_MANEJO")]
    public string NM_TP_MANEJO { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("QTD_ANIMAIS")]
    public int QTD_ANIMAIS { get; set; }
}
