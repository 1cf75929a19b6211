/*
 * Holds a questionnaire's optional id and its name.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Isa;

namespace SolvoRa.Application.Dtos.Isa;

public class IsaQuestionarioDto : BaseDto
{
    public int? COD_QUESTIONARIO { get; set; }
    public string NM_QUESTIONARIO { get; set; }

}
