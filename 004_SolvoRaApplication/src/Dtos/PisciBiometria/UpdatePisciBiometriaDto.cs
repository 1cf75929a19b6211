/*
 * Request body for editing a biometry entry: the batch key is required, while date, weight,
 * deaths, GMD and FLG_KILO_P_GRAMA are nullable, so a client may send only some of them.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Entities.Pisicultura;

namespace SolvoRa.Application.Dtos.PisciBiometria;

public class UpdatePisciBiometriaDto : RequestBase
{
    [JsonPropertyName("DAT_BIOMETRIA")]
    public DateTime? DAT_BIOMETRIA { get; set; }
    
    [JsonPropertyName("COD_LOTE")]
    public Guid COD_LOTE { get; set; }
    
    [JsonPropertyName("NU_PESO")]
    public decimal? NU_PESO { get; set; }

    [JsonPropertyName("NU_ANIMAIS_MORTO")]
    public int? NU_ANIMAIS_MORTO { get; set; }

    [JsonPropertyName("GMD")]
    public decimal? GMD{ get; set; }

    [JsonPropertyName("FLG_KILO_P_GRAMA")]
    public bool? FLG_KILO_P_GRAMA { get; set; }
}
