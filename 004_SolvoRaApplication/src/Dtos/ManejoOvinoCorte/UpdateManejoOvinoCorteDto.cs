using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ManejoOvinoCorte;

/// <summary>
/// Update payload that repeats the handling fields of the create request and adds the display
/// names and the animal count, with upper-case property names.
/// </summary>
public class UpdateManejoOvinoCorteDto : CreateManejoOvinoCorteDto
{
    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid COD_CORTE_LOTE { get; set; }

    /// <summary>
    /// Null when no int code exists yet.
    /// </summary>
    [JsonPropertyName("COD_CORTE_MANEJO")]
    public int? COD_CORTE_MANEJO { get; set; }

    [JsonPropertyName("COD_CORTE_TIPO_MANEJO")]
    public Guid COD_CORTE_TIPO_MANEJO { get; set; }

    [JsonPropertyName("DAT_MANEJO")]
    public DateTime DAT_MANEJO { get; set; }

    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }

    [JsonPropertyName("NM_TP_MANEJO")]
    public string NM_TP_MANEJO { get; set; }

    [JsonPropertyName("NU_QTD_REALIZADA")]
    public int NU_QTD_REALIZADA { get; set; }

    [JsonPropertyName("OBSERVACAO")]
    public string OBSERVACAO { get; set; }

    [JsonPropertyName("QTD_ANIMAIS")]
    public int QTD_ANIMAIS { get; set; }
}
