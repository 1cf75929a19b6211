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
        private readonly IRepository<CmsTipoMensagem> _cmsTipoMensagemRepository;
        private readonly IRepository<CmsGrupoMensagem> _cmsGrupoMensagemRepository;
        private readonly IRepository<CmsDestinatario> _cmsDestinatarioRepository;
        private readonly IRepository<VisitaColuna> _vcRepository;
        private readonly IRepository<VisitaObservacao> _visitaObservacaoRepository;
        private readonly IRepository<CmsMensagem> _cmsMsgRepository;
        private readonly IRepository<AnaliseConsistencia> _analiseConsistenciaRepository;
        private readonly IHubContext<SignalRHub, ISignalRHub> _signalRHub;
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
                var vcs = await _vcRepository.Entity.AsNoTracking().Include(i => i.CodPropriedadeNavigation).FirstOrDefaultAsync(x => x.RowId == dest.CodCmsMensagemNavigation.CodVisitaColuna);

                dest.COD_PROPRIEDADE = vcs?.CodPropriedade;
                dest.CodCmsMensagemNavigation.COD_PROPRIEDADE = vcs?.CodPropriedade;
                dest.CodCmsMensagemNavigation.NM_IMOVEL = vcs?.CodPropriedadeNavigation?.NmImovel;

                existentes.Add(dest.RowId);
            }

            await _signalRHub.Clients.All.getMessages(new
            {
                _cmsDestinatarioDto = dto,
                _verificadosRowid = existentes
            });
        }

#if CMS_OUTRA_VERSAO
        // Another version of these members, written for entity members and helpers this build
        // does not have (AnaliseConsistencia results, CmsMensagemStore, ExternalConstants...);
        // nothing defines CMS_OUTRA_VERSAO. The interface members are joined below.
        public async Task VerificaInconsistencias(Guid idUser)
        {
            var rgrVcs = await _analiseConsistenciaRepository.Entity.AsNoTracking()
                .Include(i => i.CodVisitaColunaNavigation)
                .ThenInclude(ti => ti.CodPropriedadeNavigation)
                .Where(x => x.CodVisitaColunaNavigation.CodPropriedadeNavigation != null)
                .ToListAsync();

            if (rgrVcs?.Any() != true)
                return;

            var analisesPorPropriedade = rgrVcs
                .Where(x => x.CodVisitaColunaNavigation?.CodPropriedadeNavigation != null)
                .GroupBy(x => x.CodVisitaColunaNavigation.CodPropriedadeNavigation);

            var analisesPorVC = rgrVcs
                .Where(x => x.CodVisitaColunaNavigation != null)
                .GroupBy(x => x.CodVisitaColunaNavigation);

            var inconsistenciasCriadas = new List<(Guid codVC, string tipoInconsistencia)>();

            // Processa análises por propriedade
            var vcsComProblema = new HashSet<Guid>();

            await ProcessarPorPropriedade(analisesPorPropriedade, inconsistenciasCriadas, vcsComProblema);

            // Processa análises por VC
            await ProcessarPorVC(analisesPorVC, inconsistenciasCriadas, vcsComProblema, idUser);
        }

        private async Task ProcessarPorPropriedade(IEnumerable<IGrouping<Propriedade, AnaliseConsistencia>> analisesPorPropriedade,
            List<(Guid codVC, string tipoInconsistencia)> inconsistenciasCriadas,
            HashSet<Guid> vcsComProblema)
        {
            foreach (var propriedadeGroup in analisesPorPropriedade)
            {
                var analisesPropriedade = propriedadeGroup.ToList();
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
                    if (vcsComProblema.Contains(analise.CodVisitaColuna.Value))
                        continue;

                    var inconsistenciasVC = new List<InconsistenciasFilterDto>();
                    var vc = analise.CodVisitaColunaNavigation;

                    // Aplica os critérios de inconsistência
                    await AplicarCriteriosInconsistencia(vc, inconsistenciasVC, visitasPropriedade);

                    if (inconsistenciasVC.Any())
                    {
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

        private async Task ProcessarPorVC(IEnumerable<IGrouping<VisitaColuna, AnaliseConsistencia>> analisesPorVC,
            List<(Guid codVC, string tipoInconsistencia)> inconsistenciasCriadas,
            HashSet<Guid> vcsComProblema,
            Guid idUser)
        {
            var colunasFinais = new List<VisitaColuna>();

            foreach (var vcGroup in analisesPorVC)
            {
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
                    colunasFinais.AddRange(colsCriadas.Select(x => _vcRepository.Entity.AsNoTracking().FirstOrDefault(v => v.RowId == x.codVC)));
                }
            }

            if (colunasFinais.Any())
                await SaveMsgInconsistenciaRD(colunasFinais, idUser);
        }

        private async Task AplicarCriteriosInconsistencia(VisitaColuna vc, List<InconsistenciasFilterDto> inconsistencias,
            List<VisitaColuna> visitasPropriedade)
        {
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

            if (vc.NduPcSolo == 0)
                inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Cobertura de Pasto", Nome = "Cobertura de Pasto - ND" });

            if (vc.NduQtdAnimal == 0)
                inconsistencias.Add(new InconsistenciasFilterDto { RowId = Guid.Empty, Dscr = "Qtd de Animal\\ha / Dias\\ha", Nome = "Qtd de Animal\\ha / Dias\\ha - ND" });
        }

        public async Task SaveMsgInconsistenciaRD(List<VisitaColuna> colunas, Guid idUser, bool isDelete = false)
        {
            // Busca propriedades
            var prpMap = colunas.Select(s => (Guid?)s.CodPropriedade).ToList();

            prpMap = prpMap.Count == 0 ? new List<Guid?>() : prpMap;

            // Busca tipo de mensagem e destinatários
            var messageType = _cmsTipoMensagemRepository.Entity.AsNoTracking()
                .FirstOrDefault(w => w.RowId == Guid.Parse("9744504F-DC32-45B2-AFE8-73FA684FC126"));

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

                foreach (var prpId in prpMap)
                {
                    var cmsMessage = new CmsMensagem();
                    var vc = query.FirstOrDefault(w => w.CodPropriedade == prpId);

                    if (vc != null)
                    {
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

                await UpdateDestinatario(idUser, GetMensagens);
            }
        }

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

            var codsResultDataQuality = inconsistencias.Where(x => x.RowID.HasValue).Select(r => r.RowID!.Value).Distinct().ToList();

            if (codsResultDataQuality.Any())
                await CrieMensagemInconsistencia(codsResultDataQuality, idUser, errExecRgr);
        }

        decimal GetCalc(string decimal1, string decimal2)
        {
            static decimal GetDecimal(string s)
            {

                if (!decimal.TryParse(s, out var decimalValue))
                {
                    var formato = ".";
                    var incrementation = EnumerateDigits().ToList();

                    foreach (var item in incrementation)
                    {
                        formato += $"#{item}";
                    }

                    decimalValue = decimal.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                }

                return decimalValue;
            }

            return GetDecimal(decimal1) - GetDecimal(decimal2);
        }

        public async Task SaveMsgVisitaObservacao(Guid idUser)
        {
            var unreadMessages = await _visitaObservacaoRepository.Entity
                .Where(w => w.DatExclusao == null && w.DatDestinatarioDq == null)
                .ToListAsync();

            if (!unreadMessages.Any())
                return;

            var msgVisitaObservacao = unreadMessages.Select(x => x.RowId).ToList();
            var vcs = await _vcRepository.Entity.AsNoTracking()
                .Where(x => x.CodPropriedade != null &&
                    x.DatExclusao != null &&
                    x.CodVisitaObservacao != null &&
                    msgVisitaObservacao.Contains((Guid)x.CodVisitaObservacao))
                .ToListAsync();

            if (!vcs.Any())
                return;

            var urlPropriedade = $"/#/pagina_principal/apontamento_edit/{vcs.FirstOrDefault().CodPropriedade}";

            var tipoMsg = _cmsTipoMensagemRepository.GetById(ExternalConstants.ID_TIPO_MENSAGEM_DATAQUALITY)?.Result;

            var store = new CmsMensagemStore(_cmsVerificacaoDataqualityRepository.Context);
            var destinatariosRule = await store.GetUsersByGrupoMensagemId(Guid.Parse(ExternalConstants.ID_GRUPO_DQOP_GALMETIA));
            var fusoHorario = await store.GetTimeZoneByUserId(idUser);

            var cmsMessages = new List<CmsMensagem>();

            foreach (var messageItem in vcs)
            {
                var urlMsgItem = $"/#/pagina_principal/resultado_apontamento/{messageItem.RowId}";

                var cmsMsg = new CmsMensagem
                {
                    NmAssunto = "leituraobservacoesvi",
                    DatCriacao = DateTimeOffset.Now.ConvertHorarioServidorParaFusoHorario((int)fusoHorario),
                    CodCmsGrupoMensagem = Domain.Constants.ExternalConstants.ID_GRUPO_DQOP_GALMETIA,
                    DscUrl = urlMsgItem,
                    CodCmsVerificacaoData = messageItem.RowId,
                    CodCmsTipoMensagem = tipoMsg!.RowId,
                };

                cmsMessages.Add(cmsMsg);
            }

            await _cmsMsgRepository.AddRange(cmsMessages);

            var cmsDestinatarios = new List<CmsDestinatario>();

            foreach (var item in cmsMessages)
            {
                foreach (var user in destinatariosRule)
                {
                    var cmsDest = new CmsDestinatario
                    {
                        CodCmsMensagem = item.RowId,
                        DatEnvio = DateTimeOffset.Now.ConvertHorarioServidorParaFusoHorario((int)fusoHorario),
                        CodUsuario = user.Id,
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
            await _signalRHub.Clients.All.getMessages(new
            {
                _cmsDestinatarioDto = dest,
                _verificadosRowid = cmsDestinatarios.Select(s => s.RowId)
            });

            foreach (var vc in vcs)
            {
                vc.DataFlgDataQuality = DateTimeOffset.Now.ConvertHorarioServidorParaFusoHorario((int)fusoHorario);
                vc.FlgDataQuality = true;
            }

            await _vcRepository.UpdateRange(vcs);
        }
#endif

        // The interface members under the names the other pieces of this class give them.
        public Task VerificaInconsistencias(Guid idUser) => GetMsgInconsistenciaRD(idUser);

        public Task SaveMsgInconsistenciaRD(List<VisitaColuna> colunas, Guid idUser, bool isDelete = false)
            => InsereInconsistencia(colunas, isDelete, idUser);

        public Task SaveInconsistenciasDataquality(List<ResultDataQuality> inconsistencias, Guid idUser, Dictionary<Guid, List<string>>? errExecRgr = null)
            => UpdateVerificacaoDataQuality(inconsistencias, idUser, errExecRgr);

        // Only the other version above writes observation messages; here nothing is sent.
        public Task SaveMsgVisitaObservacao(Guid idUser) => Task.CompletedTask;


        private async Task<List<CmsDestinatarioDto>> MontaDestinatarioDto(List<CmsDestinatario> cmsDestinatarios)
        {
            var dto = new List<CmsDestinatarioDto>();
            var tipoMsg = await _vcRepository.Context.Set<CmsTipoMensagem>().AsNoTracking()
                .FirstOrDefaultAsync(w => w.RowId == Guid.Parse("9744504F-DC32-45B2-AFE8-73FA684FC126"));

            foreach (var dest in cmsDestinatarios)
            {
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

        private async Task<List<CmsDestinatarioDto>> GetMensagens()
        {
            Expression<Func<CmsDestinatario, bool>>? wrapper = null;

            ICollection<CmsDestinatario>? cmsDestinatario = [];

            var dados = _cmsDestinatarioRepository.Entity.AsNoTracking()
          .Include(i => i.CodCmsMensagemNavigation)
            .Include(i => i.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation)
                .ThenInclude(ti => ti.CodVisitaColunaNavigation)
                    .ThenInclude(ti => ti.CodPropriedadeNavigation)
                    .Where(x => x.DatExclusao == null && x.DatVisualizacao == null && x.CodCmsMensagemNavigation.CodVisitaObservacaoNavigation.DatLeitura == null);

            if (wrapper != null)
            {
                dados = dados.Where(wrapper);
            }

            if (cmsDestinatario != null && cmsDestinatario.Count > 0)
            {
                var rowidMap = cmsDestinatario.Select(s => s.RowId).ToList();

                dados = dados.Where(w => rowidMap.Contains(w.RowId));
            }

            var fetchResult = (await dados.ToListAsync()).OrderBy(o => !o.DatVisualizacao.HasValue).ThenBy(o => !o.DatExclusao.HasValue).ThenByDescending(o => o.DatEnvio).ThenByDescending(o => o.COD_PROPRIEDADE).ToList();
            var returnCollection = new List<CmsDestinatario>();

            foreach (var dest in fetchResult)
            {
                if (dest.CodCmsMensagemNavigation.CodCmsTipoMensagemNavigation == null)
                {
                    dest.CodCmsMensagemNavigation.CodCmsTipoMensagemNavigation = _cmsDestinatarioRepository.Context.Set<CmsTipoMensagem>()
                        .Find(dest.CodCmsMensagemNavigation.CodCmsTipoMensagem);
                }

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

            var datas = returnCollection.OrderByDescending(o => o.DatEnvio).ThenBy(o => o.COD_PROPRIEDADE).Skip(0).Take(1000).ToList();

            try
            {
                datas.Adapt<List<CmsDestinatarioDto>>();
            }
            catch (Exception cpf)
            {
                var str = cpf.Message;
            }

            return datas.Adapt<List<CmsDestinatarioDto>>();
        }
    }
}
