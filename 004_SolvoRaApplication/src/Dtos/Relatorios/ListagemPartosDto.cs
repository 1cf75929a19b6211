/*
 * Holds one row per parto: the animal's tag, name and category, the parto date and FLG_SEXO. The
 * Description texts supply the grid captions.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class ListagemPartosDto
{
    [JsonPropertyName("DSC_IDENTIFICACAO")]
    [Description("Nº BRINCO")]
    public string? DSC_IDENTIFICACAO { get; set; }

    [JsonPropertyName("NM_ANIMAL")]
    [Description("NOME DO ANIMAL")]
    public string? NM_ANIMAL { get; set; }

    [JsonPropertyName("CATEGORIA_ANIMAL")]
    [Description("CATEGORIA")]
    public string? CATEGORIA_ANIMAL { get; set; }

    [JsonPropertyName("DATA_PARTO")]
    [Description("DATA PARTO")]
    public DateTime? DATA_PARTO { get; set; }

    /// <summary>
    /// Kept as text, so its grid column is typed "string".
    /// </summary>
    [JsonPropertyName("FLG_SEXO")]
    [Description("SEXO DA CRIA")]
    public string? FLG_SEXO { get; set; }
}
