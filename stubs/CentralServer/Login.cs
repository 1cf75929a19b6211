// STAND-IN: the login route of the central SolvoRa server, as AccountService calls it.
// GET /solvora/sincronia/login with the headers user, password and Versao; the answer has the
// shape of AutenticacaoResult (success, messages.app[].text, data.*). The users it knows are in
// users.json beside the program. A wrong user or password is refused with 200 and success=false,
// the text in messages.app[0].text (AccountService reads the text only from a successful answer).
using System.Text.Json;
using System.Text.Json.Nodes;

static class Login
{
    public static void MapLogin(this WebApplication app)
    {
        var file = Path.Combine(AppContext.BaseDirectory, "users.json");

        app.MapGet("/solvora/sincronia/login", (HttpRequest request) =>
        {
            var login = request.Headers["user"].ToString();
            var password = request.Headers["password"].ToString();
            var users = JsonNode.Parse(File.ReadAllText(file))!.AsArray();

            var user = users.FirstOrDefault(u =>
                string.Equals((string?)u!["login"], login, StringComparison.OrdinalIgnoreCase)
                && (string?)u!["password"] == password);

            if (user is null)
            {
                return Results.Json(new
                {
                    success = false,
                    messages = new { app = new[] { new { type = "error", text = "Usuário ou senha inválidos" } } },
                    data = (object?)null
                });
            }

            var data = user.DeepClone().AsObject();
            data.Remove("password");
            data["token"] = Guid.NewGuid().ToString("N");

            return Results.Json(new
            {
                success = true,
                messages = new { app = Array.Empty<object>() },
                data
            });
        });
    }
}
