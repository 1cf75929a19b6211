/*
 * Returns a production system's integer code and description under the same JSON keys as the
 * create request.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.PisciSistemaProd;

public class PisciSistemaProdDto : BaseReturnDto
{
    [JsonPropertyName("COD_SISTEMA_PROD")]
    public int CodPisciSistemaProd { get; set; }
    
    [JsonPropertyName("DSC_SISTEMA_PROD")]
    public string? DscSistemaProd { get; set; }

}
