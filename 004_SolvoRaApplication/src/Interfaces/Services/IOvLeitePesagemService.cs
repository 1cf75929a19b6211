/*
 * Declares property-scoped reads of OvLeitePesagem, both as a DatesLancamentosDto list and as
 * entries for a date with string x, plus an update by id.
 */
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services;

public interface IOvLeitePesagemService 
{ 
    Task<List<DatesLancamentosDto>> GetPesagemLancDates(Guid idPropriedade);
    Task<List<OvLeitePesagemReturnDto>> GetOvLeitePesagem(Guid idPropriedade, DateTime date, string x);
    Task<UpdateOvLeitePesagemDto> UpdateOvLeitePesagem(Guid id, UpdateOvLeitePesagemDto dto);

}
