/*
 * Has exactly CreateTipoEventoSanitarioDto's shape under another type name.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.Animal;

public class UpdateTipoEventoSanitarioDto : CreateTipoEventoSanitarioDto
{
}
