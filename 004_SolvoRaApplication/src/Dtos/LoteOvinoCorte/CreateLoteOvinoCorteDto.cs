using SolvoRa.Application.Requests;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.LoteOvinoCorte;

/// <summary>
/// Carries only the fields inherited from RequestBase.
/// </summary>
public class CreateLoteOvinoCorteDto : RequestBase
{
}
