/*
 * Adds a nullable COD_CMT key to all of CreateCMTDto's fields.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Animal;

public class UpdateCMTDto : CreateCMTDto
{
    [JsonPropertyName("COD_CMT")]
    public int? COD_CMT { get; set; }
}
