// STAND-IN: the central SolvoRa server, reduced to what this program calls on it.
// It listens on the address the WebAPI's appsettings.json gives as BaseAddresSolvora
// (Urls in this folder's appsettings.json). Each group of routes lives in its own file:
// Login.cs (GET /solvora/sincronia/login); the sync routes go beside it (Sync.cs, app.MapSync()).

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
var app = builder.Build();

app.MapGet("/", () => "SolvoRa central server stand-in");
app.MapLogin();
app.MapSync();

app.Run();
