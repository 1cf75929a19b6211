/*
 * Holds one sanitary event for an animal: identification, name, category, event type, date and
 * reason, all nullable so any of them can be absent. Description labels are kept separate from the
 * uppercase JSON keys, which JsonPropertyName fixes regardless of any naming policy.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioEventosSanitariosDto
{
    [Description("Nº BRINCO")]
    [JsonPropertyName("DSC_IDENTIFICACAO")]
    public string? DSC_IDENTIFICACAO { get; set; }

    [Description("NOME DO ANIMAL")]
    [JsonPropertyName("NM_ANIMAL")]
    public string? NM_ANIMAL { get; set; }

    [Description("CATEGORIA")]
    [JsonPropertyName("CATEGORIA_ANIMAL")]
    public string? CATEGORIA_ANIMAL { get; set; }

    [Description("TIPO DE EVENTO")]
    [JsonPropertyName("DSC_TIPO_EVENTO_SANITARIO")]
    public string? DSC_TIPO_EVENTO_SANITARIO { get; set; }
    
    [Description("DATA DO EVENTO")]
    [JsonPropertyName("DAT_EVENTO")]
    public DateTime? DAT_EVENTO { get; set; }

    [Description("MOTIVO")]
    [JsonPropertyName("MOTIVO")]
    public string? MOTIVO { get; set; }
}
