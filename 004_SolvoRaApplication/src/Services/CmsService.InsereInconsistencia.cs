/*
 * Reconciles inconsistency alerts for visit columns against the consistency limits set for each
 * item and column. For each column it loads the visit column, finds the property's active
 * technician and the matching consistency rule, then creates, rewrites, closes or deletes that
 * column's open alert message depending on the value, the exception flag and whether the call is a
 * deletion. All changes share one database transaction that is committed after the loop, and only
 * after the commit are the refreshed messages pushed to every SignalR client.
 */
using SolvoRa.Application.Dtos.CmsDestinatario;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System.Collections.ObjectModel;

namespace SolvoRa.Application.Services
{
    public partial class CmsService : ICmsService
    {
        /// <summary>
        /// isDelete switches every matched column to deleting its open alert, and idUser is written
        /// as the inclusion, change or deletion user; when omitted it is Guid.Empty.
        /// </summary>
        public async Task InsereInconsistencia(List<VisitaColuna> colunas, bool isDelete = false, Guid idUser = default)
        {
            // The transaction is opened on the visit-column repository's context, so the saves of
            // all columns either commit together or are rolled back together in the catch block.
            using var transaction = await _vcRepository.Context.Database.BeginTransactionAsync();

            var cmsDestinatarios = new Collection<CmsDestinatario>();

            try
            {
                var totalConsistencia = 0;
                foreach (var col in colunas)
                {
                    // Each column is reloaded untracked by RowId with its visit and column
                    // navigations; a RowId that matches nothing is skipped without error.
                    var vc = await _vcRepository.Entity.AsNoTracking()
                        .Include(i => i.CodVisitaNavigation).Include(i => i.CodColunaNavigation)
                        .Where(w => w.RowId == col.RowId)
                        .FirstOrDefaultAsync();

                    if (vc != null)
                    {
                        var codPropriedade = vc.CodVisitaNavigation.CodPropriedade;

                        PropriedadeTecnico? tecnico = null;

                        // Without a property there is no technician to address, so tecnico stays
                        // null and the column is skipped.
                        if (!codPropriedade.Equals(Guid.Empty))
                        {
                            // Picks the first assignment for the property that has a technician
                            // user and has no end date or ends in the future.
                            tecnico = await _vcRepository.Context.Set<PropriedadeTecnico>().AsNoTracking()
                                .Where(w => w.CodUsuarioTecnico != null && w.CodPropriedade == vc.CodVisitaNavigation.CodPropriedade
                                    && (w.DatTermino == null || w.DatTermino > DateTime.Now))
                                .FirstOrDefaultAsync();
                        }

                        if (tecnico != null)
                        {
                            var msg = _vcRepository.Context.Set<AnaliseConsistencia>();

                            // The rule is keyed by item and column and is read tracked; with no
                            // rule the column produces no alert change at all.
                            var analiseConsistencia = await msg.Where(w => w.CodItem == vc.CodItem && w.CodColuna == vc.CodColuna)
                                    .FirstOrDefaultAsync();

                            if (analiseConsistencia != null)
                            {
                                // The item supplies the message title and, through its subgroup's
                                // group, the category used in the link.
                                var item = await _vcRepository.Context.Set<Item>().AsNoTracking()
                                        .Include(i => i.CodSubGrupoNavigation).ThenInclude(ti => ti.CodGrupoNavigation)
                                        .Where(w => w.RowId == vc.CodItem)
                                        .FirstOrDefaultAsync();

                                var valorMensagem = "";
                                var hasMsg = false;
                                // Only a present value that is not flagged as an exception is
                                // checked against the limits; a null value that is not flagged and
                                // not deleted goes into neither branch and leaves alerts
                                // untouched.
                                if (vc.NumValor != null && vc.FlgExcecaoInconsistencia != true && !isDelete)
                                {
                                    // Prefixes the text with the visit's reference month and year,
                                    // separated by a slash.
                                    var referencia = "REFERÊNCIA: " + vc.CodVisitaNavigation.NumMesReferencia.ToString() + "/"
                                        + vc.CodVisitaNavigation.NumAnoReferencia.ToString() + " - ";

                                    // Rounds through a four-decimal string, so 12.345678 is shown
                                    // as 12.3457; the comparisons below still use the unrounded
                                    // value.
                                    var valorArred = decimal.Parse(vc.NumValor.Value.ToString("0.0000"));

                                    // The maximum is tested before the minimum; with a maximum of
                                    // 100, a value of 150 yields the exceeds-maximum text, and a
                                    // null limit makes its comparison false, so that bound is
                                    // ignored.
                                    if (vc.NumValor.Value > analiseConsistencia.VlrMaximo && analiseConsistencia.VlrMaximo != null)
                                    {
                                        hasMsg = true;
                                        valorMensagem = referencia + vc.CodColunaNavigation.NomColuna + " - O valor " + valorArred.ToString()
                                            + " ultrapassa o valor máximo " + analiseConsistencia.VlrMaximo.ToString();
                                    }
                                    else if (vc.NumValor.Value < analiseConsistencia.VlrMinimo && analiseConsistencia.VlrMinimo != null)
                                    {
                                        hasMsg = true;
                                        valorMensagem = referencia + vc.CodColunaNavigation.NomColuna + " - O valor " + valorArred.ToString()
                                            + " está abaixo do valor mínimo " + analiseConsistencia.VlrMinimo.ToString();
                                    }
                                    else
                                    {
                                        // A value back within range closes the column's first open
                                        // alert (not deleted, not yet viewed) by stamping it as
                                        // viewed.
                                        var msgAberta = await _cmsDestinatarioRepository.Entity.AsNoTracking()
                                                .Include(i => i.CodCmsMensagemNavigation).ThenInclude(ti => ti.CodCmsTipoMensagemNavigation)
                                                .Where(w => w.DatExclusao == null
                                                    && w.DatVisualizacao == null
                                                    && w.CodCmsMensagemNavigation.CodVisitaColuna.Value == vc.RowId)
                                                .FirstOrDefaultAsync();

                                        if (msgAberta != null)
                                        {
                                            msgAberta.DatVisualizacao = DateTimeOffset.Now;
                                            _cmsDestinatarioRepository.Update(msgAberta);
                                            cmsDestinatarios.Add(msgAberta);
                                            totalConsistencia++;
                                        }
                                    }
                                }
                                else if (vc.FlgExcecaoInconsistencia == true || isDelete)
                                {
                                    // Same lookup of the column's open alert, used when the column
                                    // is flagged as an exception or is being deleted.
                                    var msgAberta = await _cmsDestinatarioRepository.Entity.AsNoTracking()
                                            .Include(i => i.CodCmsMensagemNavigation).ThenInclude(ti => ti.CodCmsTipoMensagemNavigation)
                                            .Where(w => w.DatExclusao == null
                                                && w.DatVisualizacao == null
                                                && w.CodCmsMensagemNavigation.CodVisitaColuna.Value == vc.RowId)
                                            .FirstOrDefaultAsync();

                                    if (msgAberta != null)
                                    {
                                        // Deletion stamps the deletion date and user, while an
                                        // exception flag instead marks the alert viewed and
                                        // records the change; either way it stops matching the
                                        // open-alert filter.
                                        if (isDelete)
                                        {
                                            msgAberta.DatExclusao = BrasiliaTime.Now;
                                            msgAberta.CodUsuarioExclusao = idUser;
                                        }
                                        else
                                        {
                                            msgAberta.DatVisualizacao = DateTimeOffset.Now;
                                            msgAberta.DatAlteracao = BrasiliaTime.Now;
                                            msgAberta.CodUsuarioAlteracao = idUser;
                                        }

                                        _cmsDestinatarioRepository.Update(msgAberta);
                                        cmsDestinatarios.Add(msgAberta);
                                        totalConsistencia++;
                                    }
                                }

                                // Reached only when one of the limit checks above produced a text.
                                if (hasMsg)
                                {
                                    var category = "";

                                    // The category is "R" or "D" from the item's group and
                                    // otherwise remains an empty string.
                                    if(item.CodSubGrupoNavigation.CodGrupoNavigation.CoCategoria == "R")
                                    {
                                        category = "R";
                                    }
                                    else if(item.CodSubGrupoNavigation.CodGrupoNavigation.CoCategoria == "D")
                                    {
                                        category = "D";
                                    }

                                    string link = "";
                                    if(category != null)
                                    {
                                        // The link points to the receipts and expenses view for
                                        // the property, category, item and visit column.
                                        link = $"/visita/receitas-despesas/{tecnico.CodPropriedade}/{category}/{item.RowId}/{vc.RowId}";
                                    }

                                    // Looks for an alert on this column that is still open, so
                                    // that a column keeps a single open alert instead of gaining a
                                    // new one per call.
                                    var msgUltima = await _vcRepository.Context.Set<CmsDestinatario>().AsNoTracking()
                                        .Include(i => i.CodCmsMensagemNavigation)
                                        .Where(w => w.DatExclusao == null
                                            && w.DatVisualizacao == null
                                            && w.CodCmsMensagemNavigation.CodVisitaColuna.Value == vc.RowId)
                                        .FirstOrDefaultAsync();

                                    if (msgUltima == null)
                                    {
                                        // A new message is tied to the column through
                                        // CodVisitaColuna, which is what the open-alert lookups
                                        // filter on; its type and group ids are fixed values, its
                                        // title is the item name and its content is the limit
                                        // text.
                                        var cmsMensagem = new CmsMensagem()
                                        {
                                            RowId = Guid.NewGuid(),
                                            CodCmsTipoMensagem = Guid.Parse("9744504F-DC32-45B2-AFE8-73FA684FC126"),
                                            CodCmsGrupoMensagem = Guid.Parse("2B238004-41BE-4A22-BA58-3CD719A890D7"),
                                            DscRemetente = "SISABralaTra Offline",
                                            DscTitulo = item.NmItem,
                                            CodVisitaColuna = vc.RowId,
                                            DscConteudo = valorMensagem,
                                            Icone = "fa fa-exclamation-triangle",
                                            Link = link,
                                            DatInclusao = BrasiliaTime.Now,
                                            CodUsuarioInclusao = idUser,
                                            Ativo = true
                                        };

                                        // Addresses the message to the technician's user; the
                                        // technician query already requires CodUsuarioTecnico to
                                        // be non-null, so Value is present.
                                        var cmsDestinatario = new CmsDestinatario()
                                        {
                                            RowId = Guid.NewGuid(),
                                            CodUsuarioDestinatario = tecnico.CodUsuarioTecnico.Value,
                                            CodCmsMensagem = cmsMensagem.RowId,
                                            DatEnvio = DateTimeOffset.Now,
                                            DatInclusao = BrasiliaTime.Now,
                                            CodUsuarioInclusao = idUser,
                                            Ativo = true,
                                        };

                                        // Both entities are only added to the context here and are
                                        // written by the saves after the loop.
                                        await _vcRepository.Context.Set<CmsMensagem>().AddAsync(cmsMensagem);
                                        await _vcRepository.Context.Set<CmsDestinatario>().AddAsync(cmsDestinatario);

                                        cmsDestinatarios.Add(cmsDestinatario);
                                    }
                                    else
                                    {
                                        // An existing open alert gets the latest limit text and
                                        // change stamp in place of a second message.
                                        msgUltima.CodCmsMensagemNavigation.DscConteudo = valorMensagem;
                                        msgUltima.DatAlteracao = BrasiliaTime.Now;
                                        msgUltima.CodUsuarioAlteracao = idUser;
                                        _cmsDestinatarioRepository.Update(msgUltima);
                                        cmsDestinatarios.Add(msgUltima);
                                    }

                                    totalConsistencia++;
                                }
                            }
                        }
                    }
                }

                // Both repositories' contexts are saved before the commit so their changes fall
                // inside the transaction opened above.
                await _cmsMsgRepository.Context.SaveChangesAsync();
                await _cmsDestinatarioRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

                // The broadcast happens only after a successful commit, sending the reloaded
                // messages together with a query over every message RowId under CmsDelete.
                var mensagens = await GetMensagens();
                await _signalRHub.Clients.All.getMessages(new { Mensagens = mensagens, CmsDelete = _cmsMsgRepository.Entity.AsNoTracking().Select(s => s.RowId) });
            }
            catch (Exception ex)
            {
                // Any failure rolls back every change made for all columns; the caller receives a
                // plain Exception carrying only the original message.
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
        }
    }
}
