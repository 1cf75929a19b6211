/*
 * Input shape for a processing catalogue entry: an optional integer key and its description text.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class CafeProcessamentoDto : BaseDto
{
    public int? COD_PROCESSAMENTO { get; set; }
    public string DSC_PROCESSAMENTO { get; set; }
}
