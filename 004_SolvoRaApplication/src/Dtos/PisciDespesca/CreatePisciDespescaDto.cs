/*
 * Request body for a despesca from a batch: the batch key and the animal count are non-nullable,
 * while exit date, final weight and FLG_KILO_P_GRAMA may be left null.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.PisciDespesca;

public class CreatePisciDespescaDto : RequestBase
{
    [JsonPropertyName("COD_LOTE")]
    public Guid CodPisciLote { get; set; }
    
    [JsonPropertyName("DAT_SAIDA")]
    public DateTime? DatSaida { get; set; }
    
    [JsonPropertyName("FLG_KILO_P_GRAMA")]
    public bool? FlgKiloPGrama { get; set; }
    
    [JsonPropertyName("NU_ANIMAIS_DESPESCADO")]
    public int NuAnimaisDespescado { get; set; }
    
    [JsonPropertyName("NU_PESO_FINAL")]
    public decimal? NuPesoFinal { get; set; }
}
