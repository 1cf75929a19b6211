/*
 * Places a question in a questionnaire, with NUM_ORDEM as its non-nullable position.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Isa;

namespace SolvoRa.Application.Dtos.Isa;

public class IsaQuestionarioItemDto : BaseDto
{
    public int? COD_QUESTIONARIO_ITEM { get; set; }
    public int? COD_QUESTIONARIO { get; set; }
    public int? COD_PERGUNTA { get; set; }
    public int NUM_ORDEM { get; set; }

}
