/*
 * Request for a CMT record: an optional analysis date, four string values under AE, AD, PE and PD,
 * an optional DSC_NOME, and optional ids tying it to an animal and to a milk analysis, on top of
 * RequestBase.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.Animal;

public class CreateCMTDto : RequestBase
{
    [JsonPropertyName("DAT_ANALISE")]
    public DateTime? DAT_ANALISE { get; set; }

    [JsonPropertyName("AE")]
    public string AE { get; set; }

    [JsonPropertyName("AD")]
    public string AD { get; set; }

    [JsonPropertyName("PE")]
    public string PE { get; set; }

    [JsonPropertyName("PD")]
    public string PD { get; set; }

    [JsonPropertyName("DSC_NOME")]
    public string? DSC_NOME { get; set; }

    [JsonPropertyName("COD_ANIMAL")]
    public Guid? COD_ANIMAL { get; set; }

    [JsonPropertyName("COD_ANALISE_LEITE")]
    public Guid? COD_ANALISE_LEITE { get; set; }
}
