/*
 * Adds new zero-valued column entries to a property's visits that match a date, a column and a
 * technician tag, and sets a new date and user on those visits; it also counts a property's visits
 * per month. The update method runs inside a database transaction it opens itself. It queries the
 * matching entries, creates one entry per team item (or a single blank one), updates each visit,
 * flags apportionment revision when the column belongs to the apportionment table, saves, and then
 * writes technician codes onto the new rows with bulk updates before committing. An exception
 * inside the main loop rolls the transaction back and is rethrown. The counting method only reads,
 * grouping by year and month.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Rateio;
using SolvoRa.Application.Dtos.RelatorioIR;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.TabelasRateio;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Threading.Tasks;
using static Microsoft.EntityFrameworkCore.DbLoggerCategory;
using static System.Net.Mime.MediaTypeNames;

namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {

        /// <summary>
        /// Every path returns the dto it received, so the return value does not tell the caller
        /// whether rows were added; val must be a date string in Brazilian format.
        /// </summary>
        public async Task<UpdateVisitaColunaItemDto> UpdateColVisitaItem(Guid id, string val, UpdateVisitaColunaItemDto dto)
        {

            // The transaction is opened before the query so the SaveChangesAsync calls and the
            // later ExecuteUpdateAsync calls commit or roll back together.
            var tran = await _repository.Context.Database.BeginTransactionAsync();
            var nowUtc = DateTime.Now;

            // Collects the entries created for all visits; the bulk updates near the end pick from
            // it by team item.
            List<VisitaColuna> mes = new();
            // Matches only live entries of dto.codColuna on dto.codPropriedade. Each visit must
            // fall on the same calendar day as dto.VISITAS.DatVisita, with time ignored, and have
            // at least one technician link carrying dto.tag. Several entries of one visit can
            // match, which is why the loop groups by visit.
            var lstVisitaIds = await _repository.GetQueryable().Include(px => px.Visita)
                   .ThenInclude(x => x.Propriedade)
                   .Where(x => x.CodPropriedade == dto.codPropriedade
                            && ((x.DatExclusao == null) &&
                                        x.Visita.DatVisita!.Value.Date == dto.VISITAS.DatVisita.Date &&
                                        x.CodColuna == dto.codColuna) &&
                                        x.Visita.PropriedadeTecnicos.Where(x => x.Tag == dto.tag).FirstOrDefault() != null)
                   .ToListAsync();

            CultureInfo igPtBr = new CultureInfo("pt-BR");
            // Under pt-BR the day comes before the month, so "05/03" reads as the fifth of March;
            // a string that does not parse throws here.
            var datVisita = DateTime.Parse(val, igPtBr);
            // When nothing matched, the transaction is rolled back and the input is returned
            // unchanged.
            if (lstVisitaIds.Count == 0)
            {
                await tran.RollbackAsync();
                return dto;
            }
            // The technician code is looked up once, from the first matched visit's property, and
            // applied to every visit in the loop.
            var codPropriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnicoCod(lstVisitaIds.FirstOrDefault().Visita.CodPropriedade);
            try
            {





                // Each matched visit yields new rows once; the existing rows are left in
                // place.
                foreach (var lstVisitas in lstVisitaIds.GroupBy(x => x.CodVisita).Select(g => g.First()))
                {

                    var visita = lstVisitas.Visita;
                    // id and dto.Desconsidera go to the team lookup unchanged, together with the
                    // visit's property, column and team.
                    var equipeInCols = await _equipeRepository.GetEquipeItensTecnicoByColunaEquipeAsync(visita.CodPropriedade, lstVisitas.CodColuna, visita.CodEquipe, id, dto.Desconsidera);
                    // With no team items for the column, the visit still gets exactly one blank
                    // entry with no team item attached.
                    if (equipeInCols.Count == 0)
                    {
                        var entradaVazia = new VisitaColuna
                        {
                            CodVisita = visita.CodVisita,
                            CodColuna = lstVisitas.CodColuna,
                            CodPropriedade = visita.CodPropriedade,
                            CodUsuario = dto.CodUsuario,
                            CodEscMultipla = null,
                            VLR_DEFAULT = "0",
                            VLR_COLETA = "0",
                            VLR_MEDIO = "0",
                            VLR_TRATADO = "0",
                            OBSERVACAO = "",
                            NUM_CONSECUTIVO = 1,
                            NUM_TAMANHO = "0",
                            QTD_VALIDADE = "0",
                            OBSERVACAO_QLQUER = "",
                            DatExclusao = null
                        };

                        _repository.Context.Set<VisitaColuna>()
                            .Add(entradaVazia);

                        mes.Add(entradaVazia);
                    }
                    else
                    {
                        // Each team item gets one entry, so three items yield three new rows. Each
                        // row keeps a reference to its item so it can be found again after saving.
                        foreach (var equipeInCol in equipeInCols)
                        {
                            var VisitaColuna = new VisitaColuna
                            {
                                CodVisita = visita.CodVisita,
                                CodColuna = lstVisitas.CodColuna,
                                Visita = visita,
                                CodPropriedade = visita.CodPropriedade,
                                CodUsuario = dto.CodUsuario,
                                CodEscMultipla = null,
                                VLR_DEFAULT = "0",
                                VLR_COLETA = "0",
                                VLR_MEDIO = "0",
                                VLR_TRATADO = "0",
                                OBSERVACAO = "",
                                NUM_CONSECUTIVO = 1,
                                NUM_TAMANHO = "0",
                                QTD_VALIDADE = "0",
                                OBSERVACAO_QLQUER = "",
                                DatExclusao = null,
                                EquipeItemColuna = equipeInCol,
                                CodEquipeItemColunaTecnico = equipeInCol.CodEquipeItemColunaTecnico
                            };

                            _repository.Context.Set<VisitaColuna>()
                                .Add(VisitaColuna);

                            mes.Add(VisitaColuna);
                            visita.DatVisita = datVisita;
                        }
                    }

                    //atualiza o campo usuario na tabela visita
                    lstVisitas.Visita.CodUsuario = dto.CodUsuario;
                    // DatSincronismo and DatVisita both take the date parsed from val, not the
                    // current clock.
                    lstVisitas.Visita.DatSincronismo = datVisita;
                    lstVisitas.Visita.DatVisita = datVisita;
                    lstVisitas.Visita.CodPropriedadeTecnico = codPropriedadeTecnico.CodPropriedadeTecnico;


                    _repository.Update(lstVisitas.Visita);

                    // The column record decides whether apportionment handling applies.
                    var coluna = _repository.Context.Set<Coluna>()
                    .Where(x => x.CodColuna == lstVisitas.CodColuna).FirstOrDefault();

                    if (coluna.NomeTabela == TableNames.TabelaRateio)
                    {
                        var lisVisitaColunaAtual = new List<VisitaColuna>();

                        // When the visit has no apportionment, a new one is registered. visita and
                        // lstVisitas.Visita are the same object, so the user passed is already
                        // dto.CodUsuario.
                        var rateio = await _equipeRepository.GetRateioByVisita(lstVisitas.CodVisita);
                        if (rateio == null)
                        {
                            RegisterRateio(visita.CodUsuario, lstVisitas, rateio, datVisita);
                        }
                        else
                        {
                            // Checks the apportionment items in order and stops at the first
                            // header key reported as revised. Only then is VISITA_RATEIO_REV set
                            // to 1; it is never set back to 0 here.
                            var verificaRev = false;
                            var rt = new Rateio();
                            foreach (var ri in rateio.RateioItem)
                            {
                                verificaRev = await _equipeRepository.GetRateioRevisadaByChvCabecalho(ri.CAB_CHV_CABECALHO, rt, true);
                                if (verificaRev)
                                    break;
                            }

                            if (verificaRev)
                            {
                                visita.VISITA_RATEIO_REV = 1;
                            }
                        }
                    }

                    // Writes the new entries and the visit changes together; the keys of the new
                    // rows are read from mes only after this save.
                    await _repository.Context.SaveChangesAsync();

                    // Ids of every live entry of this visit, old and new, read inside the same
                    // transaction; this keeps entries of earlier visits in mes out of the update.
                    var itensVisitas = await _repository.GetQueryable()
                                            .Where(x => x.CodVisita == visita.CodVisita
                                            && x.DatExclusao == null)
                                            .Select(x => x.CodVisitaColuna)
                                            .ToListAsync();

                    // ExecuteUpdateAsync goes straight to the database and bypasses the change
                    // tracker. Each pass sets only the live rows created for that technician, so
                    // each row keeps its own technician.
                    foreach (var equipeInCol in equipeInCols)
                    {
                        // New rows are matched to the team item by comparing their stored
                        // EquipeItemColuna with ==. The blank entry carries none, and with no team
                        // items this loop does not run.
                        var codsDoTecnico = mes.Where(m => m.EquipeItemColuna == equipeInCol)
                                               .Select(m => m.CodVisitaColuna)
                                               .ToList();
                        await _repository.Context.Set<VisitaColuna>()
                            .Where(x => itensVisitas.Contains(x.CodVisitaColuna) && codsDoTecnico.Contains(x.CodVisitaColuna))
                            .ExecuteUpdateAsync(setters => setters
                                .SetProperty(p => p.CodEquipeItemColunaTecnico, equipeInCol.CodEquipeItemColunaTecnico));
                    }
                }

                // Commits only after every visit has been processed, so a failure on any visit
                // undoes the work on all of them.
                await tran.CommitAsync();
            }
            catch (Exception ex)
            {
                await tran.RollbackAsync();
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }

            return dto;

        }




        /// <summary>
        /// Counts a property's live, dated visits per calendar month, oldest first; months without
        /// visits produce no entry.
        /// </summary>
        public async Task<List<QtdeLancamentoMesDto>> QtdeLancamentoMes(FiltroBaseDto filtro, Guid idPropriedade)
        {


            // idPropriedade resolves to a property technician record, and that record's
            // CodPropriedade filters the visits.
            var propriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnico(idPropriedade);


            var query = _repository.Context.Set<Visita>()
                   .AsNoTracking();

            query = query
                .Where(v => v.CodPropriedade == propriedadeTecnico.CodPropriedade &&
                            v.DatExclusao == null &&
                            v.DatVisita != null);

            // Both bounds are inclusive and compare the full DateTime, so a DAT_FINAL at midnight
            // leaves out later visits on that same day.
            if (filtro.DAT_INICIAL != null)
                query = query.Where(v => v.DatVisita >= filtro.DAT_INICIAL!.Value);

            if (filtro.DAT_FINAL != null)
                query = query.Where(v => v.DatVisita <= filtro.DAT_FINAL!.Value);

            // Grouping, counting and ordering run in the database, which returns one small row per
            // month.
            var result = await query
                .GroupBy(v => new { Ano = v.DatVisita!.Value.Year, Mes = v.DatVisita!.Value.Month })
                .Select(g => new
                {
                    Ano = g.Key.Ano,
                    Mes = g.Key.Mes,
                    Qtd = g.Count()
                })
                .OrderBy(x => x.Ano)
                .ThenBy(x => x.Mes)
                .ToListAsync();

            // Each month becomes its first day plus a label with a two-digit month, so month 3
            // gives "03/" followed by the year.
            return result.Select(g => new QtdeLancamentoMesDto
            {
                DAT_REFERENCIA = new DateTime(g.Ano, g.Mes, 1),
                QTD = g.Qtd,
                LABEL = $"{g.Mes:D2}/{g.Ano}"
            }).ToList();


        }


    }
}
