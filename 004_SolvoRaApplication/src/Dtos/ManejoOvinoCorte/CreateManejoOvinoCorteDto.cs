using SolvoRa.Application.Requests;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ManejoOvinoCorte;

/// <summary>
/// Handling request: the lot, the handling type, the date and how many animals it covered.
/// </summary>
public class CreateManejoOvinoCorteDto : RequestBase
{
    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid COD_CORTE_LOTE { get; set; }

    [JsonPropertyName("COD_CORTE_TIPO_MANEJO")]
    public Guid COD_CORTE_TIPO_MANEJO { get; set; }

    [JsonPropertyName("DAT_MANEJO")]
    public DateTime DAT_MANEJO { get; set; }

    [JsonPropertyName("NU_QTD_REALIZADA")]
    public int NU_QTD_REALIZADA { get; set; }

    [JsonPropertyName("OBSERVACAO")]
    public string? OBSERVACAO { get; set; }
}
