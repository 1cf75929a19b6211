/*
 * Declares two asynchronous reads: a parameterless listing typed as
 * PisciProdutoComercializacaoRequest, and a lookup by id that returns a
 * PisciProdutoComercializacaoDto.
 */
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Requests.Pisicultura;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services;

public interface IPisciProdutoComercializacaoService
{
    Task<List<PisciProdutoComercializacaoRequest>> GetAll();
    Task<PisciProdutoComercializacaoDto> GetById(Guid id);

}
