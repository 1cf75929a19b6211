/*
 * Exposes the current user's id as a read-only Guid property.
 */
namespace SolvoRa.Application.Interfaces.Services;

public interface ICurrentUserService
{
    Guid UserId { get; }
}
