/*
 * Turns unread visit observations into messages and pushes pending messages to connected clients
 * over SignalR. SaveMsgVisitaObservacao creates one message per matching visit column and one
 * recipient row per message and group user. It then broadcasts the pending list built by
 * GetMensagens and flags those columns. GetAllGrupoMensagem runs that step and
 * VerificaInconsistencias each time groups are listed. GetMensagens and the private helpers fill
 * the property code and property name from visit columns and observations, one lookup per row.
 */
using SolvoRa.Application.Dtos.Cms;
using SolvoRa.Application.Dtos.CmsDestinatario;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Constants;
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
        private readonly IRepository<CmsTipoMensagem> _cmsTipoMensagemRepository;
        private readonly IRepository<CmsGrupoMensagem> _cmsGrupoMensagemRepository;
        private readonly IRepository<CmsDestinatario> _cmsDestinatarioRepository;
        /// <summary>
        /// Used for visit column lookups and, through its Context, for reading message types in
        /// MontaDestinatarioDto.
        /// </summary>
        private readonly IRepository<VisitaColuna> _vcRepository;
        private readonly IRepository<VisitaObservacao> _visitaObservacaoRepository;
        private readonly IRepository<CmsMensagem> _cmsMsgRepository;
        private readonly IRepository<AnaliseConsistencia> _analiseConsistenciaRepository;
        /// <summary>
        /// Calls made through Clients.All reach every connected client, not only the users who
        /// received the messages.
        /// </summary>
        private readonly IHubContext<SignalRHub, ISignalRHub> _signalRHub;
        /// <summary>
        /// Only its Context is used here, to build the CmsMensagemStore in SaveMsgVisitaObservacao.
        /// </summary>
        private readonly IRepository<CmsVerificacaoDataquality> _cmsVerificacaoDataqualityRepository;

        public CmsService(IRepository<CmsTipoMensagem> cmsTipoMensagemRepository,
            IRepository<CmsGrupoMensagem> cmsGrupoMensagemRepository,
            IRepository<CmsDestinatario> cmsDestinatarioRepository,
            IRepository<VisitaColuna> vcRepository,
            IRepository<CmsMensagem> cmsMsgRepository,
            IRepository<AnaliseConsistencia> analiseConsistenciaRepository,
            IRepository<CmsVerificacaoDataquality> cmsVerificacaoDataqualityRepository,
            IRepository<VisitaObservacao> visitaObservacaoRepository,
            IHubContext<SignalRHub, ISignalRHub> signalRHub
            )
        {
            _cmsTipoMensagemRepository = cmsTipoMensagemRepository;
            _cmsGrupoMensagemRepository = cmsGrupoMensagemRepository;
            _cmsDestinatarioRepository = cmsDestinatarioRepository;
            _vcRepository = vcRepository;
            _visitaObservacaoRepository = visitaObservacaoRepository;
            _cmsMsgRepository = cmsMsgRepository;
            _analiseConsistenciaRepository = analiseConsistenciaRepository;
            _signalRHub = signalRHub;
            _cmsVerificacaoDataqualityRepository = cmsVerificacaoDataqualityRepository;
        }

        /// <summary>
        /// The groups are read before the two side-effect calls run, so the returned list does not
        /// reflect anything those calls change.
        /// </summary>
        public async Task<List<CmsGrupoMensagemReturnDto>> GetAllGrupoMensagem(Guid idUser)
        {
            var entities = await _cmsGrupoMensagemRepository.GetAll();
            await SaveMsgVisitaObservacao(idUser);
            await VerificaInconsistencias(idUser);

            return entities.Adapt<List<CmsGrupoMensagemReturnDto>>();
        }

        public async Task<List<CmsTipoMensagemReturnDto>> GetAllTipoMensagem()
        {
            var entities = await _cmsTipoMensagemRepository.GetAll();
            return entities.Adapt<List<CmsTipoMensagemReturnDto>>();
        }

        public async Task<CmsGrupoMensagemReturnDto> GetByIdGrupoMensagem(Guid id)
        {
            var entity = await _cmsGrupoMensagemRepository.GetById(id);
            return entity.Adapt<CmsGrupoMensagemReturnDto>();
        }

        public async Task<CmsTipoMensagemReturnDto> GetByIdTipoMensagem(Guid id)
        {
            var entity = await _cmsTipoMensagemRepository.GetById(id);
            return entity.Adapt<CmsTipoMensagemReturnDto>();
        }

        /// <summary>
        /// Each visible recipient whose message is tied to a visit column is sent to all clients,
        /// with the property code and property name filled in, together with the list of their
        /// RowIds.
        /// </summary>
        private async Task GetInconsistencias()
        {
            var cmsTipoDest = await _cmsDestinatarioRepository.Entity.AsNoTracking()
                .Include(i => i.CodCmsMensagemNavigation)
                .ThenInclude(ti => ti.CodCmsTipoMensagemNavigation)
                .Where(w => w.DatExclusao == null
                    && w.DatVisualizacao == null
                    && w.CodCmsMensagemNavigation.CodVisitaColuna != null
                ).ToListAsync();

            var dto = cmsTipoDest.Adapt<List<CmsDestinatarioDto>>();

            var existentes = new List<Guid>();

            foreach (var dest in dto)
            {
                // This is one query per recipient; when no column matches, the property fields
                // below become null.
                var vcs = await _vcRepository.Entity.AsNoTracking().Include(i => i.CodPropriedadeNavigation).FirstOrDefaultAsync(x => x.RowId == dest.CodCmsMensagemNavigation.CodVisitaColuna);

                dest.COD_PROPRIEDADE = vcs?.CodPropriedade;
                dest.CodCmsMensagemNavigation.COD_PROPRIEDADE = vcs?.CodPropriedade;
                dest.CodCmsMensagemNavigation.NM_IMOVEL = vcs?.CodPropriedadeNavigation?.NmImovel;

                existentes.Add(dest.RowId);
            }

            // The payload is an anonymous object that holds the DTO list and the RowIds of the
            // recipients in it.
            await _signalRHub.Clients.All.getMessages(new
            {
                _cmsDestinatarioDto = dto,
                _verificadosRowid = existentes
            });
        }


        // The interface members under the names the other pieces of this class give them; another
        // version of these three members is left out in CmsService.OutraVersao.cs.
        public Task VerificaInconsistencias(Guid idUser) => GetMsgInconsistenciaRD(idUser);

        /// <summary>
        /// Passes its arguments on in a different order: isDelete comes before idUser.
        /// </summary>
        public Task SaveMsgInconsistenciaRD(List<VisitaColuna> colunas, Guid idUser, bool isDelete = false)
            => InsereInconsistencia(colunas, isDelete, idUser);

        public Task SaveInconsistenciasDataquality(List<ResultDataQuality> inconsistencias, Guid idUser, Dictionary<Guid, List<string>>? errExecRgr = null)
            => UpdateVerificacaoDataQuality(inconsistencias, idUser, errExecRgr);

        /// <summary>
        /// Nothing is written or broadcast unless there is at least one unread observation and at
        /// least one visit column linked to one.
        /// </summary>
        public async Task SaveMsgVisitaObservacao(Guid idUser)
        {
            var unreadMessages = await _visitaObservacaoRepository.Entity
                .Where(w => w.DatExclusao == null && w.DatLeitura == null)
                .ToListAsync();

            if (!unreadMessages.Any())
                return;

            var msgVisitaObservacao = unreadMessages.Select(x => x.RowId).ToList();
            // Keeps only columns that have a property, have DatExclusao set, and are linked to at
            // least one of the unread observations.
            var vcs = await _vcRepository.Entity.AsNoTracking()
                .Where(x => x.CodPropriedade != null &&
                    x.DatExclusao != null &&
                    x.VisitaObservacaos.Any(o => msgVisitaObservacao.Contains(o.RowId)))
                .ToListAsync();

            if (!vcs.Any())
                return;

            var urlPropriedade = $"/#/pagina_principal/apontamento_edit/{vcs.FirstOrDefault().CodPropriedade}";

            var tipoMsg = _cmsTipoMensagemRepository.GetById(ExternalConstants.ID_TIPO_MENSAGEM_DATAQUALITY)?.Result;

            var store = new CmsMensagemStore(_cmsVerificacaoDataqualityRepository.Context);
            // Recipients are the users of the fixed group constant, not the caller; idUser is used
            // only to pick the time zone.
            var destinatariosRule = await store.GetUsersByGrupoMensagemId(Guid.Parse(ExternalConstants.ID_GRUPO_DQOP_GALMETIA));
            var fusoHorario = await store.GetTimeZoneByUserId(idUser);

            var cmsMessages = new List<CmsMensagem>();

            foreach (var messageItem in vcs)
            {
                var urlMsgItem = $"/#/pagina_principal/resultado_apontamento/{messageItem.RowId}";

                // One message per visit column; CodVisitaColuna carries the link, and Link points
                // to that column's result page.
                var cmsMsg = new CmsMensagem
                {
                    RowId = Guid.NewGuid(),
                    DscTitulo = "leituraobservacoesvi",
                    DscRemetente = "SISABralaTra Offline",
                    DscConteudo = string.Empty,
                    Icone = string.Empty,
                    DatInclusao = DateTimeOffset.Now.ConvertHorarioServidorParaFusoHorario((int)fusoHorario).DateTime,
                    CodCmsGrupoMensagem = Guid.Parse(Domain.Constants.ExternalConstants.ID_GRUPO_DQOP_GALMETIA),
                    Link = urlMsgItem,
                    CodVisitaColuna = messageItem.RowId,
                    CodCmsTipoMensagem = tipoMsg!.RowId,
                };

                cmsMessages.Add(cmsMsg);
            }

            // The recipients point at these messages' RowIds, so the messages are stored before
            // them.
            await _cmsMsgRepository.AddRange(cmsMessages);

            var cmsDestinatarios = new List<CmsDestinatario>();

            // Every message goes to every group user; for example, 3 columns and 4 users give 3 ×
            // 4 = 12 recipient rows.
            foreach (var item in cmsMessages)
            {
                foreach (var user in destinatariosRule)
                {
                    var cmsDest = new CmsDestinatario
                    {
                        RowId = Guid.NewGuid(),
                        CodCmsMensagem = item.RowId,
                        DatEnvio = DateTimeOffset.Now.ConvertHorarioServidorParaFusoHorario((int)fusoHorario),
                        CodUsuarioDestinatario = user.RowId,
                    };

                    cmsDestinatarios.Add(cmsDest);
                }
            }

            if (cmsDestinatarios.Any())
            {
                await _cmsDestinatarioRepository.AddRange(cmsDestinatarios);
            }


            //enviando para os usuarios online
            var dest = await GetMensagens();
            // The broadcast holds everything GetMensagens returns as pending, not only the rows
            // just created; _verificadosRowid lists just the new recipient ids.
            await _signalRHub.Clients.All.getMessages(new
            {
                _cmsDestinatarioDto = dest,
                _verificadosRowid = cmsDestinatarios.Select(s => s.RowId)
            });

            // The columns were read with AsNoTracking, so the context does not track these
            // changes; they are saved only by the UpdateRange call.
            foreach (var vc in vcs)
            {
                vc.DatAlteracao = DateTimeOffset.Now.ConvertHorarioServidorParaFusoHorario((int)fusoHorario).DateTime;
                vc.FlgAnaliseConsistencia = true;
            }

            await _vcRepository.UpdateRange(vcs);
        }


        /// <summary>
        /// Sets one fixed message type on every recipient's message before mapping, so each DTO
        /// carries that type. This changes the entities that were passed in. Results are sorted by
        /// DatEnvio, newest first, then by COD_PROPRIEDADE in ascending order.
        /// </summary>
        private async Task<List<CmsDestinatarioDto>> MontaDestinatarioDto(List<CmsDestinatario> cmsDestinatarios)
        {
            var dto = new List<CmsDestinatarioDto>();
            var tipoMsg = await _vcRepository.Context.Set<CmsTipoMensagem>().AsNoTracking()
                .FirstOrDefaultAsync(w => w.RowId == Guid.Parse("9744504F-DC32-45B2-AFE8-73FA684FC126"));

            foreach (var dest in cmsDestinatarios)
            {
                // This is one query per recipient; when no column matches, the DTO's property
                // fields become null.
                var cmsVc = await _vcRepository.Entity.AsNoTracking()
                    .Include(i => i.CodPropriedadeNavigation)
                    .FirstOrDefaultAsync(x => x.RowId == dest.CodCmsMensagemNavigation.CodVisitaColuna);

                dest.CodCmsMensagemNavigation.CodCmsTipoMensagemNavigation = tipoMsg;
                var destDto = dest.Adapt<CmsDestinatarioDto>();

                destDto.COD_PROPRIEDADE = cmsVc?.CodPropriedade;
                destDto.CodCmsMensagemNavigation.COD_PROPRIEDADE = cmsVc?.CodPropriedade;
                destDto.CodCmsMensagemNavigation.NM_IMOVEL = cmsVc?.CodPropriedadeNavigation?.NmImovel;

                dto.Add(destDto);
            }

            return dto.OrderByDescending(d => d.DatEnvio).ThenBy(t => t.COD_PROPRIEDADE).ToList();
        }

        /// <summary>
        /// Returns up to 1000 recipients that are not deleted and not viewed, and whose message's
        /// observation has no DatLeitura. Property data is taken from the message's visit column,
        /// or from its observation.
        /// </summary>
        private async Task<List<CmsDestinatarioDto>> GetMensagens()
        {
            Expression<Func<CmsDestinatario, bool>>? wrapper = null;

            ICollection<CmsDestinatario>? cmsDestinatario = [];

            var dados = _cmsDestinatarioRepository.Entity.AsNoTracking()
          .Include(i => i.CodCmsMensagemNavigation)
            .Include(i => i.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation)
                .ThenInclude(ti => ti.CodVisitaColunaNavigation)
                    .ThenInclude(ti => ti.CodPropriedadeNavigation)
            .Include(i => i.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaNavigation.CodPropriedadeNavigation)
                    .Where(x => x.DatExclusao == null && x.DatVisualizacao == null && x.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.DatLeitura == null);

            if (wrapper != null)
            {
                dados = dados.Where(wrapper);
            }

            // Limits the results to the given recipients' RowIds; a null or empty list applies no
            // filter.
            if (cmsDestinatario != null && cmsDestinatario.Count > 0)
            {
                var rowidMap = cmsDestinatario.Select(s => s.RowId).ToList();

                dados = dados.Where(w => rowidMap.Contains(w.RowId));
            }

            // Sorting happens in memory after the rows are fetched; the final order comes from the
            // re-sort before the 1000-row cut.
            var fetchResult = (await dados.ToListAsync()).OrderBy(o => !o.DatVisualizacao.HasValue).ThenBy(o => !o.DatExclusao.HasValue).ThenByDescending(o => o.DatEnvio).ThenByDescending(o => o.COD_PROPRIEDADE).ToList();
            var returnCollection = new List<CmsDestinatario>();

            foreach (var dest in fetchResult)
            {
                // The query does not include the message type, so it is loaded by key for each
                // row. Find first checks entities the context already tracks, then the database.
                if (dest.CodCmsMensagemNavigation.CodCmsTipoMensagemNavigation == null)
                {
                    dest.CodCmsMensagemNavigation.CodCmsTipoMensagemNavigation = _cmsDestinatarioRepository.Context.Set<CmsTipoMensagem>()
                        .Find(dest.CodCmsMensagemNavigation.CodCmsTipoMensagem);
                }

                // Values set from the message's own visit column are overwritten below when the
                // message has an observation.
                if (dest.CodCmsMensagemNavigation.CodVisitaColuna != null)
                {
                    var vcs = _vcRepository.Entity.AsNoTracking()
                            .Include(i => i.CodPropriedadeNavigation)
                        .FirstOrDefault(w => w.RowId == dest.CodCmsMensagemNavigation.CodVisitaColuna);

                    if (vcs != null)
                    {
                        dest.CodCmsMensagemNavigation.COD_PROPRIEDADE = vcs.CodPropriedade;
                        dest.CodCmsMensagemNavigation.NM_IMOVEL = vcs.CodPropriedadeNavigation?.NmImovel;
                    }
                }

                // An observation without a visit column takes its property from its visit;
                // otherwise it takes it from its own column. Both paths use navigations that were
                // loaded by the Includes above.
                if (dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation != null)
                {
                    if (dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaColuna == null)
                    {
                        dest.CodCmsMensagemNavigation.COD_PROPRIEDADE = dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaNavigation.CodPropriedade;
                        dest.CodCmsMensagemNavigation.NM_IMOVEL = dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaNavigation.CodPropriedadeNavigation.NmImovel;
                    }
                    else
                    {
                        dest.CodCmsMensagemNavigation.COD_PROPRIEDADE = dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaColunaNavigation.CodPropriedade;
                        dest.CodCmsMensagemNavigation.NM_IMOVEL = dest.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.CodVisitaColunaNavigation.CodPropriedadeNavigation.NmImovel;
                    }
                }

                returnCollection.Add(dest);
            }

            // Rows are ordered newest DatEnvio first, and ties are broken by the recipient's
            // COD_PROPRIEDADE in ascending order. With 1500 rows, only the newest 1000 are kept.
            var datas = returnCollection.OrderByDescending(o => o.DatEnvio).ThenBy(o => o.COD_PROPRIEDADE).Skip(0).Take(1000).ToList();

            try
            {
                datas.Adapt<List<CmsDestinatarioDto>>();
            }
            catch (Exception cpf)
            {
                var str = cpf.Message;
            }

            // Mapping happens after the cut, so at most 1000 DTOs are returned.
            return datas.Adapt<List<CmsDestinatarioDto>>();
        }
    }
}
