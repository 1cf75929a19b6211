/*
 * Declares async create, list, update and delete for ValorAnimaisOvinoCorte; create and list are
 * scoped by idPropriedade, while update and delete take the record id, delete also a userId.
 */
using SolvoRa.Application.Dtos.ValorAnimaisOvinoCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IValorAnimaisOvinoCorteService
    {
        Task DeleteValorAnimaisOvinoCorte(Guid id, Guid userId);
        Task<CreateValorAnimaisOvinoCorteDto> CreateValorAnimaisOvinoCorte(Guid idPropriedade, CreateValorAnimaisOvinoCorteDto dto);

        Task<List<ValorAnimaisOvinoCorteDto>> GetAllValorAnimaisOvinoCorte(Guid idPropriedade);
        Task<UpdateValorAnimaisOvinoCorteDto> UpdateValorAnimaisOvinoCorte(Guid id, UpdateValorAnimaisOvinoCorteDto dto);
    }
}
