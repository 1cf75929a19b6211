/*
 * Request base: RowId binds to JSON; User, excluded from JSON, is set only through SetUser.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests;

public abstract class RequestBase
{
    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }

    [JsonIgnore]
    public Guid User { get; private set; }

    public void SetUser(Guid userId)
    {
        this.User = userId;
    }

}
