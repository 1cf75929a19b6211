/*
 * Holds the milk production figure and the animal counts recorded for one visit, each bound to a
 * JSON key identical to its property name. Every figure is nullable, so an absent key leaves null
 * rather than zero, and callers can tell an unrecorded count from a recorded zero. Only the visit
 * key is non-nullable.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class IncadoresLeiteByVisitaDto
{    
    /// <summary>
    /// A nullable int key, unlike the Guid visit key below, so it can be left out and stays null.
    /// </summary>
    [JsonPropertyName("COD_VISITA_INDICADOR_LEITE")]
    public int? COD_VISITA_INDICADOR_LEITE { get; set; }
    
    [JsonPropertyName("COD_VISITA")]
	public Guid COD_VISITA { get; set; }
    /// <summary>
    /// Decimal, the only non-integer figure here, so production can hold fractional amounts; every
    /// other field is a whole-number count.
    /// </summary>
    [JsonPropertyName("NU_PRODUCAO_LEITE")]
    public decimal? NU_PRODUCAO_LEITE { get; set; }
    [JsonPropertyName("NU_VACAS_LACTACAO")]
    public int? NU_VACAS_LACTACAO { get; set; }
    [JsonPropertyName("NU_FEM_0_A_12_ALEITAMENTO")]
    public int? NU_FEM_0_A_12_ALEITAMENTO { get; set; }
    [JsonPropertyName("NU_FEM_12_A_24")]
    public int? NU_FEM_12_A_24 { get; set; }
    [JsonPropertyName("NU_FEM_24_A_36")]
    public int? NU_FEM_24_A_36 { get; set; }
    [JsonPropertyName("NU_FEM_MAIOR_36")]
    public int? NU_FEM_MAIOR_36 { get; set; }
    [JsonPropertyName("NU_VACAS_SECAS")]
    public int? NU_VACAS_SECAS { get; set; }
    [JsonPropertyName("NU_FEM_RECEPTORA")]
    public int? NU_FEM_RECEPTORA { get; set; }
    [JsonPropertyName("NU_FEM_DOADORA")]
    public int? NU_FEM_DOADORA { get; set; }
    [JsonPropertyName("NU_MACHOS_0_A_12_ALEITAMENTO")]
    public int? NU_MACHOS_0_A_12_ALEITAMENTO { get; set; }
    [JsonPropertyName("NU_MACHOS_MAIOR_12")]
    public int? NU_MACHOS_MAIOR_12 { get; set; }
    [JsonPropertyName("NU_RUFIOES")]
    public int? NU_RUFIOES { get; set; }
    [JsonPropertyName("NU_REPRODUTORES")]
    public int? NU_REPRODUTORES { get; set; }
    [JsonPropertyName("NU_FEM_0_A_12_DESALEITADAS")]
    public int? NU_FEM_0_A_12_DESALEITADAS { get; set; }
    [JsonPropertyName("NU_MACHOS_0_A_12_DESALEITADOS")]
    public int? NU_MACHOS_0_A_12_DESALEITADOS { get; set; }
}
