/*
 * Input shape for a drying catalogue entry: an optional integer key and its description text.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class CafeSecagemDto : BaseDto
{
    public int? COD_SECAGEM { get; set; }
    public string DSC_SECAGEM { get; set; }
}
