/*
 * Returns a visit date, a reference date and three flags; all are non-nullable, so absent keys
 * deserialize to DateTime.MinValue and false.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class RelVisitaZeroReturnDto : BaseReturnDto
{
    [JsonPropertyName("DAT_VISITA")]
    public DateTime DatVisita { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DatReferencia { get; set; }

    [JsonPropertyName("FLG_COLETA_DADOS")]
    public bool FlgColetaDados { get; set; }

    [JsonPropertyName("FLG_PRIMEIRA_VISITA")]
    public bool FlgPrimeiraVisita { get; set; }
    
    [JsonPropertyName("FLG_RETORNO")]
    public bool FlgRetorno { get; set; }
}
