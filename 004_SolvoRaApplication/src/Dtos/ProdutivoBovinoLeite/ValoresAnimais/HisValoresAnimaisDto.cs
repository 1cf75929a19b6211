/*
 * Carries a history entry of an animal value setting, with Guid keys for the value setting, the
 * category and an optional property.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;

public class HisValoresAnimaisDto: BaseDto
{
    public int?  COD_HIS_VALORES_ANIMAIS { get; set; }
    public Guid? COD_PROPRIEDADE { get; set; }
    public Guid  COD_VALORES_ANIMAIS { get; set; }
    public Guid  COD_CATEGORIA_ANIMAL { get; set; }
    public decimal VLR_UNITARIO { get; set; }
    public int?    NU_VIDA_UTIL { get; set; }
}
