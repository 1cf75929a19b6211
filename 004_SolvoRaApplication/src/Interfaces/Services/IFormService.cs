/*
 * Declares form operations: uploading an ASP.NET Core IFormFile to get a FileDto, and posting a
 * FormularioDto that returns one.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Files;
using SolvoRa.Application.Dtos.Formulario;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IFormService
    {
        Task<FileDto> PostQuestBuilderFile(IFormFile file);
        Task<FormularioDto> PostQuestBuilder(FormularioDto dto);
    }
}
