/*
 * Builds an agenda PDF with QuestPDF from a request body that carries its own plain records. The
 * controller maps those records into AgendaReportData and returns the generated bytes as a file
 * download. The request types are declared alongside, so the endpoint needs no application
 * entities.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolvoRa.WebAPI.Models;
using SolvoRa.WebAPI.Reports;
using Microsoft.AspNetCore.Mvc;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [Route("api/relatorio/questpdf")]
    [SwaggerTag("Relatórios QuestPDF")]
    public class RelatorioQuestPdfController : ApiBaseController
    {
        /// <summary>
        /// Gera o PDF da Agenda
        /// </summary>
        [HttpPost("agenda")]
        public IActionResult AgendaPdf([FromBody] AgendaReportRequest request)
        {
            try
            {
                // Each item is copied field by field into an AgendaItem, and the generation time
                // is taken from the server's local clock; a null Itens list makes Select throw,
                // which the catch turns into a 400.
                var data = new AgendaReportData(
                    request.MesReferencia,
                    request.Itens.Select(i => new AgendaItem(
                        i.Propriedade,
                        i.Produtor,
                        i.DataVisita,
                        i.Telefone,
                        i.Celular
                    )).ToList(),
                    DateTime.Now
                );

                // The logo path is resolved under the application's base directory, so
                // Resources/logo-oficial.png must be deployed with the build output.
                var logo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "logo-oficial.png");
                var pdf = new AgendaReport(data, logo).GeneratePdf();

                // MesReferencia goes straight into the download name, so "2025-08" gives
                // agenda-2025-08.pdf.
                return File(pdf, "application/pdf", $"agenda-{request.MesReferencia}.pdf");
            }
            catch (Exception ex)
            {
                // Errors here use an anonymous object with a message property instead of
                // DefaultResponse.
                return BadRequest(new { message = ex.Message });
            }
        }
    }

    // ---- Endpoint leve e independente das entidades da aplicação ----
    public record AgendaReportRequest(
        string MesReferencia,              // ex.: "2025-08"
        List<AgendaItemRequest> Itens
    );

    public record AgendaItemRequest(
        string Propriedade,
        string Produtor,
        DateTime DataVisita,
        string Telefone,
        string Celular
    );
}
