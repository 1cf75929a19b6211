/*
 * Response shape for one despesca, mirroring the request fields plus its integer key and,
 * optionally, the owning batch.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.PisciLote;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.PisciDespesca;

public class PisciDespescaDto : BaseReturnDto
{
    [JsonPropertyName("COD_DESPESCA")]
    public int? CodPisciDespesca { get; set; }
    
    [JsonPropertyName("COD_LOTE")]
    public Guid CodPisciLote { get; set; }
    
    [JsonPropertyName("NU_PESO_FINAL")]
    public decimal? NuPesoFinal { get; set; }
    
    [JsonPropertyName("DAT_SAIDA")]
    public DateTime? DatSaida { get; set; }
    
    [JsonPropertyName("NU_ANIMAIS_DESPESCADO")]
    public int NuAnimaisDespescado { get; set; }
    
    [JsonPropertyName("FLG_KILO_P_GRAMA")]
    public bool? FlgKiloPGrama { get; set; }
    
    /// <summary>
    /// May be null; PisciLoteDto in turn holds a PISCI_DESPESCA collection, so the two types can
    /// nest inside each other.
    /// </summary>
    [JsonPropertyName("PISCI_LOTE")]
    public PisciLoteDto? PisciLote { get; set; }
}
