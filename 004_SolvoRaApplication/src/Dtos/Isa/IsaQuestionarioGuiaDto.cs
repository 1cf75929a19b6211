/*
 * Links a questionnaire to a guide; both ids are required ints, and only the link id is nullable.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Isa;

namespace SolvoRa.Application.Dtos.Isa;

public class IsaQuestionarioGuiaDto : BaseDto
{
    public int? COD_QUESTIONARIO_GUIA { get; set; }
    public int COD_QUESTIONARIO { get; set; }
    public int COD_GUIA { get; set; }

}
