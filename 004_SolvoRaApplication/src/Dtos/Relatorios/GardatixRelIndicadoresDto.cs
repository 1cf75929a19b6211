/*
 * Holds one indicator row with an int ID, INDICADOR text, optional COD_TALHAO and COD_CULTURA, and
 * an optional VALOR_TOTAL; ID is 0 when the JSON omits it.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class GardatixRelIndicadoresDto
{
    [JsonPropertyName("ID")] 
    public int ID { get; set;}
    [JsonPropertyName("INDICADOR")]
    public string INDICADOR { get; set;}

    [JsonPropertyName("COD_TALHAO")]
    public Guid? COD_TALHAO { get; set;}
        
    [JsonPropertyName("COD_CULTURA")]
    public Guid? COD_CULTURA { get; set;}

    [JsonPropertyName("VALOR_TOTAL")]
    public decimal? VALOR_TOTAL { get; set;}    
}
