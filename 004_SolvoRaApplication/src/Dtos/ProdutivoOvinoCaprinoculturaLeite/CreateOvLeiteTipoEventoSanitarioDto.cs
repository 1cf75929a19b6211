/*
 * Request body for a sanitary event type: an optional property key, an optional integer type key
 * and a description string.
 */
using System.Text.Json.Serialization;
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class CreateOvLeiteTipoEventoSanitarioDto : Requests.RequestBase
{
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_OV_LEITE_TIPO_EVENTO_SANITARIO")]
    public int? COD_OV_LEITE_TIPO_EVENTO_SANITARIO { get; set; }

    [JsonPropertyName("DSC_TIPO_EVENTO_SANITARIO")]
    public string DSC_TIPO_EVENTO_SANITARIO { get; set; }
}
