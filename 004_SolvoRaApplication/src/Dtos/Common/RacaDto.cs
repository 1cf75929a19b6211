/*
 * Breed pair with no JsonPropertyName, so keys follow the serializer settings in use.
 */
namespace SolvoRa.Application.Dtos.Common;

public class RacaDto:BaseDto
{

    public int? COD_RACA{ get; set; }

    public string DSC_RACA { get; set; }
}
