using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Utils;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
}
