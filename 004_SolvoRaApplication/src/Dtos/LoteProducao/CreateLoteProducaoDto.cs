/*
 * Production lot payload carrying only its name beside the BaseDto fields.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.LoteProducao;


public class CreateLoteProducaoDto : BaseDto
{
    [JsonPropertyName("NM_LOTE_PRODUCAO")]
    public string NM_LOTE_PRODUCAO { get; set; }
}
