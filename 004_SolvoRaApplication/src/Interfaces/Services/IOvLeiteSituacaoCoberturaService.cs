/*
 * Declares one asynchronous query returning OvLeiteSituacaoCobertura DTOs selected by a tela
 * string.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteSituacaoCoberturaService
    {
        Task<List<OvLeiteSituacaoCoberturaDto>> GetOvLeiteSituacaoCobertura(string tela);
    }
}
