/*
 * Stores questionnaire definitions. PostQuestBuilder maps a FormularioDto onto a new Formulario
 * entity and saves it inside an explicit transaction on the repository's database context.
 * PostQuestBuilderFile reads an uploaded JSON file into the same DTO, passes it to
 * PostQuestBuilder, and then describes the upload as a FileDto.
 */
using SolvoRa.Application.Dtos.Files;
using SolvoRa.Application.Dtos.Formulario;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Formulario;
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Mapster;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Application.Services;

public class FormService : IFormService
{
    private readonly IRepository<Formulario> _repository;
    public FormService(IRepository<Formulario> repository)
    {
        _repository = repository;
    }

    public async Task<FormularioDto> PostQuestBuilder(FormularioDto dto)
    {
        var entity = dto.Adapt<Formulario>();     
        // The using declaration disposes the transaction when the method ends, so the insert
        // persists only if the commit is reached first.
        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            await _repository.Context.AddAsync(entity);
                                     
            await _repository.Context.SaveChangesAsync();

            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            // A failure while adding or saving is rolled back and rethrown as a plain Exception
            // that carries only the original message.
            throw new Exception(ex.Message);
        }
        // The caller gets back its own dto rather than the saved entity.
        return dto;
    }

    public async Task<FileDto> PostQuestBuilderFile(IFormFile file)
    {
        // The upload holds a questionnaire definition in JSON; it is stored as PostQuestBuilder stores one.
        using var reader = new StreamReader(file.OpenReadStream());
        var dto = JsonConvert.DeserializeObject<FormularioDto>(await reader.ReadToEndAsync());

        await PostQuestBuilder(dto);

        // The result describes the uploaded file and is always typed as a document.
        return new FileDto
        {
            FileName = file.FileName,
            ContentType = file.ContentType,
            Type = FileType.Document,
            Size = file.Length
        };
    }
}
