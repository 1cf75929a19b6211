/*
 * Declares read-only lookups for Escolaridade and FormacaoAcademica, each by id or as a full list;
 * the FormacaoAcademica list uses a separate grid DTO.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Fruticultura;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IFormacaoAcademicaService
    {
        Task<EscolaridadeReturnDto> GetByIdEscolaridade(Guid id);
        Task<FormacaoAcademicaReturnDto> GetByIdFormacaoAcademica(Guid id);
        Task<List<EscolaridadeReturnDto>> GetAllEscolaridade();
        Task<List<FormacaoAcademicaReturnGridDto>> GetAllFormacaoAcademica();
    }
}
