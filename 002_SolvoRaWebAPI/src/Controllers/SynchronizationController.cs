/*
 * Starts a synchronization run for the logged-in user and offers a test path that logs in a batch
 * of users and triggers that run for each of them over HTTP. The POST action reads a raw boolean
 * from the body and passes it to ISynchronizationService. SincroniaTestLote authenticates each
 * login through IAccountService and collects the tokens. It then has SendSynchronization post true
 * to this host's api/Sincroniza with each token, one after another, so each run executes as that
 * token's user.
 */
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Autenticacao;
using SolvoRa.Domain.Resources;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Headers;
using System.Text;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de sincronização")]
    public class SynchronizationController : ApiBaseController
    {
        private readonly ISynchronizationService _service;
        private readonly IAccountService _accountService;

        public SynchronizationController(ISynchronizationService service, IAccountService accountService)
        {
            _service = service;
            _accountService = accountService;
        }

        [HttpPost, Route("api/Sincroniza")]
        public async Task<IActionResult> Synchronization()
        {
            try
            {
                var UserId = LoggedInUserId();

                // The body is read as raw text rather than model-bound, so no JSON shape is
                // required.
                using (var reader = new StreamReader(Request.Body))
                {
                    var body = await reader.ReadToEndAsync();

                    // bool.TryParse accepts text such as true or False; an empty body or anything
                    // else, e.g. yes or a JSON object, runs with false.
                    if (!string.IsNullOrEmpty(body) && bool.TryParse(body, out bool isContinue))
                        await _service.Synchronization(UserId, isContinue);
                    else
                        await _service.Synchronization(UserId, false);

                    return Ok(new ResponseBase() { Code = 1, Message = MessagesInfo.MSG_0006 });
                }
            }
            catch (Exception ex)
            {
                // On failure the response has code 0 and carries both the top-level message and
                // the innermost exception's message.
                return BadRequest(new ResponseBase() { Code = 0, Message = ex.Message, Exception = ex.GetBaseException().Message });
            }
        }


        [HttpGet, Route("api/Sincroniza")]
        public IActionResult GetSynchronization()
        {
            // Returns a code-200 ResponseBase without calling any service.
            return Ok(new ResponseBase() { Code = 200, Message = string.Empty });
        }

        private async Task SendSynchronization(string token)
        {
            var error = string.Empty;
            var response = new HttpResponseMessage();

            try
            {
                using HttpClient _httpClient = new();
                // The 2400-second (40-minute) timeout is needed because the POST action responds
                // only after the whole synchronization run has finished.
                _httpClient.Timeout = TimeSpan.FromSeconds(2400);

                // This check runs inside the try, so an empty token is rethrown by the catch below
                // as an HttpRequestException.
                if (string.IsNullOrEmpty(token))
                    throw new Exception("Token inválido");

                _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                _httpClient.DefaultRequestHeaders.Add("Cache-Control", "no-cache, no-store, must-revalidate");
                _httpClient.DefaultRequestHeaders.Add("Pragma", "no-cache");

                // Serializes to the JSON literal true, which the POST action's bool.TryParse reads
                // as a continue flag of true.
                var body = new StringContent(JsonConvert.SerializeObject(true), Encoding.UTF8, "application/json");

                // Scheme and host come from the current request, so the call loops back into this
                // API's Synchronization action as the token's user.
                response = await _httpClient.PostAsync($"{Request.Scheme}://{Request.Host}/{"api/Sincroniza"}", body);

                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();

                    return;
                }

                // On a non-success status the response body is kept so it appears in the exception
                // text.
                error = await response.Content.ReadAsStringAsync();

                throw new Exception("Requisição mal sucedida");
            }
            catch (Exception ex)
            {
                // Every failure is rethrown with status, body, URL and message; when no request
                // was sent, StatusCode shows OK from the initial empty HttpResponseMessage.
                throw new HttpRequestException($"Erro Send Synchronization Status Code: {response.StatusCode} " +
                $"- Error: {error} " +
                $"- Url: {Request.Scheme}://{Request.Host}/{"api/Sincroniza"} " +
                $"- Message: {ex.Message}");
            }
        }

        /// <summary> Testa sincronização de envio em lote. </summary>
        [HttpPost, Route("api/sincronia/test-lote"), AllowAnonymous]
        public async Task<IActionResult> SincroniaTestLote([FromBody][Required] List<SynchronizationRequest> request)
        {
            try
            {
                var _req = new AutenticacaoRequest();

                List<string> tokenList = [];

                foreach (var req in request)
                {
                    // Entries with no login are skipped without any error.
                    if (string.IsNullOrWhiteSpace(req.USUA_LOGIN))
                        continue;

                    // USUA_TOKEN is sent as the password, and Test is set on the request.
                    _req = new AutenticacaoRequest()
                    {
                        Username = req.USUA_LOGIN ?? string.Empty,
                        Password = req.USUA_TOKEN ?? string.Empty,
                        Test = true
                    };

                    var result = await _accountService.Authentication(_req);

                    // A null result or a null token drops that user without any error.
                    if (result?.Token != null)
                        tokenList.Add(result.Token);
                }

                // Tokens are sent one at a time, so the first failed synchronization stops the
                // remaining ones and the action returns 400.
                foreach (var token in tokenList)
                    await SendSynchronization(token);

                // Echoes the request list back, not the tokens or any synchronization results.
                return Ok(new DefaultResponse(request, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
