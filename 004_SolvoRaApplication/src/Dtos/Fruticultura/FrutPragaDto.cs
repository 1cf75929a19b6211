/*
 * Input pest record: an optional int code and the pest name.
 */
namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutPragaDto : BaseDto
{
    public int? COD_FRUT_PRAGA { get; set; }
    public string? NM_PRAGA { get; set; }
}
