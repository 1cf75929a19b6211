/*
 * Adds no members, so an update request carries exactly CreateLoteCorteDto's fields.
 */
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.LoteCorte;

public class UpdateLoteCorteDto : CreateLoteCorteDto
{
}
