using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Pisicultura;

/// <summary>
/// Property names are used as JSON keys.
/// </summary>
public class PisciEspecieDto : BaseDto
{
    public int? COD_ESPECIE { get; set; }
    public string? NM_ESPECIE { get; set; }
}
