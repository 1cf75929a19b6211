/*
 * Describes a despesca for a lot, optionally with the lot nested under PISCI_LOTE. GMD_DESPESCA is
 * derived from both, so it stays null unless that nested lot is loaded.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Pisicultura;

public class PisciDespescaDto : BaseDto
{
    [JsonPropertyName("COD_DESPESCA")]
    public int? COD_DESPESCA { get; set; }
    
    [JsonPropertyName("COD_LOTE")]
    public int? COD_LOTE { get; set; }
    
    [JsonPropertyName("NU_PESO_FINAL")]
    public decimal? NU_PESO_FINAL { get; set; }
    
    [JsonPropertyName("DAT_SAIDA")]
    public DateTime? DAT_SAIDA { get; set; }
    
    /// <summary>
    /// This field is non-nullable, so an omitted key reads as 0.
    /// </summary>
    [JsonPropertyName("NU_ANIMAIS_DESPESCADO")]
    public int NU_ANIMAIS_DESPESCADO { get; set; }
    
    [JsonPropertyName("FLG_KILO_P_GRAMA")] 
    [System.Text.Json.Serialization.JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_KILO_P_GRAMA { get; set; }
    
    [JsonPropertyName("PISCI_LOTE")]
    public PisciLoteDto? CodLoteNavigation { get; set; }

    /// <summary>
    /// The property has only a getter, so it is written to JSON and any incoming value is dropped.
    /// </summary>
    [JsonPropertyName("GMD_DESPESCA")]
    public decimal? GMD_DESPESCA
    {
        get
        {
            var accumulatedDaily = DAT_SAIDA - CodLoteNavigation?.DAT_ENTRADA;
            // The lifted subtraction yields null if DAT_SAIDA, the nested lot or its DAT_ENTRADA
            // is null, and a zero span returns null instead of dividing by zero.
            if (accumulatedDaily is null || accumulatedDaily == TimeSpan.Zero) return null;
            var diff = accumulatedDaily.Value;
            var days = (decimal)diff.TotalDays;
            var accumulated = NU_PESO_FINAL - CodLoteNavigation?.NU_PESO_INICIAL;
            // For example, dates 10 days apart with NU_PESO_FINAL 500 and NU_PESO_INICIAL 100 give
            // 400 / 10 = 40. Fractional days count, an exit before entry gives a negative rate,
            // and a null weight gives null.
            return accumulated / days;
        }
    }
}
