/*
 * Exposes one asynchronous query that returns domain entities, rather than DTOs, of
 * OvCorteAnimalMovimentacao for a single property id.
 */
using SolvoRa.Domain.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

namespace SolvoRa.Application.Interfaces.Services;

public interface IOvCorteMovimentacaoAnimalService 
{
    Task<List<OvCorteAnimalMovimentacao>> GetEvolucaoRebanho(Guid propriedadeId);
}
