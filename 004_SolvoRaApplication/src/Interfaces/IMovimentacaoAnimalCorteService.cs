/*
 * Declares one asynchronous operation that creates an animal movement record from its creation
 * DTO.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.MovimentacaoAnimalCorte;
using SolvoRa.Application.Requests;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces
{
    public interface IMovimentacaoAnimalCorteService
    {
        Task CreateMovimentacaoAnimalCorte(CreateMovimentacaoAnimalCorteDto dto);
    }
}
