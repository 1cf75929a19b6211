/*
 * Declares asynchronous CRUD for OvLeiteCategoriaAnimal. Creation takes a property id, but the
 * listing takes no arguments and so is not property-scoped.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteCategoriaAnimalService
    {
        Task DeleteOvLeiteCategoriaAnimal(Guid id, Guid userId);
        Task<CreateOvLeiteCategoriaAnimalDto> CreateOvLeiteCategoriaAnimal(Guid idPropriedade, CreateOvLeiteCategoriaAnimalDto dto);
        Task<List<OvLeiteCategoriaAnimalDto>> GetAllOvLeiteCategoriaAnimal();
        Task<UpdateOvLeiteCategoriaAnimalDto> UpdateOvLeiteCategoriaAnimal(Guid id, UpdateOvLeiteCategoriaAnimalDto dto);
    }
}
