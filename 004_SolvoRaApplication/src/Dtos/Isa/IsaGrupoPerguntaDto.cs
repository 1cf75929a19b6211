/*
 * Holds a question group with its name, a required NUM_ORDEM position and an optional guide id.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Isa;

namespace SolvoRa.Application.Dtos.Isa;

public class IsaGrupoPerguntaDto : BaseDto
{
    public int? COD_GRUPO_PERGUNTA { get; set; }
    public string NM_GRUPO { get; set; }
    public int NUM_ORDEM { get; set; }
    public int? COD_GUIA { get; set; }

}
