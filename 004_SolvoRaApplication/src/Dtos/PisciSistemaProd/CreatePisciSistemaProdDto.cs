using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.PisciSistemaProd;

/// <summary>
/// Request to add a production system.
/// </summary>
public class CreatePisciSistemaProdDto : RequestBase
{
    [JsonPropertyName("COD_SISTEMA_PROD")]
    public int CodPisciSistemaProd { get; set; }

    [JsonPropertyName("DSC_SISTEMA_PROD")]
    public string? DscSistemaProd { get; set; }
}
