/*
 * Update request with exactly the create request's fields, JSON keys and base.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.LoteOvinoCorte;

public class UpdateLoteOvinoCorteDto : CreateLoteOvinoCorteDto
{
}
