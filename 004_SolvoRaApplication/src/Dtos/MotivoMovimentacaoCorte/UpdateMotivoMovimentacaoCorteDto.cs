/*
 * Update request identical to the create request, adding no fields.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.MotivoMovimentacaoCorte;

public class UpdateMotivoMovimentacaoCorteDto : CreateMotivoMovimentacaoCorteDto
{
}
