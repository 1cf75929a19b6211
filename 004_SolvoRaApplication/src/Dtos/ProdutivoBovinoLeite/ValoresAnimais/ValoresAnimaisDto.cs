/*
 * Carries an animal value setting with a Guid category, a unit price, an optional useful life and
 * an optional property key.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;

public class ValoresAnimaisDto: BaseDto
{
    public int?  COD_VALORES_ANIMAIS { get; set; }
    public Guid  COD_CATEGORIA_ANIMAL { get; set; }
    public decimal VLR_UNITARIO { get; set; }
    public int?    NU_VIDA_UTIL { get; set; }
    public Guid? COD_PROPRIEDADE { get; set; }
}
