/*
 * Finds visit columns with inconsistencies, records them as inconsistency checks and turns
 * data-quality results into consistency rows and messages. VerificaInconsistencias loads every
 * consistency analysis with its visit column and property, then runs two passes that share the set
 * vcsComProblema: the per-property pass marks each visit column it flags, and the per-column pass
 * skips those columns. Both passes use the same zero-value criteria in
 * AplicarCriteriosInconsistencia. Only the per-column pass sends its columns to
 * SaveMsgInconsistenciaRD, which builds or updates messages of one fixed message type and then
 * refreshes recipients for the user.
 */
using SolvoRa.Application.Dtos.Cms;
using SolvoRa.Application.Dtos.CmsDestinatario;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    public partial class CmsService : ICmsService
    {
        /// <summary>
        /// Entry point for the two-pass check. The per-property pass must run first, because the
        /// per-column pass relies on the set it fills to avoid flagging the same visit column
        /// twice.
        /// </summary>
        public async Task VerificaInconsistencias(Guid idUser)
        {
            // Loads analyses without tracking. Only those whose visit column has a loaded property
            // are kept, so later steps can read the property and its AnoSafra without null checks.
            var rgrVcs = await _analiseConsistenciaRepository.Entity.AsNoTracking()
                .Include(i => i.CodVisitaColunaNavigation)
                .ThenInclude(ti => ti.CodPropriedadeNavigation)
                .Where(x => x.CodVisitaColunaNavigation.CodPropriedadeNavigation != null)
                .ToListAsync();

            // Covers both a null list and an empty one, so nothing is processed or saved when
            // there are no analyses.
            if (rgrVcs?.Any() != true)
                return;

            // The same analyses are grouped twice, once by property and once by visit column, so
            // that each pass can iterate its own grouping.
            var analisesPorPropriedade = rgrVcs
                .Where(x => x.CodVisitaColunaNavigation?.CodPropriedadeNavigation != null)
                .GroupBy(x => x.CodVisitaColunaNavigation.CodPropriedadeNavigation);

            // A visit column with several analyses forms one group, so it is checked once in the
            // per-column pass.
            var analisesPorVC = rgrVcs
                .Where(x => x.CodVisitaColunaNavigation != null)
                .GroupBy(x => x.CodVisitaColunaNavigation);

            var inconsistenciasCriadas = new List<(Guid codVC, string tipoInconsistencia)>();

            // Processa análises por propriedade
            var vcsComProblema = new HashSet<Guid>();

            // Both lists are shared by reference, so items added by this call are seen by the
            // per-column call that follows.
            await ProcessarPorPropriedade(analisesPorPropriedade, inconsistenciasCriadas, vcsComProblema);

            // Processa análises por VC
            await ProcessarPorVC(analisesPorVC, inconsistenciasCriadas, vcsComProblema, idUser);
        }

        /// <summary>
        /// For each property, loads the visit columns of every visit in the property's crop year.
        /// It then checks each analysis's column and records a verification when any criterion
        /// fails. Any records the per-property pass creates are only added to
        /// inconsistenciasCriadas and do not lead to a message here.
        /// </summary>
        private async Task ProcessarPorPropriedade(IEnumerable<IGrouping<Propriedade, AnaliseConsistencia>> analisesPorPropriedade,
            List<(Guid codVC, string tipoInconsistencia)> inconsistenciasCriadas,
            HashSet<Guid> vcsComProblema)
        {
            foreach (var propriedadeGroup in analisesPorPropriedade)
            {
                var analisesPropriedade = propriedadeGroup.ToList();
                // The crop year comes from the property itself, so only visits whose
                // AnoSafraVisita equals it are loaded.
                var anoSafra = propriedadeGroup.Key.AnoSafra;

                // Busca todas as visitas da propriedade para o ano específico
                var visitasPropriedade = await _vcRepository.Entity.AsNoTracking()
                    .Include(i => i.CodVisitaNavigation)
                    .ThenInclude(ti => ti.CodPropriedadeNavigation)
                    .Where(v => v.CodPropriedade == propriedadeGroup.Key.RowId &&
                               v.CodVisitaNavigation.AnoSafraVisita == anoSafra)
                    .SelectMany(v => _vcRepository.Entity.AsNoTracking().Where(vc => vc.CodVisita == v.CodVisita))
                    .ToListAsync();

                // Se não há VCs para esta propriedade/ano, pula
                if (!visitasPropriedade.Any())
                    continue;

                // Cria verificações para cada análise de inconsistência
                foreach (var analise in analisesPropriedade)
                {
                    // CodVisitaColuna must hold a value here, because .Value throws when it is
                    // null. Columns already flagged, by this pass or earlier in the loop, are
                    // skipped.
                    if (vcsComProblema.Contains(analise.CodVisitaColuna.Value))
                        continue;

                    var inconsistenciasVC = new List<InconsistenciasFilterDto>();
                    var vc = analise.CodVisitaColunaNavigation;

                    // Aplica os critérios de inconsistência
                    await AplicarCriteriosInconsistencia(vc, inconsistenciasVC, visitasPropriedade);

                    if (inconsistenciasVC.Any())
                    {
                        // Joins the names of all failed criteria, for example "Pastagem Degradada
                        // - ND | Cobertura de Pasto - ND", into one text stored with the
                        // verification.
                        var tiposInconsistencias = string.Join(" | ", inconsistenciasVC.Select(x => x.Nome));

                        // Cria a verificação de inconsistência
                        var colsCriadas = await CriarVerificacaoInconsistencia(new List<VisitaColuna> { vc }, tiposInconsistencias);

                        // Adiciona às colunas criadas para enviar mensagens
                        inconsistenciasCriadas.AddRange(colsCriadas);

                        // Marca VC como tendo problema
                        vcsComProblema.Add(vc.RowId);
                    }
                }
            }
        }

        /// <summary>
        /// Checks each visit column that the per-property pass left unflagged. It records a
        /// verification for every column with a failed criterion and collects those columns so that
        /// a single SaveMsgInconsistenciaRD call handles them all.
        /// </summary>
        private async Task ProcessarPorVC(IEnumerable<IGrouping<VisitaColuna, AnaliseConsistencia>> analisesPorVC,
            List<(Guid codVC, string tipoInconsistencia)> inconsistenciasCriadas,
            HashSet<Guid> vcsComProblema,
            Guid idUser)
        {
            var colunasFinais = new List<VisitaColuna>();

            foreach (var vcGroup in analisesPorVC)
            {
                // The key is the visit column entity, and its RowId is compared with the ids
                // marked in the per-property pass.
                if (vcsComProblema.Contains(vcGroup.Key.RowId))
                    continue;

                var inconsistencias = new List<InconsistenciasFilterDto>();
                var vc = vcGroup.Key;

                // Aplica os critérios de inconsistência
                await AplicarCriteriosInconsistencia(vc, inconsistencias, new List<VisitaColuna> { vc });

                if (inconsistencias.Any())
                {
                    var tiposInconsistencias = string.Join(" | ", inconsistencias.Select(x => x.Nome));

                    // Cria a verificação de inconsistência
                    var colsCriadas = await CriarVerificacaoInconsistencia(new List<VisitaColuna> { vc }, tiposInconsistencias);

                    inconsistenciasCriadas.AddRange(colsCriadas);
                    // Each created column is read again by its id, one query per item, so the
                    // message step works with the stored row and not the in-memory object.
                    colunasFinais.AddRange(colsCriadas.Select(x => _vcRepository.Entity.AsNoTracking().FirstOrDefault(v => v.RowId == x.codVC)));
                }
            }

            // Messages are only built when at least one column failed a criterion.
            if (colunasFinais.Any())
                await SaveMsgInconsistenciaRD(colunasFinais, idUser);
        }

        /// <summary>
        /// Adds one entry for each criterion whose value is exactly 0. Every entry uses Guid.Empty
        /// as RowId, and its Nome ends in " - ND". Nothing is awaited inside, so the method
        /// completes synchronously.
        /// </summary>
        private async Task AplicarCriteriosInconsistencia(VisitaColuna vc, List<InconsistenciasFilterDto> inconsistencias,
            List<VisitaColuna> visitasPropriedade)
        {
            // The biome code picks the checks: "ama" and "atl" each have their own, and any other
            // value, null included, gets the last set.
            var sisBioma = vc.CodVisitaNavigation.SisBioma;

            if (sisBioma == "ama")
            {
                if (vc.NduAmaAalProcentual == 0)
                    inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Cobertura de AAL", Nome = "Cobertura de AAL - ND" });

                if (vc.NduCobPincAalBm == 0)
                    inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Cob. PincvBrsBuch", Nome = "Cob. PincvBrsBuch - ND" });

                if (vc.NduAalVDmsUm == 0)
                    inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Pastagem AAL < 25%", Nome = "Pastagem AAL < 25% - ND" });
            }
            else if (sisBioma == "atl")
            {
                if (vc.NduApBm == 0)
                    inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Pastagem Degradada", Nome = "Pastagem Degradada - ND" });

                if (vc.NduAsp == 0)
                    inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Altura do Pasto", Nome = "Altura do Pasto - ND" });
            }
            else
            {
                if (vc.NduAppVDmsUm == 0)
                    inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Pastagem APP * DMS < 20 KG", Nome = "Pastagem APP * DMS < 20 KG - ND" });

                if (vc.NduAppBm == 0)
                    inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Pastagem APP < 5%", Nome = "Pastagem APP < 5% - ND" });
            }

            // These two checks apply to every biome. For example, an "atl" column with NduApBm 0
            // and NduPcSolo 0 gets two entries.
            if (vc.NduPcSolo == 0)
                inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Cobertura de Pasto", Nome = "Cobertura de Pasto - ND" });

            if (vc.NduQtdAnimal == 0)
                inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Qtd de Animal\\ha / Dias\\ha", Nome = "Qtd de Animal\\ha / Dias\\ha - ND" });
        }

        /// <summary>
        /// Looks up data-quality verifications for the properties of the given columns that still
        /// have an unread recipient. It then either adds new messages marked for deletion or
        /// updates the existing messages, and refreshes recipients afterwards. When no verification
        /// matches, nothing is written and recipients are not refreshed.
        /// </summary>
        public async Task SaveMsgInconsistenciaRD(List<VisitaColuna> colunas, Guid idUser, bool isDelete = false)
        {
            // Busca propriedades
            var prpMap = colunas.Select(s => (Guid?)s.CodPropriedade).ToList();

            // The list is built with one entry per column, so a property repeats when several of
            // its columns are passed in.
            prpMap = prpMap.Count == 0 ? new List<Guid?>() : prpMap;

            // Busca tipo de mensagem e destinatários
            var messageType = _cmsTipoMensagemRepository.Entity.AsNoTracking()
                .FirstOrDefault(w => w.RowId == Guid.Parse("9744504F-DC32-45B2-AFE8-73FA684FC126"));

            // A verification matches only when its property is in the list, at least one recipient
            // has no DatLeitura, and its DatExclusao is set.
            var query = await _cmsVerificacaoDataqualityRepository.Entity.AsNoTracking()
                .Include(i => i.CmsVerificacaoDataqualityDest)
                .ThenInclude(ti => ti.CodCmsDestinatarioNavigation)
                .Where(x => x.CodPropriedade != null &&
                    prpMap.Contains(x.CodPropriedade) &&
                    x.CmsVerificacaoDataqualityDest.Any(a => a.CodCmsDestinatarioNavigation != null && a.CodCmsDestinatarioNavigation.DatLeitura == null) &&
                    x.DatExclusao != null)
                .ToListAsync();

            if (query.Any())
            {
                var cmsMsgExist = new List<CmsMensagem>();
                var msgToDelete = new List<CmsMensagem>();

                // A property that repeats is visited again, but the RowId check further down keeps
                // its existing message from being added twice.
                foreach (var prpId in prpMap)
                {
                    var cmsMessage = new CmsMensagem();
                    var vc = query.FirstOrDefault(w => w.CodPropriedade == prpId);

                    if (vc != null)
                    {
                        // When a verification exists, its message and that message's type are
                        // used. The navigation is cleared so that the update does not also write
                        // the type.
                        cmsMessage = vc.CodCmsMensagemNavigation;
                        messageType = cmsMessage.CodCmsTipoMensagemNavigation;
                        cmsMessage.CodCmsTipoMensagemNavigation = null;
                    }

                    var urlPropriedade = $"/#/pagina_principal/apontamento_edit/{prpId}";

                    var cmsMsg = new CmsMensagem
                    {
                        NmAssunto = isDelete ? "verificacaoInconsData_delete" : "verificacaoInconsData",
                        DatCriacao = DateTimeOffset.Now,
                        CodCmsGrupoMensagem = Domain.Constants.ExternalConstants.ID_GRUPO_DQOP_GALMETIA,
                        DscUrl = urlPropriedade,
                        CodCmsTipoMensagem = messageType!.RowId,
                        CodCmsTipoMensagemNavigation = messageType
                    };

                    // With isDelete the new message is only queued for insertion under the
                    // "_delete" subject. No stored row is removed here.
                    if (isDelete)
                    {
                        msgToDelete.Add(cmsMsg);
                    }
                    else if (!cmsMessage.CodCmsVerificacaoData.HasValue)
                    {
                        cmsMessage.CodCmsVerificacaoData = vc.RowId;
                        cmsMsgExist.Add(cmsMessage);
                    }
                    else
                    {
                        // An existing message that is already linked to a verification is added
                        // only if no message with the same RowId is already in the list.
                        var addMessage = true;

                        foreach (var itemCms in cmsMsgExist)
                        {
                            if (itemCms.RowId == cmsMessage.RowId)
                                addMessage = false;
                        }

                        if (addMessage)
                            cmsMsgExist.Add(cmsMessage);
                    }
                }

                if (msgToDelete.Count > 0)
                {
                    // The number of 500-item batches. For example, 1000 messages give 1000 / 500 =
                    // 2, so two AddRange calls of 500 each.
                    var couBase = Math.Round((((decimal)msgToDelete.Count / 1) / 500), 0);

                    for (var i = 0; i < couBase; i++)
                    {
                        var exTake = msgToDelete.Skip(i * 500).Take(500).ToList();
                        await _cmsMsgRepository.AddRange(exTake);
                    }
                }
                else
                {
                    if (cmsMsgExist.Count > 0)
                    {
                        await _cmsMsgRepository.UpdateRange(cmsMsgExist);
                    }
                }

                // Called after either branch, with the user and the GetMensagens method.
                await UpdateDestinatario(idUser, GetMensagens);
            }
        }

        /// <summary>
        /// Maps each data-quality result to an AnaliseConsistencia row. Rows whose RowID already
        /// exists are updated and the rest are added. Messages are then created for every distinct
        /// RowID in the input. A null list returns at once, while an empty list writes nothing.
        /// </summary>
        public async Task SaveInconsistenciasDataquality(List<ResultDataQuality> inconsistencias, Guid idUser, Dictionary<Guid, List<string>> errExecRgr = null)
        {
            if (inconsistencias == null) return;

            var datInclusao = DateTimeOffset.Now;

            var rgrIncons = new List<AnaliseConsistencia>();
            var existingIds = new HashSet<Guid>();

            // Busca todos os IDs existentes primeiro para evitar múltiplas consultas
            if (inconsistencias.Any(x => x.RowID.HasValue))
            {
                var ids = inconsistencias.Where(x => x.RowID.HasValue).Select(x => x.RowID.Value).ToList();
                var existing = await _analiseConsistenciaRepository.Entity
                    .Where(x => ids.Contains(x.RowId))
                    .Select(x => x.RowId)
                    .ToListAsync();
                existingIds = new HashSet<Guid>(existing);
            }

            foreach (var item in inconsistencias)
            {
                // GetCalc is called outside any try block, so a value it cannot parse throws out
                // of this method before anything is saved.
                var diference = GetCalc(item.ResultCalc, item.ResultData);

                var rgr = new AnaliseConsistencia
                {
                    CodVisitaColuna = item.CodVisitaColuna,
                    DatInclusao = datInclusao,
                    CodUser = idUser,
                    DscUrlFoto = item.Dscr ?? "",
                    NmNomeGrupo = item.GrupoInconsistencia,
                    Resultado = $"{item.ResultCalc} - {item.ResultData}",
                    Acao = "análise dataquality",
                    ResultadoDecimal = diference
                };

                // An existing id is reused only when it is already in the table. A RowID that is
                // not found still gets a new sequential id, yet it is still passed on to the
                // message step further down.
                if (item.RowID.HasValue && existingIds.Contains(item.RowID.Value))
                {
                    rgr.RowId = item.RowID.Value;
                }
                else
                {
                    rgr.RowId = SequentialGuid.NewSequentialGuid();
                }

                rgrIncons.Add(rgr);
            }

            if (rgrIncons.Count > 0)
            {
                // Failures while saving are caught and not rethrown, so the message step below
                // still runs.
                try
                {
                    var toUpdate = rgrIncons.Where(x => existingIds.Contains(x.RowId)).ToList();
                    var toAdd = rgrIncons.Where(x => !existingIds.Contains(x.RowId)).ToList();

                    if (toUpdate.Count > 0)
                        await _analiseConsistenciaRepository.UpdateRange(toUpdate);

                    if (toAdd.Count > 0)
                        await _analiseConsistenciaRepository.AddRange(toAdd);
                }
                catch (Exception cpf)
                {
                    var str = cpf.Message;
                }
            }

            // Includes every input RowID, whether or not the save above succeeded.
            var codsResultDataQuality = inconsistencias.Where(x => x.RowID.HasValue).Select(r => r.RowID!.Value).Distinct().ToList();

            if (codsResultDataQuality.Any())
                await CrieMensagemInconsistencia(codsResultDataQuality, idUser, errExecRgr);
        }

        /// <summary>
        /// Returns the first parsed value minus the second, for example "12" and "5" give 7.
        /// </summary>
        decimal GetCalc(string decimal1, string decimal2)
        {
            static decimal GetDecimal(string s)
            {

                // The first try uses the current culture. When it fails, the invariant culture is
                // tried next.
                if (!decimal.TryParse(s, out var decimalValue))
                {
                    var formato = ".";
                    var incrementation = EnumerateDigits().ToList();

                    foreach (var item in incrementation)
                    {
                        formato += $"#{item}";
                    }

                    // decimal.Parse throws a FormatException when the string cannot be read in the
                    // invariant culture either, so the exception leaves GetCalc.
                    decimalValue = decimal.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                }

                return decimalValue;
            }

            return GetDecimal(decimal1) - GetDecimal(decimal2);
        }
    }
}
