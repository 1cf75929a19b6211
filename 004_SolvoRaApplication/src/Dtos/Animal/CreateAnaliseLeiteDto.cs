/*
 * Milk analysis update fields plus the id of their animal.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Animal;

public class CreateAnaliseLeiteDto : UpdateAnaliseLeiteDto
{
    [JsonPropertyName("COD_ANIMAL")]
    public Guid? COD_ANIMAL { get; set; }
}
