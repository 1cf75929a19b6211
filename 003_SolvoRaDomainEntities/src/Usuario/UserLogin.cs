/*
 * Links a login provider name and provider key to a Usuario via UserId.
 */
using System;

namespace SolvoRa.Domain.Entities.Usuario;

public class UserLogin
{
    public string LoginProvider { get; set; } = null!;

    public string ProviderKey { get; set; } = null!;

    public Guid UserId { get; set; }

    public virtual Usuario User { get; set; } = null!;
}
