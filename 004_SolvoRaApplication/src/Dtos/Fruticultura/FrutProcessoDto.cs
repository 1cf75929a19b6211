namespace SolvoRa.Application.Dtos.Fruticultura;

/// <summary>
/// Process catalogue entry as received, keyed by an int code.
/// </summary>
public class FrutProcessoDto : BaseDto
{
    public int? COD_FRUT_PROCESSO { get; set; }
    public string? DSC_PROCESSO { get; set; }
}
