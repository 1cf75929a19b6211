/*
 * Builds the per-property indicator report. GetRelatorioIndicadores resolves the property from the
 * record for id and builds a filter, CalcIndicadores runs the indicator stored procedure once per
 * harvest, and ProcessaTalhoes merges each pass's rows into one shared list of report lines keyed
 * by indicator name. Each line's VALORES dictionary gets one column per harvest ("SAFRA" + n) and,
 * for each selected plot, one per harvest and plot ("SAFRA" + n + "TALHAO" + plot id), while
 * TALHOES_LEGENDA collects the plot names for those columns. The list is passed back and
 * reassigned on each pass, so later harvests add columns to lines created by earlier ones. The
 * area indicators then get a VALOR entry taken from the property's stored productive area.
 */
using SolvoRa.Application.Dtos.Indicador;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Dtos.RelatorioIR;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {
        /// <summary>
        /// Merges one harvest's procedure rows into list and returns it sorted by NUMERO; with no
        /// rows the list is only re-sorted. Lines are matched by INDICADOR text, so rows with the
        /// same name share one line. Dictionary.Add throws ArgumentException on a key already
        /// present, so a second row with the same indicator and harvest key throws here.
        /// </summary>
        private List<RelIndicadoresDto> ProcessaTalhoes(ICollection<REL_INDICADORES_VALORES_DTO> data, List<RelIndicadoresDto> list, ICollection<Guid> talhoes, int contadorSafra, bool? flgVariavel)
        {
            if (data.Count > 0)
            {
                // A null flag counts as false, and the harvest column is then filled from the
                // property-wide rows (no COD_TALHAO).
                if (!flgVariavel.GetValueOrDefault())
                {
                    foreach (var item in data.Where(x=> x.COD_TALHAO == null))
                    {
                        var dto = list.FirstOrDefault(x => x.INDICADOR == item.INDICADOR);
                        if (dto == null)
                        {
                            dto = new RelIndicadoresDto()
                            {
                                INDICADOR = item.INDICADOR,
                                NUMERO = item.NUMERO,
                                ID = item.ID,
                                UNIDADE = item.UNIDADE,
                                VALORES = new Dictionary<string, decimal?>(),
                                TALHOES_LEGENDA = new List<TALHAO_LABEL>() { }
                            };

                            dto.VALORES.Add("SAFRA" + contadorSafra, item.VALOR);
                            list.Add(dto);
                        }
                        else
                        {
                            // A line created by an earlier harvest gets this harvest's column
                            // added.
                            dto.VALORES?.Add("SAFRA" + contadorSafra, item.VALOR);
                        }
                    }
                }
                else
                {
                    // With the flag set, plot rows only create missing lines and write the SAFRA
                    // column at creation; a line that already exists gets no SAFRA value for this
                    // harvest.
                    foreach (var item in data.Where(x => x.COD_TALHAO != null))
                    {
                        var dto = list.FirstOrDefault(x => x.INDICADOR == item.INDICADOR);
                        if (dto == null)
                        {
                            dto = new RelIndicadoresDto()
                            {
                                INDICADOR = item.INDICADOR,
                                NUMERO = item.NUMERO,
                                ID = item.ID,
                                UNIDADE = item.UNIDADE,
                                VALORES = new Dictionary<string, decimal?>(),
                                TALHOES_LEGENDA = new List<TALHAO_LABEL>() { }
                            };
                            dto.VALORES.Add("SAFRA" + contadorSafra, item.VALOR);
                            list.Add(dto);
                        }
                    }
                }

                // Runs once per selected plot; the Talhao entity is read only for its name, which
                // labels the columns filled from property-wide rows.
                foreach (var talhao in talhoes)
                {
                    var nomeTalhao = _repository.Context.Set<Domain.Entities.Talhao.Talhao>().FirstOrDefault(f => f.RowId == talhao);

                    foreach (var item in data.Where(x => x.COD_TALHAO != null))
                    {
                        var dto = list.FirstOrDefault(x => x.INDICADOR == item.INDICADOR);
                        if (dto == null)
                        {
                            dto = new RelIndicadoresDto()
                            {
                                INDICADOR = item.INDICADOR,
                                NUMERO = item.NUMERO,
                                ID = item.ID,
                                UNIDADE = item.UNIDADE,
                                VALORES = new Dictionary<string, decimal?>(),
                                TALHOES_LEGENDA = new List<TALHAO_LABEL>() { }
                            };
                            list.Add(dto);
                        }

                        // Rows with an empty plot id get neither a column nor a legend entry; each
                        // line lists a plot in its legend once, named from the row's NM_TALHAO.
                        if (item.COD_TALHAO != null && item.COD_TALHAO != Guid.Empty)
                        {
                            // The key does not depend on the selected plot being processed, so the
                            // value written on the first pass is kept on later passes.
                            dto.VALORES?.TryAdd("SAFRA" + contadorSafra + "TALHAO" + item.COD_TALHAO, item.VALOR);
                            var labels = dto.TALHOES_LEGENDA?.FirstOrDefault(x => x.Id == item.COD_TALHAO.Value);

                            if (labels == null)
                                dto.TALHOES_LEGENDA?.Add(new TALHAO_LABEL() { Id = item.COD_TALHAO.Value, Label = item.NM_TALHAO });
                        }
                    }

                    // Property-wide rows are copied into a column for the selected plot, e.g.
                    // harvest 2 and plot g give key "SAFRA2TALHAO" + g, so each selected plot
                    // shows the property value. If the same id appears twice in talhoes, the key
                    // repeats and Add throws.
                    foreach (var item in data.Where(x => x.COD_TALHAO == null))
                    {
                        var dto = list.FirstOrDefault(x => x.INDICADOR == item.INDICADOR);
                        if (dto == null)
                        {
                            dto = new RelIndicadoresDto()
                            {
                                INDICADOR = item.INDICADOR,
                                NUMERO = item.NUMERO,
                                ID = item.ID,
                                UNIDADE = item.UNIDADE,
                                VALORES = new Dictionary<string, decimal?>(),
                                TALHOES_LEGENDA = new List<TALHAO_LABEL>() { }
                            };
                            list.Add(dto);
                        }

                        dto.VALORES?.Add("SAFRA" + contadorSafra + "TALHAO" + talhao, item.VALOR);

                        var labels = dto.TALHOES_LEGENDA?.FirstOrDefault(x => x.Id == talhao && x.Id != Guid.Empty);
                        if (labels == null || item.COD_TALHAO == Guid.Empty)
                        {
                            // If no Talhao with this RowId exists, the column is still written but
                            // gets no legend entry.
                            if (nomeTalhao != null)
                                dto.TALHOES_LEGENDA?.Add(new TALHAO_LABEL() { Id = talhao, Label = nomeTalhao.NmTalhao });
                        }
                    }
                }
            }
            // Returns a new sorted list; CalcIndicadores keeps this one, not the list passed in.
            return list.OrderBy(x => x.NUMERO).ToList();
        }

        // One pass of the indicator procedure per harvest in COD_SAFRAS (or one pass for the
        // period when none is given); each pass fills the "SAFRA" + n columns of the same lines.
        private async Task<List<RelIndicadoresDto>> CalcIndicadores(ComposicaoCustosFiltroDto param)
        {
            var list = new List<RelIndicadoresDto>();
            // A null or empty COD_SAFRAS falls back to one pass with COD_SAFRA, which is sent as
            // DBNull when null; e.g. three harvest ids give three passes and columns SAFRA1 to
            // SAFRA3.
            var safras = param.COD_SAFRAS?.Length > 0 ? param.COD_SAFRAS.Select(s => (Guid?)s).ToList() : new List<Guid?> { param.COD_SAFRA };
            int contadorSafra = 0;
            foreach (var codSafra in safras)
            {
                // Incremented before use, so numbering starts at 1 and follows the order of
                // COD_SAFRAS.
                contadorSafra++;
                var parametros = new SqlParameter[]
                {
                    new SqlParameter("@COD_PROPRIEDADE", param.COD_PROPRIEDADE),
                    new SqlParameter("@COD_ATIVIDADE", (object?)param.COD_ATIVIDADE ?? DBNull.Value),
                    new SqlParameter("@COD_SAFRA", (object?)codSafra ?? DBNull.Value),
                    new SqlParameter("@DAT_INICIAL", (object?)param.DAT_INICIAL ?? DBNull.Value),
                    new SqlParameter("@DAT_FINAL", (object?)param.DAT_FINAL ?? DBNull.Value),
                    new SqlParameter("@NU_INDICADOR", param.NU_INDICADOR),
                    new SqlParameter("@FLG_MODELO_ANTIGO", param.FLG_MODELO_ANTIGO ?? 0)
                };
                var data = await _repository.RawSqlQueryAsync<REL_INDICADORES_VALORES_DTO>(
                    "EXEC SP_GERA_INDICADORES_NOVO @COD_PROPRIEDADE, @COD_ATIVIDADE, @COD_SAFRA, @DAT_INICIAL, @DAT_FINAL, @NU_INDICADOR, @FLG_MODELO_ANTIGO", parametros);
                // Plot ids and the FLG_VARIAVEL mode are the same for every pass; only the harvest
                // number changes.
                list = ProcessaTalhoes(data, list, param.COD_TALHOES, contadorSafra, param.FLG_VARIAVEL);
            }
            return list;
        }

        public async Task<DxDataGridDto<RelIndicadoresDto>> GetRelatorioIndicadores(Guid id, RelIndicadoresParam filtro)
        {
            // The record found for id supplies the property, activity, project and technician
            // codes; a missing record ends the request with KeyNotFoundException, and a null
            // CodPropriedade becomes Guid.Empty.
            var propriedadeTecnico = await _propriedadeTecnicoRepository.GetPropriedadeTecnico(id) ?? throw new KeyNotFoundException("Propriedade não encontrada");

            var param = new ComposicaoCustosFiltroDto
            {
                COD_PROPRIEDADE = propriedadeTecnico.CodPropriedade ?? Guid.Empty,
                COD_ATIVIDADE = propriedadeTecnico.CodAtividade,
                COD_PROJETO = propriedadeTecnico.CodProjeto,
                COD_USUARIO_TECNICO = propriedadeTecnico.CodUsuarioTecnico,
                DAT_INICIAL = filtro.DAT_INICIAL ?? default(DateTime),
                DAT_FINAL = filtro.DAT_FINAL ?? default(DateTime),
                NU_PERIODOS = filtro.NU_PERIODOS ?? 0,
                COD_SAFRAS = filtro.COD_SAFRAS
            };
            if (filtro.COD_TALHOES != null)
            {
                param.COD_TALHOES = filtro.COD_TALHOES;
            }

            // The flag is read through its text: a boolean true gives "True" and maps to 1, a
            // numeric value such as 2 is kept, and false, null or other text give 0.
            if (filtro.FLG_MODELO_ANTIGO?.ToString() == "True")
                param.FLG_MODELO_ANTIGO = 1;
            else if (int.TryParse(filtro.FLG_MODELO_ANTIGO?.ToString(), out int val))
                param.FLG_MODELO_ANTIGO = val;
            else
                param.FLG_MODELO_ANTIGO = 0;

            var itens = await CalcIndicadores(param);

            // Ajuste do indicador "Área Produtiva"
            PropriedadeArea area = await _propriedadeAreaRepository.Entity.FirstOrDefaultAsync(x => x.CodPropriedade == param.COD_PROPRIEDADE);
            // The indexer adds or replaces the VALOR key, which sits beside the SAFRA columns;
            // without an area record or a value, the lines keep only the procedure's values.
            if (area != null && area.NuAreaAtividadesProdutivas.HasValue)
            {
                foreach (var item in itens)
                {
                    if (item.INDICADOR == "Área Produtiva" && item.VALORES != null)
                    {
                        item.VALORES["VALOR"] = area.NuAreaAtividadesProdutivas;
                    }
                }
            }

            // Ajuste do indicador "Área da atividade"
            if (area != null && area.NuAreaAtividadesProdutivas.HasValue)
            {
                // Writes the same productive-area value to the activity-area line.
                foreach (var item in itens)
                {
                    if (item.INDICADOR == "Área da atividade" && item.VALORES != null)
                    {
                        item.VALORES["VALOR"] = area.NuAreaAtividadesProdutivas;
                    }
                }
            }

            // Only data is set on the grid wrapper.
            return new DxDataGridDto<RelIndicadoresDto>() { data = itens };
        }
    }
}
