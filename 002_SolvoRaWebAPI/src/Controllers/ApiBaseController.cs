/*
 * Base for the API controllers, requiring authorization and reading the property id and the
 * caller's id from the request.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace SolvoRa.WebAPI.Controllers;

[Authorize]
public abstract class ApiBaseController : ControllerBase
{
    protected Guid GetIdPropriedade()
    {
        // A non-empty "dp" header, matched by exact key, causes Guid.Empty to be returned.
        if (!string.IsNullOrEmpty(Request.Headers.FirstOrDefault(w => w.Key == "dp").Value))
            return Guid.Empty;

        if (Guid.TryParse(Request.Headers.FirstOrDefault(w => w.Key.Equals("propriedade", StringComparison.CurrentCultureIgnoreCase)).Value.FirstOrDefault(), out Guid idPropriedade))
            return idPropriedade;

        return Guid.Empty;
    }

    protected Guid LoggedInUserId()
    {
        // Uses the first claim's value whatever its type; a non-GUID value makes new Guid throw
        // FormatException.
        var userObjectId = User.Claims.FirstOrDefault()?.Value;

        if (string.IsNullOrEmpty(userObjectId))
            throw new Exception(Domain.Resources.MessagesInfo.MSG_0005);

        return new Guid(userObjectId);
    }
}
