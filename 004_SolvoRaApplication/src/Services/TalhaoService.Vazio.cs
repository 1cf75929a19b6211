using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.EntityFrameworkCore.Storage;

namespace SolvoRa.Application.Services
{
    public partial class TalhaoService : ITalhaoService
    {
    }
}
