/*
 * Carries one history entry of an animal value setting: the source value key, category, unit
 * price, useful life, unit, and average weight and value per category.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteHisValoresAnimaisDto : BaseDto
{
    public int? COD_HIS_VALORES_ANIMAIS { get; set; }

    public int COD_VALORES_ANIMAIS { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
    public int COD_CATEGORIA_ANIMAL { get; set; }
    public decimal VLR_UNITARIO { get; set; }
    public int? NU_VIDA_UTIL { get; set; }
    public string? UNIDADE { get; set; }
    public decimal? PESO_MEDIO_CATEGORIA { get; set; }
    public decimal? VLR_MEDIO_CATEGORIA { get; set; }
}
