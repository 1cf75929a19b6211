/*
 * Update request with exactly the same fields as the create request.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.PisciDespesca;

public class UpdatePisciDespescaDto : CreatePisciDespescaDto
{
}
