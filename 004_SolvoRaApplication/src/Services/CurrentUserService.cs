/*
 * Resolves the current request's user id from the HTTP context's claims principal, giving
 * Guid.Empty whenever there is no authenticated user or the id cannot be read.
 */
using System.Security.Claims;
using SolvoRa.Application.Interfaces.Services;
using Microsoft.AspNetCore.Http;

namespace SolvoRa.Application.Services
{
    internal class CurrentUserService : ICurrentUserService
    {
        private readonly IHttpContextAccessor _httpContextAccessor;

        public CurrentUserService(IHttpContextAccessor httpContextAccessor)
        {
            _httpContextAccessor = httpContextAccessor;
        }

        public Guid UserId
        {
            get
            {
                // Only the first claim is read, whatever its type; the checks return Guid.Empty
                // for no context, no identity, an unauthenticated user, no claims, or a first
                // claim that is not a Guid.
                if (_httpContextAccessor.HttpContext == null ||
                    _httpContextAccessor.HttpContext.User == null ||
                    _httpContextAccessor.HttpContext.User.Identity == null ||
                    _httpContextAccessor.HttpContext.User.Identity.IsAuthenticated == false ||
                    !_httpContextAccessor.HttpContext.User.Claims.Any() ||
                    !Guid.TryParse(_httpContextAccessor.HttpContext.User.Claims.First().Value, out var userId))
                {
                    return Guid.Empty;
                }

                return userId;
            }
        }
    }
}
