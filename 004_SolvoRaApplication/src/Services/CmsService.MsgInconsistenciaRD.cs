/*
 * Finds visit-column values outside the minimum and maximum of their matching consistency-analysis
 * rule and hands those rows, with the user id, to SaveMsgInconsistenciaRD. Both tables are read
 * without change tracking, and any exception is caught inside the method.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Application.Interfaces.Services;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services;

public partial class CmsService : ICmsService
{
    public async Task GetMsgInconsistenciaRD(Guid idUser)
    {
        try
        {
            // Both contexts get a 120-second command timeout before the query is built, since the
            // join runs across two repositories.
            _analiseConsistenciaRepository.Context.Database.SetCommandTimeout(120);
            _vcRepository.Context.Database.SetCommandTimeout(120);

            var analisesConsitencia = _analiseConsistenciaRepository.Entity.AsNoTracking();

            var visitaColuna = _vcRepository.Entity.AsNoTracking();

            // The range check is strict: with VlrMinimo 10 and VlrMaximo 50, a NumValor of 55 or 9
            // is selected, while 50 or a null value is not.
            var inconsistencias = await (from a in analisesConsitencia
                    join vc in visitaColuna
                        on new { a.CodItem, a.CodColuna } equals new { vc.CodItem, vc.CodColuna }
                    where vc.DatExclusao == null && a.DatExclusao == null &&
                        (vc.FlgVerificado == null || vc.FlgVerificado == false) &&
                        (vc.FlgExcecaoInconsistencia == null || vc.FlgExcecaoInconsistencia == false) &&
                        (vc.NumValor != null && (
                            vc.NumValor > a.VlrMaximo || 
                            vc.NumValor < a.VlrMinimo)
                        )
                   select vc)
                    .ToListAsync();

            
            // The list is passed on even when no rows matched.
            await SaveMsgInconsistenciaRD(inconsistencias, idUser, false);    
            
        }
        catch(Exception ex) 
        {
            var test = ex.Message;
        }
        
    }
}
