/*
 * Update request that inherits every field of CreateOvLeiteTipoEventoSanitarioDto unchanged.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class UpdateOvLeiteTipoEventoSanitarioDto : CreateOvLeiteTipoEventoSanitarioDto
{
}
