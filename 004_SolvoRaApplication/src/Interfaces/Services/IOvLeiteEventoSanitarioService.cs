/*
 * Offers a property-scoped, date-bound query for OvLeiteEventoSanitario and a create call whose
 * only input is the DTO itself.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services;

public interface IOvLeiteEventoSanitarioService
{
   Task<List<OvLeiteEventoSanitarioReturnDto>> GetByDatEventoSanitario(Guid idPropriedade, DateTime datEventoSanitario);
   Task<CreateOvLeiteEventoSanitarioDto> CreateOvLeiteEventoSanitario(CreateOvLeiteEventoSanitarioDto dto);
}
