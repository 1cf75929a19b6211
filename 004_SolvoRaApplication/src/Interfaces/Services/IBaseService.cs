/*
 * Two overloads build a HashSet of VisitaColuna. Which one runs is chosen at compile time by the
 * DTO type passed in.
 */
using System.Security.Claims;
using SolvoRa.Application.Dtos.Olericultura;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Domain.Entities.Common;
using Microsoft.AspNetCore.Http;

namespace SolvoRa.Application.Interfaces.Services;

public interface IBaseService
{
    HashSet<VisitaColuna> PrepareDataVisitaColuna(OleVendaTelaDto dto);
    HashSet<VisitaColuna> PrepareDataVisitaColuna(UpdateVisitaColunaItemDto dto);

}
