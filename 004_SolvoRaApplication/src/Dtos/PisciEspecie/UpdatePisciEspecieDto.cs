/*
 * Update request with exactly the fields of the create request.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.PisciEspecie;

public class UpdatePisciEspecieDto : CreatePisciEspecieDto
{
}
