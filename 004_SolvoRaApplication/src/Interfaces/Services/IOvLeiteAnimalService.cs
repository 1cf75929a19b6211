/*
 * Covers OvLeiteAnimal records asynchronously: property-scoped creation and listing, lookup by id,
 * filtered queries, update and delete attributed to a user, and a bulk move.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteAnimalService
    {
        Task DeleteOvLeiteAnimal(Guid id, Guid userId);
        Task<CreateOvLeiteAnimalDto> CreateOvLeiteAnimal(Guid idPropriedade, CreateOvLeiteAnimalDto dto);
        /// <summary>
        /// Returns object rather than a typed list, so callers must know the concrete shape; its
        /// filter parameters match GetEnableByCategoria in order and type.
        /// </summary>
        Task<object> GetAllOvLeiteAnimal(Guid idPropriedade, Guid? tipoUso, string sexo, Guid[] categoria, Guid? parto, int? cobertura, string filtroAnimais);
        Task<List<OvLeiteAnimalDto>> GetAll(Guid idPropriedade);
       Task<OvLeiteAnimalDto> GetOvLeiteAnimalById(Guid id);
        Task<List<OvLeiteAnimalDto>> GetEnableByCategoria(Guid idPropriedade, Guid? tipoUso, string sexo, Guid[] categoria, Guid? parto, int? cobertura, string filtroAnimais);
        Task<UpdateOvLeiteAnimalDto> UpdateOvLeiteAnimal(Guid id, UpdateOvLeiteAnimalDto dto, Guid userId);
        /// <summary>
        /// Returns a non-generic IQueryable, which leaves the element type and query execution to
        /// the caller.
        /// </summary>
        Task<IQueryable> GetTemPartoFemea(Guid id);
        /// <summary>
        /// Moves the animals described by one DTO and records userId against the change.
        /// </summary>
        Task MoverAnimais(OvLeiteMoverAnimaisDto dto, Guid userId);

    }
}
