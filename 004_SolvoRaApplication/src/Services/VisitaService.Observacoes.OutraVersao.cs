/*
 * Marks unread observations on a visit column as read and returns them, and totals per-month
 * visualization counts for a property. GravarVisitasObservacoes loads the matching observations,
 * stamps them all with one read time inside a transaction, then maps them to DTOs.
 * GetTrimestreAnterior groups a precomputed observation query by visit month and sums its
 * counters.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.RelatorioIR;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Attributes;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {

        /// <summary>
        /// Picks observations that are unread, not deleted, not written by the property's
        /// technician, and on the given column; visit and item may match on the observation itself
        /// or on its column.
        /// </summary>
        public async Task<List<VisitaObservacaoResultDto>> GravarVisitasObservacoes(Guid codPropriedadeTecnico, Guid? COD_VISITA_COLUNA, Guid? COD_VISITA, Guid? COD_ITEM)
        {
            var propriedadeTecnico = await _visitaObservacaoRepository.GetPropriedadeTecnico(codPropriedadeTecnico);
            var query = _visitaObservacaoRepository.Entity.Include(x => x.CodVisitaColunaNavigation)
                .Where(w => w.DatLeitura == null &&
                           w.CodVisitaColuna == COD_VISITA_COLUNA &&
                           w.CodVisitaColunaNavigation != null &&
                           (w.CodVisita == COD_VISITA ||
                           w.CodVisitaColunaNavigation.CodVisita == COD_VISITA) &&
                           (w.CodItem == COD_ITEM ||
                           w.CodVisitaColunaNavigation.CodItem == COD_ITEM) &&
                           w.CodUsuario != propriedadeTecnico.CodUsuarioTecnico
                           &&
                           w.DatExclusao == null)
                .OrderByDescending(o => o.DatObservacao);


            // The list is loaded before the transaction starts, so only the updates run inside it.
            List<VisitaObservacao> obs = await query.ToListAsync();

            // Begin transaction
            using var transaction = await _visitaObservacaoRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // One timestamp is shared so every observation in the batch gets the same read and
                // change time.
                var dataLeitura = BrasiliaTime.Now;
                foreach (var observacao in obs)
                {
                    observacao.DatLeitura = dataLeitura;
                    observacao.DatAlteracao = dataLeitura;
                    _visitaObservacaoRepository.Context.Update(observacao);
                }

                // Salva todas as alterações
                _visitaObservacaoRepository.Context.SaveChanges();

                // Confirma a transação se tudo for bem-sucedido
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                // Se algo der errado, desfaz as mudanças
                await transaction.RollbackAsync();
                // The caller gets a plain Exception that carries only the original message.
                throw new Exception(ex.Message);
            }
            // Retorna a lista final
            return obs.Adapt<List<VisitaObservacaoResultDto>>();

        }

        /// <summary>
        /// Keeps visits in year AnoInicio whose month lies in MesInicio..MesFim inclusive; with 1
        /// and 3, at most three rows come back, keyed 1, 2 and 3.
        /// </summary>
        public async Task<List<QtdeLancamentoMesDto>> GetTrimestreAnterior(FiltroBaseDto filtro, Guid idPropriedade)
        {
            var propriedadeTecnico = await _visitaObservacaoRepository.GetPropriedadeTecnico(idPropriedade);

            var listaRetorno = await VisitaObservacaoQuery.GetQueryPreCalculada(_visitaObservacaoRepository.Context)
                .Where(tv => tv.CodPropriedade == idPropriedade &&
                    tv.DatVisita!.Value.Year == filtro.AnoInicio &&
                    tv.DatVisita!.Value.Month >= filtro.MesInicio &&
                    tv.DatVisita!.Value.Month <= filtro.MesFim)
            .GroupBy(v => v.DatVisita!.Value.Month)
            .Select(g => new QtdeLancamentoMesDto
            {
                Mes = g.Key,
                QtdeIndicador = g.Sum(x => x.SumQtdeVisualizacao),
                QtdeJaVisualizado = g.Sum(x => x.SumJaLida)
            })
            .ToListAsync();

            // Months without visits are absent, and no ordering is applied to the rows.
            return listaRetorno;
        }
    }
}
