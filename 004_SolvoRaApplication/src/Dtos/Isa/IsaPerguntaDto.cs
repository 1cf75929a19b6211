/*
 * Holds a question with its group and type ids, a non-nullable decimal target, its name and an
 * abbreviation.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Isa;

namespace SolvoRa.Application.Dtos.Isa;

public class IsaPerguntaDto : BaseDto
{
    public int? COD_PERGUNTA { get; set; }
    public int? COD_GRUPO_PERGUNTA { get; set; }
    public int? COD_TIPO_PERGUNTA { get; set; }
    public decimal NU_META { get; set; }
    public string NM_PERGUNTA { get; set; }
    public string DSC_ABREVIACAO { get; set; }

}
