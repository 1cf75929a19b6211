/*
 * Update request with exactly the create request's fields, adding none.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.PisciSistemaProd;

public class UpdatePisciSistemaProdDto : CreatePisciSistemaProdDto
{
}
