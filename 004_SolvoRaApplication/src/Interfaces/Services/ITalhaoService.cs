/*
 * Declares the async contract for Talhao and its companion tables (EstagioTalhao, HisTalhao,
 * TipoMovimentacaoTalhao, MovimentacaoTalhao with its status and items, MotivoDesativacao and
 * MotivoDesativacaoTalhao), each with a GetById and a GetAll. Every GetAll method takes no
 * argument, while the other queries are scoped by property, activity, area or talhao. Writes cover
 * create, update, delete, splitting or merging, and movement updates.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Requests.Talhao;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ITalhaoService
    {
        Task<TalhaoReturnDto> GetByIdTalhao(Guid id);

        /// <summary>
        /// Takes idPropriedade separately from the DTO and returns the DTO type it received.
        /// </summary>
        Task<CreateTalhaoDto> CreateTalhao(Guid idPropriedade, CreateTalhaoDto dto);

        Task<List<TalhaoReturnDto>> GetAllTalhao();
        Task<List<TalhaoReturnDto>> GetTalhaoVolumoso(Guid codPropriedade, Guid codAtividade);

        Task<EstagioTalhaoReturnDto> GetByIdEstagioTalhao(Guid id);

        Task<List<EstagioTalhaoReturnDto>> GetAllEstagioTalhao();

        Task<HisTalhaoReturnDto> GetByIdHisTalhao(Guid id);

        Task<List<HisTalhaoReturnDto>> GetAllHisTalhao();

        Task<TipoMovimentacaoTalhaoReturnDto> GetByIdTipoMovimentacaoTalhao(Guid id);

        Task<List<TipoMovimentacaoTalhaoReturnDto>> GetAllTipoMovimentacaoTalhao();

        Task<MovimentacaoTalhaoReturnDto> GetByIdMovimentacaoTalhao(Guid id);

        Task<List<MovimentacaoTalhaoReturnDto>> GetAllMovimentacaoTalhao();

        Task<MovimentacaoTalhaoStatusReturnDto> GetByIdMovimentacaoTalhaoStatus(Guid id);

        Task<List<MovimentacaoTalhaoStatusReturnDto>> GetAllMovimentacaoTalhaoStatus();

        Task<MovimentacaoTalhaoItemReturnDto> GetByIdMovimentacaoTalhaoItem(Guid id);

        Task<List<MovimentacaoTalhaoItemReturnDto>> GetAllMovimentacaoTalhaoItem();

        Task<MotivoDesativacaoReturnDto> GetByIdMotivoDesativacao(Guid id);

        Task<List<MotivoDesativacaoReturnDto>> GetAllMotivoDesativacao();
        Task<MotivoDesativacaoTalhaoReturnDto> GetByIdMotivoDesativacaoTalhao(Guid id);

        Task<List<MotivoDesativacaoTalhaoReturnDto>> GetAllMotivoDesativacaoTalhao();

        /// <summary>
        /// Keyed by an area id (codArea) rather than a property.
        /// </summary>
        Task<List<TalhaoReturnDto>> GetDesativados(Guid codArea);

        Task<List<MovimentacaoTalhaoStatusReturnDto>> GetStatusMovimentacaoTalhao(Guid idPropriedade);

        Task<List<TalhaoGardatixDto>> TalhaoGardatixByPropriedade(Guid idPropriedade);

        /// <summary>
        /// codArea is nullable, so the area can be left out; incluirInativos is a required flag
        /// with no default.
        /// </summary>
        Task<List<TalhaoFilterReturnDto>> GetTalhoesPorFiltro(Guid codPropriedade, Guid codAtividade, Guid? codArea, bool incluirInativos);

        Task<List<TalhaoCulturaDto>> GetSafraCulturaGardatixPlanejamento(Guid idPropriedade);
        Task<UpdateTalhaoDto> UpdateTalhao(Guid id, UpdateTalhaoDto dto);

        /// <summary>
        /// Unlike the delete methods of the other services here, returns a bool; takes a userId
        /// beside the record id.
        /// </summary>
        Task<bool> DeleteTalhao(Guid id, Guid userId);
        /// <summary>
        /// Takes an array of TalhaoDivisaoDto and a userId, yet returns a single TalhaoDivisaoDto.
        /// </summary>
        Task<TalhaoDivisaoDto> DividirUnirTalhao(TalhaoDivisaoDto[] dto, Guid userId);
        /// <summary>
        /// This update form takes the existing movement id plus the request; the create form below
        /// takes only the request.
        /// </summary>
        Task<MovimentacaoTalhaoReturnDto> UpdateMovimentarByTipo(Guid id, MovimentacaoTalhaoRequest request);
        Task<MovimentacaoTalhaoReturnDto> CreateMovimentarByTipo(MovimentacaoTalhaoRequest request);

        /// <summary>
        /// codTalhao and codVisita are nullable; only idPropriedade is required.
        /// </summary>
        Task<List<TalhaoCulturaDto>> GetSafrasVolumoso(Guid? codTalhao, Guid? codVisita, Guid idPropriedade);
        Task<List<TalhaoCulturaDto>> GetProducaoVolumosoSafra(Guid idPropriedade);

        Task<UpdateMovimentarDto> UpdateMovimentar(UpdateMovimentarDto dto);
        Task<List<TalhaoCulturaReturnDto>> GetTalhaoCulturaByTalhao(Guid id);
        Task<MotivoDesativacaoReturnDto> CreateMotivoDesativacao(Dtos.MotivoDesativacaoDto dto, Guid userId);
        Task<GardatixMovimentacaoTalhaoDto> UpdateMovimentacaoTalhaoAgriculturaAnual(GardatixMovimentacaoTalhaoDto dto, Guid userId);
    }
}
