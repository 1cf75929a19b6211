/*
 * Holds a guide with its name and a non-nullable ordering number.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Isa;

namespace SolvoRa.Application.Dtos.Isa;

public class IsaGuiaDto : BaseDto
{
    public int? COD_GUIA { get; set; }
    public string NM_GUIA { get; set; }
    public int NUM_ORDEM { get; set; }

}
