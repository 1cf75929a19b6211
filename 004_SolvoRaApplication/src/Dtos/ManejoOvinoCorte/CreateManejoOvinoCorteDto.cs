using SolvoRa.Application.Requests;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ManejoOvinoCorte;

/// <summary>
/// Carries only the fields inherited from RequestBase.
/// </summary>
public class CreateManejoOvinoCorteDto : RequestBase
{
}
