/*
 * Rebuilds the data-quality alert messages from a new list of inconsistencies inside one database
 * transaction, then pushes the refreshed message list to every SignalR client. It first deletes
 * all verification rows and every recipient and message of one fixed message type. It then marks
 * as viewed any unviewed alert whose rule is absent from the rule-error map. Each inconsistency
 * then either updates a matching unviewed alert or creates a message, its verification row and a
 * recipient. Any exception rolls the whole transaction back.
 */
using SolvoRa.Application.Dtos.CmsDestinatario;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using MapsterMapper;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    public partial class CmsService : ICmsService
    {
        /// <summary>
        /// When inconsistencias is null nothing is changed and the transaction is disposed without
        /// a commit. errExecRgr maps rule ids to error texts and decides which existing alerts stay
        /// open.
        /// </summary>
        public async Task UpdateVerificacaoDataQuality(List<ResultDataQuality> inconsistencias, Guid idUser, Dictionary<Guid, List<string>>? errExecRgr)
        {
            // The transaction is opened on the recipient repository's context and committed only
            // after all three repositories have saved, so the deletions and inserts are kept or
            // dropped together.
            using var transaction = await _cmsDestinatarioRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // Collects each recipient this run marks as viewed, creates or updates.
                var listMsg = new Collection<CmsDestinatario>();
                if (inconsistencias != null)
                {
                    // Invalidar dados atuais
                    var tableCmsVerificacaoDataquality = await _cmsVerificacaoDataqualityRepository.Entity.ToArrayAsync();
                    // Every verification row is removed, whatever message type it belongs to.
                    _cmsVerificacaoDataqualityRepository.Context.RemoveRange(tableCmsVerificacaoDataquality);

                    // Recipients and messages are filtered by the same fixed message type id, the
                    // one given to new alerts further down.
                    var destinatarioOld = await _cmsDestinatarioRepository.Entity.Include(i => i.CodCmsMensagemNavigation)
                    .Where(w => w.CodCmsMensagemNavigation.CodCmsTipoMensagem == Guid.Parse("935C224C-198C-49A3-A934-004114408C4A"))
                    .ToListAsync();
                    _cmsDestinatarioRepository.Context.RemoveRange(destinatarioOld.ToArray());

                    var cmsOld = await _cmsMsgRepository.Entity
                    .Where(w => w.CodCmsTipoMensagem == Guid.Parse("935C224C-198C-49A3-A934-004114408C4A"))
                    .ToListAsync();
                    _cmsMsgRepository.Context.RemoveRange(cmsOld.ToArray());

                    // Saves run in this order so verification and recipient rows, which point at a
                    // message, go before the messages themselves.
                    await _cmsVerificacaoDataqualityRepository.Context.SaveChangesAsync();
                    await _cmsDestinatarioRepository.Context.SaveChangesAsync();
                    await _cmsMsgRepository.Context.SaveChangesAsync();

                    // Loaded without tracking, so a recipient changed in the loop below only
                    // reaches the database through the explicit Update call.
                    var destinatario = await _cmsDestinatarioRepository.Entity
                        .AsNoTracking()
                        .Include(i => i.CodCmsMensagemNavigation)
                        .Include(i => i.CodCmsMensagemNavigation.CmsVerificacaoDataquality)
                        .Include(i => i.CodCmsMensagemNavigation.CmsVerificacaoDataquality.CodRegraNavigation)
                        .Where(w => w.DatVisualizacao == null
                        && w.DatExclusao == null
                        && w.CodCmsMensagemNavigation.CmsVerificacaoDataquality != null)
                        .ToListAsync();

                    // Stays null when errExecRgr is null, and then the loop below marks nothing as
                    // viewed.
                    var errorList = errExecRgr?
                        .Select(s => new { REGRA = s.Key, ERROS = s.Value })
                        .ToList();

                    foreach (var item in destinatario)
                    {
                        // An alert whose rule id is not a key of errExecRgr is closed by setting
                        // DatVisualizacao. Example: with keys {A, B}, an alert for rule C is
                        // marked viewed while alerts for A and B stay open.
                        if (errorList != null && !errorList.Any(a => a.REGRA == item.CodCmsMensagemNavigation.CmsVerificacaoDataquality.CodRegra))
                        {
                            // Marcar como visualizado
                            item.DatVisualizacao = DateTime.Now;
                            item.DatAlteracao = DateTime.Now;
                            item.CodUsuarioAlteracao = idUser;
                            listMsg.Add(item);
                            _cmsDestinatarioRepository.Update(item);
                        }
                    }
                    // Buscar mensagem do Quality para vincular
                    foreach (var inc in inconsistencias.OrderByDescending(o => o.CODIGO))
                    {
                        // An alert matches when it is unviewed and its verification row has the
                        // same rule code and property as the inconsistency; only the first match's
                        // recipient id and message id are read.
                        var destinatarioMsg = await _cmsDestinatarioRepository.Entity
                        .AsNoTracking()
                        .Include(i => i.CodCmsMensagemNavigation)
                        .Include(i => i.CodCmsMensagemNavigation.CmsVerificacaoDataquality)
                        .Include(i => i.CodCmsMensagemNavigation.CmsVerificacaoDataquality.CodRegraNavigation)
                        .Where(w => w.DatVisualizacao == null
                        && w.CodCmsMensagemNavigation.CmsVerificacaoDataquality != null
                        && w.CodCmsMensagemNavigation.CmsVerificacaoDataquality.CodRegraNavigation.CodDqRegra == inc.CODIGO
                        && w.CodCmsMensagemNavigation.CmsVerificacaoDataquality.CodPropriedade == inc.COD_PROPRIEDADE)
                        .Select(s => new { s.RowId, COD_CMS_MENSAGEN = s.CodCmsMensagem })
                        .FirstOrDefaultAsync();

                        // The property is loaded with its technicians because its NmImovel builds
                        // the content and it is passed on to updateLinkDataquality.
                        var pro = await _cmsDestinatarioRepository.Context.Set<Propriedade>()
                        .Where(w => w.RowId == inc.COD_PROPRIEDADE)
                        .Include(i => i.PropriedadeTecnicos)
                        .FirstOrDefaultAsync();

                        if (destinatarioMsg == null)
                        {
                            // Content is the HTML-encoded property name in bold, a line break,
                            // then "COLUNA: DADOS" encoded when DADOS is not null. Example: COLUNA
                            // "Area" and DADOS "12" give "<b>Name</b><br> Area: 12".
                            var msg = new CmsMensagem
                            {
                                RowId = Guid.NewGuid(),
                                CodCmsTipoMensagem = Guid.Parse("935C224C-198C-49A3-A934-004114408C4A"), // Alerta
                                CodCmsGrupoMensagem = Guid.Parse("F11A47B9-955D-4590-93B3-583DE522C6CB"),
                                DscRemetente = $@"SISABralaTra Offline",
                                DscTitulo = inc.REGRA_NEGOCIO,
                                DscConteudo = $"<b>{WebUtility.HtmlEncode(pro.NmImovel)}</b><br> {(inc.DADOS != null ? WebUtility.HtmlEncode($"{inc.COLUNA}: {inc.DADOS}") : string.Empty)}",
                                Icone = "fa fa-recycle"
                            };

                            // Shares the message's RowId, so each alert message has exactly one
                            // verification row; CodRegra is the RowId of the DqRegra whose code
                            // equals inc.CODIGO.
                            var cmsVerificacaoDataquality = new CmsVerificacaoDataquality()
                            {
                                RowId = msg.RowId,
                                CodPropriedade = inc.COD_PROPRIEDADE,
                                CodRegra = _cmsDestinatarioRepository.Context.Set<DqRegra>().Where(w => w.CodDqRegra == inc.CODIGO).FirstOrDefault().RowId
                            };

                            updateLinkDataquality(pro, inc, msg);

                            // The recipient is the technician named on the inconsistency.
                            // DatVisualizacao is left empty, so a later run can find this alert as
                            // unviewed and update it instead of adding another.
                            var destinatarioEntity = new CmsDestinatario()
                            {
                                CodUsuarioDestinatario = inc.COD_USUARIO_TECNICO.Value,
                                CodCmsMensagem = msg.RowId,
                                DatEnvio = DateTimeOffset.Now
                            };

                            // Only added to the contexts here; nothing is written until the saves
                            // after the loop.
                            await _cmsMsgRepository.Context.AddAsync(msg);
                            await _cmsDestinatarioRepository.Context.AddAsync(destinatarioEntity);
                            await _cmsVerificacaoDataqualityRepository.Context.AddAsync(cmsVerificacaoDataquality);

                            listMsg.Add(destinatarioEntity);

                            cmsVerificacaoDataquality = null;
                            destinatarioEntity = null;
                        }
                        else // Update Cms
                        {
                            // An existing alert keeps its title and recipient; only its content is
                            // rebuilt from the current inconsistency.
                            var cms = await _cmsMsgRepository.GetById(destinatarioMsg.COD_CMS_MENSAGEN);
                            var cmsEntity = cms;

                            List<int?> listCodeVerify = new List<int?> { 8, 9, 10 };

                            cmsEntity.DscConteudo = $"<b>{WebUtility.HtmlEncode(pro.NmImovel)}</b><br> {(inc.DADOS != null ? WebUtility.HtmlEncode($"{inc.COLUNA}: {inc.DADOS}") : string.Empty)}";
                            // Rule codes 8, 9 and 10 replace the column text with the producer
                            // name. Example: CODIGO 9 gives "<b>Name</b><br> Produtor:
                            // NM_PRODUTOR".
                            if (listCodeVerify.Contains(inc.CODIGO))
                                if (inc.CODIGO is int codigo)
                                    cmsEntity.DscConteudo = $"<b>{WebUtility.HtmlEncode(pro.NmImovel)}</b><br> Produtor: {WebUtility.HtmlEncode($"{inc.NM_PRODUTOR}")}";

                            // The recipient is fetched again by id so the collection holds the
                            // stored entity.
                            listMsg.Add(await _cmsDestinatarioRepository.GetById(destinatarioMsg.RowId));
                            updateLinkDataquality(pro, inc, cmsEntity);

                            _cmsMsgRepository.Update(cmsEntity);
                            cmsEntity = null;
                        }
                    }
                    // Messages are saved first, then recipients and verification rows that refer
                    // to them by RowId.
                    await _cmsMsgRepository.Context.SaveChangesAsync();
                    await _cmsDestinatarioRepository.Context.SaveChangesAsync();
                    await _cmsVerificacaoDataqualityRepository.Context.SaveChangesAsync();

                    await transaction.CommitAsync();

                    // Runs only after the commit, so clients receive the saved state together with
                    // the ids of every message in the table.
                    var messagesToNotify = await GetMensagens();
                    await _signalRHub.Clients.All.getMessages(new
                    {
                        Messages = messagesToNotify,
                        AllMsgsId = _cmsMsgRepository.Entity.AsNoTracking().Select(s => s.RowId)
                    });

                    listMsg = null;
                }
            }
            catch (Exception ex)
            {
                // Undoes every deletion and insert of this call. The exception is not rethrown, so
                // the caller's task completes normally either way.
                await transaction.RollbackAsync();
            }
        }
    }
}
