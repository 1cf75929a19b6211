/*
 * Unit-of-measure fields whose C# names double as their keys.
 */
using SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Application.Dtos.Common;

public class UnidadeMedidaDto: BaseDto
{
    public int CD_UNIDADE_MEDIDA {get;set;}
    
    public string NM_UNIDADE_MEDIDA {get;set;}

    public string DS_SIMBOLO {get;set;}
    
    public string CO_UNIDADE_LANCAMENTO_REZOLVE {get;set;}
    
}
