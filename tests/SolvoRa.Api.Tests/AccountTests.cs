/*
 * Drives the account endpoints over HTTP against the shared ApiFactory. A first login with Test
 * set makes the user exist; a later login without that flag is checked against the stored
 * password, and the bearer token it returns opens account/me. Json parses the whole answer body
 * and returns its root element, which each test reads members from.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace SolvoRa.Api.Tests;

/// <summary>Login (test and offline branches), refusal of a wrong password, and account/me.</summary>
public class AccountTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    private static async Task<JsonElement> Json(HttpResponseMessage answer) =>
        JsonDocument.Parse(await answer.Content.ReadAsStringAsync()).RootElement;

    [Fact]
    public async Task Login_registers_the_user_then_the_offline_login_checks_the_password()
    {
        // The login with Test set registers "conta" with the default password Senha@123, so the
        // plain login below has a stored user to check against.
        await factory.LoginAsync("conta");
        var client = factory.CreateClient();

        // The body has no Test member, so this is the other login branch, the one that compares
        // the password.
        var right = await client.PostAsJsonAsync("/account/authentication", new { Username = "conta", Password = "Senha@123" });
        var data = (await Json(right)).GetProperty("data");
        Assert.Equal(HttpStatusCode.OK, right.StatusCode);
        Assert.True(data.GetProperty("is_authentication_successful").GetBoolean());
        Assert.False(string.IsNullOrEmpty(data.GetProperty("access_token").GetString()));
        Assert.Equal("bearer", data.GetProperty("token_type").GetString());

        // The same user with another password must give 400 with the OAuth-style "invalid_grant"
        // error.
        var wrong = await client.PostAsJsonAsync("/account/authentication", new { Username = "conta", Password = "errada" });
        Assert.Equal(HttpStatusCode.BadRequest, wrong.StatusCode);
        Assert.Equal("invalid_grant", (await Json(wrong)).GetProperty("error").GetString());
    }

    [Fact]
    public async Task Login_gives_a_token_that_expires_within_a_day()
    {
        await factory.LoginAsync("conta");
        var answer = await factory.CreateClient().PostAsJsonAsync("/account/authentication", new { Username = "conta", Password = "Senha@123" });
        // expires_in is parsed as a date and time, not as a number of seconds, so it is compared
        // with the clock.
        var expires = (await Json(answer)).GetProperty("data").GetProperty("expires_in").GetDateTime();
        // The check passes only for an expiry in the future and no more than 24 hours ahead, both
        // sides taken in UTC.
        Assert.InRange(expires.ToUniversalTime(), DateTime.UtcNow, DateTime.UtcNow.AddDays(1));
    }

    [Fact]
    public async Task Me_answers_the_logged_user_from_its_database_and_401_without_token()
    {
        // The login and me run in different requests: me finds the user only when the tenant
        // middleware has pointed the request at the user's database.
        var client = await factory.LoginAsync("conta");

        var me = await client.GetAsync("/account/me");
        Assert.Equal(HttpStatusCode.OK, me.StatusCode);
        Assert.NotEqual(Guid.Empty, (await Json(me)).GetProperty("data").GetProperty("RowId").GetGuid());

        // A fresh client from the factory carries no Authorization header, so the same route must
        // answer 401.
        var anonymous = await factory.CreateClient().GetAsync("/account/me");
        Assert.Equal(HttpStatusCode.Unauthorized, anonymous.StatusCode);
    }
}
