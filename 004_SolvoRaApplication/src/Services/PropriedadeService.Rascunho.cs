/*
 * Creates a property from a request in one of two ways. A pending request stores only the
 * property, in draft situation. Otherwise the property is stored as active, followed by the rows
 * that hang off its RowId: the user link, the area and its history, each plot with its movement,
 * crops and history, the activities and the secondary crops. Every child is added after the
 * property, because each one copies propriedade.RowId. Both ways reject a name that already exists
 * and return the stored property mapped to PropriedadeReturnDto.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System.Runtime.CompilerServices;

namespace SolvoRa.Application.Services;
public partial class PropriedadeService : IPropriedadeService
{
    public async Task<PropriedadeReturnDto> Create(PropriedadeRequest request)
    {
        // A pending request stops here: no user link, area, plots, activities or secondary crops
        // are written for it.
        if (request.SalvarComoPendente)
        {
            // The duplicate check compares NomImovel and throws BadRequestException before
            // anything is stored; the full path repeats the same check.
            if (await _repository.IsDuplicated(request.Fill(new()), x => x.NomImovel == request.NomImovel))
                throw new BadRequestException("Esta propriedade já está cadastrada na base de dados ❌");

            var propriedadeRascunho = request.Adapt<Domain.Entities.Propriedade.Propriedade>();
            propriedadeRascunho.SetSituacao(language: "PT", s => s.EmRascunho, Util.TipoSituacao.Propriedade);
            propriedadeRascunho.FilExterno = "S";
            await _repository.Add(propriedadeRascunho);
            return propriedadeRascunho.Adapt<PropriedadeReturnDto>();
        }

        // cria a propriedade
        if (await _repository.IsDuplicated(request.Fill(new()), x => x.NomImovel == request.NomImovel))
        {
            throw new BadRequestException("Esta propriedade já está cadastrada na base de dados ❌");
        }

        var propriedade = request.Adapt<Domain.Entities.Propriedade.Propriedade>();
        propriedade.SetSituacao(language: "PT", s => s.Ativo, Util.TipoSituacao.Propriedade);
        propriedade.FilExterno = "S";
        // The property is stored first so that the children below can take its RowId.
        await _repository.Add(propriedade);

        // The property is linked to the request's CodTecnico, or to the session user when no
        // technician is given.
        var propriedadeUsuario = new PropriedadeUsuario()
        {
            CodPropriedade = propriedade.RowId,
            CodUsuario = request.CodTecnico ?? SessaoExtensions.CurrentUserId
        };

        await _propriedadeUsuarioRepository.Add(propriedadeUsuario);
        // The link is also added to the in-memory Usuarios collection of the property that is
        // mapped for the return.
        propriedade.Usuarios!.Add(propriedadeUsuario);

        // cria a propriedade área e histórico área
        var propriedadeArea = new PropriedadeArea
        {
            CodPropriedade = propriedade.RowId,
            AreaProdutiva = propriedade.AreaProdutiva,
            CodAreaMedida = propriedade.CodAreaMedida,
            DatGravacao = BrasiliaTime.Now
        };
        // The area row copies the property's productive area and unit; the history row below
        // points at propriedadeArea.RowId, so the area has to be stored first.
        await _propriedadeAreaRepository.Add(propriedadeArea);

        var hisPropriedadeArea = new HisPropriedadeArea
        {
            CodPropriedadeArea = propriedadeArea.RowId,
            AreaProdutiva = propriedadeArea.AreaProdutiva,
            CodAreaMedida = propriedadeArea.CodAreaMedida,
            DatGravacao = propriedade.CreatedAt!.Value, // necessário usar o valor gravado na propriedade
        };
        await _hisPropriedadeAreaRepository.Add(hisPropriedadeArea);

        // A null or empty plot list skips all plot work; the activity and secondary-crop lists
        // below are guarded the same way.
        if (request.Talhoes != null && request.Talhoes.Count != 0)
        {
            foreach (var tal in request.Talhoes)
            {
                var talhao = tal.Adapt<Talhao>();

                // The owning property is set before Add; the stored plot's RowId then links the
                // movement, crop and history rows.
                talhao.CodPropriedade = propriedade.RowId;
                await _talhaoRepository.Add(talhao);

                // The movement is written only when a technician is given, so CodUsuarioDestino
                // always receives CodTecnico here.
                if (request.CodTecnico is not null)
                {
                    var movTalhao = new MovimentacaoTalhao()
                    {
                        CodTalhao = talhao.RowId,
                        CodPropriedade = request.RowId,
                        CodUsuarioDestino = request.CodTecnico ?? Guid.Empty,
                        Responsavel = "ADMIN",
                        DatGravacao = DateTime.Now,
                        TipMovimentacao = "C"
                    };

                    await _movimentacaoTalhaoRepository.Add(movTalhao);
                }

                if (tal.Culturas != null && tal.Culturas.Count != 0)
                {
                    foreach (var cultura in tal.Culturas)
                    {
                        // The request crop is changed before Adapt so that the mapped
                        // TalhaoCultura carries the plot id and the EmCultivo situation.
                        cultura.CodTalhao = talhao.RowId;
                        cultura.SetSituacao(language: "PT", s => s.EmCultivo, Util.TipoSituacao.Cultura);
                        await _talhaoCulturaRepository.Add(cultura.Adapt<TalhaoCultura>());
                    }
                }

                // Each plot gets one history row, attributed to the session user even when a
                // technician was given.
                var historico = new HisTalhao
                {
                    NomTalhao = talhao.NomTalhao,
                    DscHistorico = $"Talhão {talhao.NomTalhao} cadastrado",
                    Responsavel = SessaoExtensions.CurrentUserName,
                    AreaUtil = talhao.AreaUtil,
                    AreaProdutiva = talhao.AreaProdutiva,
                    IndIrrigado = talhao.IndIrrigado,
                    CodTalhao = talhao.RowId,
                    CodPropriedade = propriedade.RowId,
                    CodUsuario = SessaoExtensions.CurrentUserId,
                    CodAreaMedida = talhao.CodAreaMedida
                };

                await _historicoTalhaoRepository.Add(historico);
            }
        }
        if (request.PropriedadeAtividades is not null && request.PropriedadeAtividades.Count > 0)
        {
            foreach (var ativ in request.PropriedadeAtividades)
            {
                // The property id is set on the request item before mapping, as with the crops
                // above.
                ativ.CodPropriedade = propriedade.RowId;
                await _propriedadeAtividadeRepository.Add(ativ.Adapt<PropriedadeAtividade>());
            }
        }

        if (request.PropriedadeCulturaSecundarias != null && request.PropriedadeCulturaSecundarias.Count != 0)
        {
            foreach (var cult in request.PropriedadeCulturaSecundarias)
            {
                cult.CodPropriedade = propriedade.RowId;
                // Secondary crops are stored in the EmCultivo situation, like the plot crops.
                cult.SetSituacao(language: "PT", s => s.EmCultivo, Util.TipoSituacao.Cultura);
                await _propriedadeCulturaSecundariaRepository.Add(cult.Adapt<PropriedadeCulturaSecundaria>());
            }
        }

        // The active property is returned as mapped after all its children are added.
        return propriedade.Adapt<PropriedadeReturnDto>();
    }
}
