/*
 * Declares one async Synchronization run for a userId; test defaults to false.
 */
using System;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ISynchronizationService
    {
        Task Synchronization(Guid userId, bool test = false);
    }
}
