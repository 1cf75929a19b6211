/*
 * Input pruning-type record: an optional int code and its name.
 */
namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutTipoPodaDto : BaseDto
{
    public int? COD_FRUT_TIPO_PODA { get; set; }
    public string? NM_PODA { get; set; }
}
