using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace SolvoRa.Application.Services
{
    /// <summary>
    /// Lists every species row with no property or deletion filter, so all farms see the same list.
    /// </summary>
    internal class OvLeiteEspecieService : IOvLeiteEspecieService
    {
        private readonly IRepository<OvLeiteEspecie> _repository;

        public OvLeiteEspecieService(IRepository<OvLeiteEspecie> repository)
        {
            _repository = repository;
        }

        public async Task<List<OvLeiteEspecieDto>> GetAllOvLeiteEspecie()
        {
            var result = await _repository.GetAll();

            // Mapster maps the whole result in one call; an empty repository gives an empty list,
            // not null.
            return result.Adapt<List<OvLeiteEspecieDto>>();
        }
    }
}
