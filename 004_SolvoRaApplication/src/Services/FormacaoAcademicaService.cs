/*
 * Read-only lookups for academic-background data over two repositories, one for FormacaoAcademica
 * records and one for Escolaridade records. Each method fetches entities through its repository
 * and maps them with Mapster's Adapt into return DTOs. The GetAll methods return lists, and the
 * by-id methods return a single nullable DTO.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

public class FormacaoAcademicaService : IFormacaoAcademicaService
{
    private readonly IRepository<FormacaoAcademica> _repository;
    private readonly IRepository<Escolaridade> _escolaridadeRepository;

    public FormacaoAcademicaService(IRepository<FormacaoAcademica> repository, IRepository<Escolaridade> escolaridadeRepository)
    {
        _repository = repository;
        _escolaridadeRepository = escolaridadeRepository;
    }

    public async Task<List<EscolaridadeReturnDto>> GetAllEscolaridade()
    {
        return (await _escolaridadeRepository.GetAll()).Adapt<List<EscolaridadeReturnDto>>();
    }

    public async Task<List<FormacaoAcademicaReturnGridDto>> GetAllFormacaoAcademica()
    {
        return (await _repository.GetAll()).Adapt<List<FormacaoAcademicaReturnGridDto>>();
    }

    public async Task<EscolaridadeReturnDto?> GetByIdEscolaridade(Guid id)
    {
        // Unlike the other lookups, this one queries the Escolaridade set directly. It skips rows
        // with a DatExclusao set, loads the user and academic-background navigations so the DTO
        // can carry them, and reads without change tracking.
        return (await _escolaridadeRepository.Entity.AsNoTracking().Where(x => x.DatExclusao == null)
                                                    .Include(x => x.CodUsuarioNavigation)
                                                    .Include(x => x.CodFormacaoAcademicaNavigation)
                                                    .FirstOrDefaultAsync(x => x.RowId == id))
                                                    .Adapt<EscolaridadeReturnDto>();
    }

    public async Task<FormacaoAcademicaReturnDto?> GetByIdFormacaoAcademica(Guid id)
    {
        return (await _repository.GetById(id)).Adapt<FormacaoAcademicaReturnDto>();
    }
}
