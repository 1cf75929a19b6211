/*
 * Links a property to a project by three non-nullable int codes.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class PropriedadeProjetoDto : BaseDto
    {   
	    public int CD_PROPRIEDADE_PROJETO { get; set; }
	    public int CD_PROPRIEDADE { get; set; }
	    public int CD_PROJETO { get; set; }        
    }
}
