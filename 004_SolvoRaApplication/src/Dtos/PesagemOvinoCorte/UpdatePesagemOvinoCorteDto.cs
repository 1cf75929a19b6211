/*
 * Update request with exactly the same fields as the create request.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.PesagemOvinoCorte;

public class UpdatePesagemOvinoCorteDto : CreatePesagemOvinoCorteDto
{
}
