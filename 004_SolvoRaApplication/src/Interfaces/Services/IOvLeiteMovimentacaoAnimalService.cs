/*
 * Declares one asynchronous Post that takes and returns an OvLeiteMovimentacaoAnimalMultiplaDto.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteMovimentacaoAnimalService 
    {
        Task<OvLeiteMovimentacaoAnimalMultiplaDto> Post(OvLeiteMovimentacaoAnimalMultiplaDto dto);
    }
}
