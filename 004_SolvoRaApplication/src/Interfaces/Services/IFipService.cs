/*
 * Declares the async operations over Fip entities. These are lookups by id and full listings for
 * areas, polygons, strategies, activities, recommendations and their groups and statuses, plus
 * create, update, delete and map-file upload. GetAllFipArea and GetAllFipPoligono are scoped by a
 * property id, while the other listings take no filter. Create and Update are overloaded by
 * request type, so the request class alone selects which entity is written.
 */
using SolvoRa.Application.Dtos.Fip;
using SolvoRa.Application.Requests.Fip;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services;

public interface IFipService
{
    Task<FipAreaEstrategiaReturnDto> GetByIdFipAreaEstrategia(Guid id);
    Task<FipAreaReturnDto> GetByIdFipArea(Guid id);
    /// <summary>
    /// Despite the GetById name, this and GetByIdFipEstrategia return a list rather than a single
    /// DTO.
    /// </summary>
    Task<List<FipAtividadeRealizadaReturnDto>> GetByIdFipAtividadeRealizada(Guid id);
    Task<FipClassificacaoReturnDto> GetByIdFipClassificacao(Guid id);
    Task<List<FipEstrategiaReturnDto>> GetByIdFipEstrategia(Guid id);
    Task<FipGrupoRecomendacaoReturnDto> GetByIdFipGrupoRecomendacao(Guid id);
    Task<FipHisPoligonoReturnDto> GetByIdFipHisPoligono(Guid id);
    Task<FipPoligonoReturnDto> GetByIdFipPoligono(Guid id);
    Task<FipRecomendacaoReturnDto> GetByIdFipRecomendacao(Guid id);
    /// <summary>
    /// Takes the record id, user and property ids along with the payload, and returns a Guid.
    /// </summary>
    Task<Guid> SaveFipRecomendacao(Guid id, Guid user, Guid propriedade, FipRecomendacaoDto request);
    Task<FipRecomendacaoReturnDto> GetByFipAreaRecomendacao(Guid id);
    Task<FipStatusRecomendacaoReturnDto> GetByIdFipStatusRecomendacao(Guid id);
    Task<FipSubGrupoRecomendacaoReturnDto> GetByIdFipSubGrupoRecomendacao(Guid id);
    Task<FipTipoAtividadeReturnDto> GetByIdFipTipoAtividade(Guid id);
    Task<List<FipAreaEstrategiaReturnDto>> GetAllFipAreaEstrategia();
    Task<List<FipAreaDropDownReturnDto>> GetAllFipArea(Guid idPropriedade);
    Task<List<FipAtividadeRealizadaReturnDto>> GetAllFipAtividadeRealizada();
    Task<List<FipClassificacaoReturnDto>> GetAllFipClassificacao();
    Task<List<FipEstrategiaReturnDto>> GetAllFipEstrategia();
    Task<List<FipGrupoRecomendacaoReturnDto>> GetAllFipGrupoRecomendacao();
    Task<List<FipHisPoligonoReturnDto>> GetAllFipHisPoligono();
    Task<List<FipPoligonoReturnDto>> GetAllFipPoligono(Guid idPropriedade);
    Task<List<FipRecomendacaoReturnDto>> GetAllFipRecomendacao();
    Task<List<FipStatusRecomendacaoReturnDto>> GetAllFipStatusRecomendacao();
    Task<List<FipSubGrupoRecomendacaoReturnDto>> GetAllFipSubGrupoRecomendacao();
    Task<List<FipTipoAtividadeReturnDto>> GetAllFipTipoAtividade();
    Task<FipPoligonoReturnDto> Create(FipPoligonoRequest request);
    Task<Guid> Create(FipAreaRequest request);
    Task<bool> Update(Guid id, FipAreaRequest request);
    /// <summary>
    /// codFipArea is nullable, so an upload can be made without an area id; the call returns a
    /// Guid.
    /// </summary>
    Task<Guid> UploadKml(Guid codPropriedade, Guid? codFipArea, FipArquivoMapaRequest request);
    Task<Guid> UploadWebAmbiente(FipArquivoMapaRequest request);
    Task<FipPoligonoReturnDto> Update(Guid id, FipPoligonoRequest request);
    /// <summary>
    /// Unlike the Create and Update overloads, these deletions report their outcome as a bool and
    /// take the acting user's id.
    /// </summary>
    Task<bool> DeletePoligono(Guid id, Guid userId);
    Task<Guid> Create(FipAtividadesRealizadasRequest request);
    Task<bool> DeleteAtividadesRealizadas(Guid id, Guid userId);
    Task<bool> Update(Guid id, FipAtividadesRealizadasRequest request);
}
