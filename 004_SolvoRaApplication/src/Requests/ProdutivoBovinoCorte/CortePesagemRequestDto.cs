/*
 * Carries one weighing for a corte lot and animal category, with the current weight, the lot and
 * category names, and the previous weighing's date and value plus GMD figures.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.ProdutivoBovinoCorte;

public class CortePesagemRequestDto : RequestBase
{
    [JsonPropertyName("COD_CORTE_PESAGEM")]
    public int? COD_CORTE_PESAGEM { get; set; }

    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid COD_CORTE_LOTE { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    /// <summary>
    /// Date and weight are non-nullable, so if left out of the JSON they arrive as
    /// DateTime.MinValue and 0.
    /// </summary>
    [JsonPropertyName("DAT_PESAGEM")]
    public DateTime DAT_PESAGEM { get; set; }

    [JsonPropertyName("NU_PESO_ATUAL")]
    public decimal NU_PESO_ATUAL { get; set; }

    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }

    [JsonPropertyName("DAT_ULTIMA_PESAGEM")]
    public DateTime? DAT_ULTIMA_PESAGEM { get; set; }

    /// <summary>
    /// The previous-weighing and GMD fields are nullable and stay null when omitted.
    /// </summary>
    [JsonPropertyName("VLR_ULTIMA_PESAGEM")]
    public decimal? VLR_ULTIMA_PESAGEM { get; set; }

    [JsonPropertyName("VLR_ULT_GMD")]
    public decimal? VLR_ULT_GMD { get; set; }

    [JsonPropertyName("VLR_GMD_ATUAL")]
    public decimal? VLR_GMD_ATUAL { get; set; }
}
