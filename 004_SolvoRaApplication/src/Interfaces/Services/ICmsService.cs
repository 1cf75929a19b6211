/*
 * Declares reads of message groups and types, plus writes that turn inconsistency data into
 * messages; every method except the GetById lookups and GetAllTipoMensagem takes the user's Guid.
 */
using SolvoRa.Application.Dtos.Cms;

namespace SolvoRa.Application.Interfaces.Services;

public interface ICmsService
{
    Task<List<CmsGrupoMensagemReturnDto>> GetAllGrupoMensagem(Guid idUser);
    Task<CmsGrupoMensagemReturnDto> GetByIdGrupoMensagem(Guid id);
    Task<List<CmsTipoMensagemReturnDto>> GetAllTipoMensagem();
    Task<CmsTipoMensagemReturnDto> GetByIdTipoMensagem(Guid id);
    
    Task VerificaInconsistencias (Guid idUser);
    /// <summary>
    /// isDelete defaults to false, so callers that omit it get the non-delete path.
    /// </summary>
    Task SaveMsgInconsistenciaRD(List<Domain.Entities.Common.VisitaColuna> colunas, Guid idUser, bool isDelete = false);
    /// <summary>
    /// errExecRgr is optional and defaults to null; when it is supplied, it maps a Guid to a list
    /// of strings.
    /// </summary>
    Task SaveInconsistenciasDataquality(List<Domain.Entities.DataQuality.ResultDataQuality> inconsistencias, Guid idUser, Dictionary<Guid, List<string>>? errExecRgr = null);
    Task SaveMsgVisitaObservacao(Guid idUser);
}
