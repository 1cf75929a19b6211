/*
 * Builds an indicator report from two stored procedures, returns a property's total cost, creates
 * a property with its user links inside one database transaction, and loads a property by id.
 * GetRelIndicadoresAsync runs the main indicator procedure and the unit-indicator procedure on the
 * context's own connection. It turns each result table into a DTO list through a JSON round trip
 * and filters both lists by the selected plots. For a harvest with an activity, it then adds or
 * rewrites one row per activity plot before projecting the rows into report lines. CreateAsync
 * either links the new property to existing users found by the producer CPF or registers a new
 * producer user, then saves, adds a mapping row and commits before sending a notification e-mail.
 * Most validation failures come back as error messages in a ReturnDto rather than as exceptions.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.RelatorioIR;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Interfaces;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.UI.Services;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {
        public async Task<List<RelIndicadoresDto>> GetRelIndicadoresAsync(ComposicaoCustosFiltroDto param)
        {
            var propriedade = param.CodPropriedade;
            // A missing start or end date falls back to the same fixed date, so a call with no
            // dates asks the procedure for a single-day range.
            var datInicial = param.DataInicial ?? new DateTime(2025, 7, 1);
            var datFinal = param.DataFinal ?? new DateTime(2025, 7, 1);

            // An empty array means no plot filter is applied to either result set below.
            var talhoes = param.CodTalhoes ?? new Guid[] { };

            List<RelIndicadoresDto> data = new();

            // Only the property and the two dates come from the caller. Every other procedure
            // argument is a fixed number passed as it stands.
            var parameters = new[] {
                new SqlParameter("@COD_PROPRIEDADE", propriedade),
                new SqlParameter("@DAT_INICIAL", datInicial),
                new SqlParameter("@DAT_FINAL", datFinal),
                new SqlParameter("@TRATOR_COMBUSTIVEL_PERCENTUAL_AGRICOLA", 40),
                new SqlParameter("@TRATOR_MANUTENCAO_PERCENTUAL_AGRICOLA", 40),
                new SqlParameter("@TRATOR_PNEUS_PERCENTUAL_AGRICOLA", 40),
                new SqlParameter("@TRATOR_LUBRIFICANTE_PERCENTUAL_AGRICOLA", 40),
                new SqlParameter("@TRATOR_FILTROS_PERCENTUAL_AGRICOLA", 50),
                new SqlParameter("@TRATOR_DEPRECIACAO_PERCENTUAL_AGRICOLA", 40),
                new SqlParameter("@TRATOR_COMBUSTIVEL_PERCENTUAL_CITRF", 60),
                new SqlParameter("@TRATOR_MANUTENCAO_PERCENTUAL_CITRF", 60),
                new SqlParameter("@TRATOR_PNEUS_PERCENTUAL_CITRF", 60),
                new SqlParameter("@TRATOR_LUBRIFICANTE_PERCENTUAL_CITRF", 60),
                new SqlParameter("@TRATOR_FILTROS_PERCENTUAL_CITRF", 50),
                new SqlParameter("@TRATOR_DEPRECIACAO_PERCENTUAL_CITRF", 60),
                new SqlParameter("@CONSUMO_MINIMO_CALDA_PULVERIZACAO_HA", 0),
                new SqlParameter("@CONSUMO_MINIMO_CALDA_FERTIRRIGACAO_HA", 0),
                new SqlParameter("@CUSTO_MO_ADMINISTRATIVO_MES", 10),
                new SqlParameter("@PERDAS_COLHEITA", 0)
            };

            var dataTable = new DataTable();
            using var connection = _context.Database.GetDbConnection();
            await connection.OpenAsync();
            using var command = connection.CreateCommand();
            // With CommandType.StoredProcedure the parameters are bound by their names rather than
            // by their position in the array.
            command.CommandText = "SP_GERA_INDICADORES_NOVO";
            command.CommandType = CommandType.StoredProcedure;
            foreach (var p in parameters)
            {
                command.Parameters.Add(p);
            }

            using var reader = await command.ExecuteReaderAsync();
            dataTable.Load(reader);

            // The table is serialized to JSON and read back so that its columns are matched to DTO
            // properties by name. A column with no matching property is dropped, and a property
            // with no column keeps its default.
            var jsonText = Newtonsoft.Json.JsonConvert.SerializeObject(dataTable);

            var items = Newtonsoft.Json.JsonConvert.DeserializeObject<List<REL_INDICADORES_VALORES_DTO>>(jsonText).ToList();

            // Rows without a plot are always kept, and plot rows are kept only for selected plots.
            // For example, with {A} selected, rows for null and A stay and rows for B are dropped;
            // with nothing selected, every row stays.
            items = items.Where(e => talhoes.Count() == 0 || e.COD_TALHAO == null || talhoes.Contains(e.COD_TALHAO ?? Guid.Empty)).ToList();

            var parameters1 = new SqlParameter("@COD_PROPRIEDADE", propriedade);
            var dataTable1 = new DataTable();

            // GetDbConnection returns the context's own connection, so it is normally still open
            // from the first query; the state check avoids opening it a second time.
            using var connection1 = _context.Database.GetDbConnection();
            if (connection1.State != ConnectionState.Open)
            {
                await connection1.OpenAsync();
            }
            using var command1 = connection1.CreateCommand();
            command1.CommandText = "SP_GERA_INDICADORES_UNITARIOS_NOVO";
            command1.CommandType = CommandType.StoredProcedure;
            // The unit-indicator procedure receives only the property id, so its rows are not
            // limited by the dates. Both lists then go through the same plot filter.
            command1.Parameters.Add(parameters1);

            using var reader1 = await command1.ExecuteReaderAsync();
            dataTable1.Load(reader1);

            var jsonText1 = Newtonsoft.Json.JsonConvert.SerializeObject(dataTable1);
            var items1 = Newtonsoft.Json.JsonConvert.DeserializeObject<List<REL_INDICADORES_VALORES_1DTO>>(jsonText1).ToList();
            items1 = items1.Where(e => talhoes.Count() == 0 || e.COD_TALHAO == null || talhoes.Contains(e.COD_TALHAO ?? Guid.Empty)).ToList();
            var safra = param.CodSafra;

            bool isCafeicultura = false;

            // The per-plot adjustment and the isCafeicultura flag depend entirely on a harvest id
            // being given.
            if (safra != Guid.Empty)
            {
                var safraProp = (await _safraRepository.GetByIdAsync(safra))?.Propriedade;
                // The branch goes on only when the harvest's property has a non-null activity
                // collection.
                if (safraProp?.PropriedadeAtividades != null)
                {
                    var atividade = (await _safraRepository.GetByIdAsync(safra))?.CodAtividade;
                    // Only Guid.Empty stops the branch here. Once past this check, isCafeicultura
                    // becomes true even when no plot of the activity is found.
                    if (atividade != Guid.Empty)
                    {
                        var talhoesAtividade = await _talhaoRepository.GetAllAsync(
                            includeProperties: p => p.Safra.Propriedade.PropriedadeAtividades,
                            filter: t => t.CodAtividade == atividade
                        );
                        // With a selection, only selected plots of the activity are processed;
                        // with none, every plot of the activity is.
                        if (talhoes.Count() > 0)
                        {
                            talhoesAtividade = talhoesAtividade.Where(t => talhoes.Contains(t.RowId)).ToList();
                        }
                        if (talhoesAtividade != null && talhoesAtividade.Count() > 0)
                        {
                            foreach (var talhao in talhoesAtividade)
                            {
                                // Each plot is matched to the first main row that carries its id.
                                // Any other rows for the same plot are left as they came from the
                                // procedure.
                                var itemCafeicultura = items.FirstOrDefault(e => e.COD_TALHAO == talhao.RowId);
                                if (itemCafeicultura == null)
                                {
                                    // A plot with no row gets a new one with zero production and
                                    // zero new costs, the plot's area, and the sum of EVT over the
                                    // property's water-balance records. Its indicator fields keep
                                    // their defaults.
                                    itemCafeicultura = new REL_INDICADORES_VALORES_DTO
                                    {
                                        COD_TALHAO = talhao.RowId,
                                        TALHAO_NOME = talhao.Nome,
                                        Producao = 0,
                                        AREA_HA = talhao.AreaTalhao,
                                        EVAPOTRANSPIRACAO_HA_ANO = talhao.Propriedade?.BalancoHidricoClimaticos?.Sum(b => b.EVT),
                                        NOVO_CUSTO_PRODUCAO_HECTARE = 0,
                                        NOVO_CUSTO_PRODUCAO_UNIDADE = 0
                                    };
                                }
                                else
                                {
                                    // For an existing row, the area is always replaced.
                                    // Evapotranspiration is replaced unless the sum is null, which
                                    // happens only when the property or its collection is null,
                                    // since summing an empty collection gives 0. Both new cost
                                    // fields are zeroed.
                                    itemCafeicultura.AREA_HA = talhao.AreaTalhao;
                                    itemCafeicultura.EVAPOTRANSPIRACAO_HA_ANO = talhao.Propriedade?.BalancoHidricoClimaticos?.Sum(b => b.EVT) ?? itemCafeicultura.EVAPOTRANSPIRACAO_HA_ANO;
                                    itemCafeicultura.NOVO_CUSTO_PRODUCAO_HECTARE = 0;
                                    itemCafeicultura.NOVO_CUSTO_PRODUCAO_UNIDADE = 0;
                                }

                                // Remove followed by Add moves an existing row to the end of the
                                // list. For a new row, Remove finds nothing, so the row is simply
                                // appended.
                                items.Remove(itemCafeicultura);
                                items.Add(itemCafeicultura);

                                // Join items1 for getting REL_INDICADORES_VALORES_1DTO
                                var item1of1 = items1.FirstOrDefault(x => x.ID == itemCafeicultura.ID);
                                if(item1of1 == null)
                                {
                                    // A missing unit row is built from the main row's indicator
                                    // fields with value zero. An existing one is reassigned to
                                    // this plot and also has its value set to zero.
                                    item1of1 = new REL_INDICADORES_VALORES_1DTO
                                    {
                                        ID = itemCafeicultura.ID,
                                        INDICADOR = itemCafeicultura.INDICADOR,
                                        UNIDADE_MEDIDA = itemCafeicultura.UNIDADE_MEDIDA,
                                        ORDEM = itemCafeicultura.ORDEM,
                                        COD_TALHAO = talhao.RowId,
                                        TALHAO_NOME = talhao.Nome,
                                        VALOR = 0m,
                                        AREA_HA = talhao.AreaTalhao,
                                    };
                                }
                                else
                                {
                                    item1of1.AREA_HA = talhao.AreaTalhao;
                                    item1of1.VALOR = 0m;
                                    item1of1.COD_TALHAO = talhao.RowId;
                                    item1of1.TALHAO_NOME = talhao.Nome;
                                }
                                // The unit row is moved to the end, or appended, in the same way
                                // as the main row above.
                                items1.Remove(item1of1);
                                items1.Add(item1of1);


                            }
                        }
                        isCafeicultura = true;
                    }
                }
            }

            // Each remaining main row becomes one line. When isCafeicultura is set, costs of rows
            // whose unit is "sacas" are multiplied by 60; for example, 2.5 becomes 150. The unit
            // cost is null for NUMERO 10 and for names containing "Consumo de Água em".
            // DETALHAMENTO holds unit rows with the same ID and indicator, and only lines without
            // a plot (null or Guid.Empty) receive any. DETALHAMENTO_1 holds main rows with the
            // same ID, plot and plot name, including the row itself.
            data = items.Select(item => new RelIndicadoresDto
            {
                ID = item.ID,
                COD_TALHAO = item.COD_TALHAO,
                TALHAO_NOME = item.TALHAO_NOME,
                INDICADOR = item.INDICADOR,
                UNIDADE_MEDIDA = item.UNIDADE_MEDIDA,
                PRODUTIVIDADE = item.PRODUTIVIDADE,
                Producao = item.Producao,
                AREA_HA = item.AREA_HA,
                EVAPOTRANSPIRACAO_HA_ANO = item.EVAPOTRANSPIRACAO_HA_ANO,
                // REGRA: se sacasCafeConillon  e unidade de medida for sacas, converte as sacas para unidade
                NOVO_CUSTO_PRODUCAO_HECTARE = isCafeicultura && item.UNIDADE_MEDIDA == "sacas" ? item.NOVO_CUSTO_PRODUCAO_HECTARE * 60 : item.NOVO_CUSTO_PRODUCAO_HECTARE,
                NOVO_CUSTO_PRODUCAO_UNIDADE = item.NUMERO == 10 ? null : item.INDICADOR.IndexOf("Consumo de Água em") != -1 ? null : isCafeicultura && item.UNIDADE_MEDIDA == "sacas" ? item.NOVO_CUSTO_PRODUCAO_UNIDADE * 60 : item.NOVO_CUSTO_PRODUCAO_UNIDADE,
                TIPO = "REL_INDICADORES_VALORES",
                DETALHAMENTO = items1.Where(f => f.ID == item.ID && (item.COD_TALHAO == null || item.COD_TALHAO == Guid.Empty) && item.INDICADOR == f.INDICADOR).ToList(),
                DETALHAMENTO_1 = items.Where(f => f.ID == item.ID && f.COD_TALHAO == item.COD_TALHAO && item.TALHAO_NOME == f.TALHAO_NOME).ToList()
            }).ToList();

            return data.OrderBy(e => e.NUMERO).ToList();
        }
        public async Task<ReturnDto<CustoTotalPADto>> GetCustoTotalAsync(Guid propriedadeId)
        {
            (CustoTotalPADto custoTotalPADto, bool hasError) = await _propriedadeRepository.GetCustoTotalAsync(propriedadeId);
            // On error, the repository's result is still placed in the DTO next to the message, so
            // callers must check the errors before using the value.
            if (hasError)
            {
                return new ReturnDto<CustoTotalPADto>.Builder()
                    .WithResult(custoTotalPADto)
                    .AddErrorMessage("Ocorreu um erro ao buscar o custo total. A propriedade pode não possuir ativades ou calculos forem realizados.")
                    .Build();
            }

            return new ReturnDto<CustoTotalPADto>.Builder()
                .WithResult(custoTotalPADto)
                .Build();
        }

        public async Task<ReturnDto<PropriedadeReturnDto>> CreateAsync(PropriedadeRequest request)
        {
            // Writes made through _context below belong to this transaction. The catch rolls it
            // back only before commit. An early return leaves it uncommitted, and disposing an
            // uncommitted transaction discards it.
            using var transaction = await _context.Database.BeginTransactionAsync();
            var transacaoConcluida = false;
            try
            {
                var propriedade = request.Adapt<Propriedade>();
                // Every mapped area gets an empty soil list, so soil data sent in the request is
                // not saved with the areas. PropriedadeAreas must be non-null after mapping.
                foreach (var area in propriedade.PropriedadeAreas)
                {
                    area.SolosArea = new List<SoloArea>();
                }

                EntityEntry<Usuario>? usuarioCriado = null;

                // A non-blank producer CPF links the property to existing users, while a blank one
                // registers a new producer user.
                if (!string.IsNullOrWhiteSpace(request.ProdutorCpf))
                {
                    // This loads all user-property links whose user has the given CPF. The request
                    // is refused unless at least one of those users holds the Produtor profile on
                    // some property.
                    var produtorUsuarios = await _usuarioPropriedadeRepository.GetAllAsync(filter: up => up.Usuario.CPF == request.ProdutorCpf);

                    if (produtorUsuarios == null || produtorUsuarios.Count == 0)
                    {
                        return new ReturnDto<PropriedadeReturnDto>.Builder()
                            .AddErrorMessage("CPF do Produtor não encontrado.")
                            .Build();
                    }

                    var usuarioProdutorIds = produtorUsuarios.Select(pu => pu.UsuarioId).ToList();

                    var anyAdmin = await _usuarioPropriedadeRepository.AnyAsync(up => usuarioProdutorIds.Contains(up.UsuarioId) && up.Perfil == PropriedadePerfil.Produtor);
                    if (!anyAdmin)
                    {
                        return new ReturnDto<PropriedadeReturnDto>.Builder()
                            .AddErrorMessage("Usuario não autorizado. Entre em contato com o produtor responsável.")
                            .Build();
                    }

                    await _propriedadeRepository.CreateAsync(propriedade);

                    // One Administrador link is built per matching link row, not per distinct
                    // user. A user found in two rows therefore gets two links to the new property.
                    var propriedadeRelacao = usuarioProdutorIds.Select(usuarioId => new PropriedadeUsuario
                    {
                        CriadoPor = _customAuthenticationAppService.ObterUsuarioAsync() ?? null,
                        PropriedadeId = propriedade.RowId,
                        UsuarioId = usuarioId,
                        Perfil = PropriedadePerfil.Administrador
                    }).ToList();

                    await _usuarioPropriedadeRepository.AddRangeAsync(propriedadeRelacao);
                }
                else
                {
                    // Criar um produtor novo com os dados do cpf, e criar o relacionamento do produtor com o consultor autenticado
                    var celular = request.Celular.ExtractNumbersFromMaskedString();

                    // Here ProdutorCpf is null, empty or whitespace. Only null falls back to the
                    // name-based user name, so an empty string is stored as both the user name and
                    // the CPF. The e-mail is built from a new Guid so it is unique per user.
                    var usuario = new Usuario
                    {
                        UserName = request.ProdutorCpf ?? request.Nome.ToUserName(),
                        CPF = request.ProdutorCpf ?? null,
                        Name = request.Nome,
                        PhoneNumber = celular ?? null,
                        Email = $"{Guid.NewGuid()}@usuarios.example",
                        EmailConfirmed = true,
                        Perfil = UsuarioPerfil.Produtor,
                        IsActive = true,
                        AccessFailedCount = 0,
                        ContaDemonstracao = !_customAuthenticationAppService.ObterIsContaDemonstracaoPagoAsync()
                    };

                    // The registration call depends on the caller's user type. On failure, every
                    // error message from the result is copied into the returned ReturnDto.
                    if (_customAuthenticationAppService.GetUserTypeAsync() == RequestTypeEnum.Admin)
                    {
                        var salvarUsuariomResult = await _authenticationService.AdminRegisterFromAdmin(usuario, request.Nome);
                        if (!salvarUsuariomResult.IsSuccess)
                        {
                            var builder = new ReturnDto<PropriedadeReturnDto>.Builder();
                            return salvarUsuariomResult.Errors.Aggregate(builder, (builder, error) => builder.AddErrorMessage(error)).Build();
                        }
                        usuarioCriado = salvarUsuariomResult.Result;
                    }
                    else
                    {
                        var adminResult = await _authenticationService.AdminRegisterFromProdutor(usuario, request.Nome);
                        if (!adminResult.IsSuccess)
                        {
                            var builder = new ReturnDto<PropriedadeReturnDto>.Builder();
                            return adminResult.Errors.Aggregate(builder, (builder, error) => builder.AddErrorMessage(error)).Build();
                        }
                        usuarioCriado = adminResult.Result;
                    }
                    // Records are immutable here, so each area is replaced by a copy made with
                    // `with` that carries the request's registration number.
                    if (request.Cpf is not null)
                    {
                        propriedade.PropriedadeAreas = propriedade.PropriedadeAreas.Select(area => area with
                        {
                            CodigoMatricula = request.Matricula
                        }).ToList();

                    }

                    // Both registration branches set usuarioCriado on success, so this throws only
                    // if a successful result held no user.
                    ArgumentNullException.ThrowIfNull(usuarioCriado);

                    try
                    {
                        var crianca = false;
                        if (request.Cpf is not null)
                        {
                            // Age is taken from calendar years alone. A birth year Y against a
                            // current year Y+16 counts as 16, whatever the month. From 16 up, the
                            // CPF is validated; below 16, the child flag is set and the CPF is not
                            // checked.
                            if (DateTime.Now.Year - DateOnly.FromDateTime(request.DataNascimento).Year >= 16)
                            {
                                ValidationUtils.ValidarCpf(request.Cpf);
                            }
                            if (DateTime.Now.Year - DateOnly.FromDateTime(request.DataNascimento).Year < 16)
                            {
                                crianca = true;
                            }

                            var escolaridade = new Escolaridade
                            {
                                NivelEscolaridade = (NivelEscolaridade)request.Escolaridade,
                                RegimeEscolaridade = (RegimeEscolaridade)request.Regime,
                                isCrianca = crianca,
                                ObservacaoEscolaridade = request.EscolaridadeObservacao
                            };

                            // Person data is written only when the new user already has a Pessoa.
                            // Without one, the CPF, schooling, birth date and sex are dropped
                            // without error.
                            if (usuarioCriado.Entity.Pessoa != null)
                            {
                                usuarioCriado.Entity.Pessoa.Cpf = request.Cpf;
                                usuarioCriado.Entity.Pessoa.Escolaridade = escolaridade;
                                usuarioCriado.Entity.Pessoa.DataNascimento = request.DataNascimento;
                                usuarioCriado.Entity.Pessoa.Sexo = (Sexo)request.Sexo;
                            }
                        }
                    }
                    catch (ArgumentException ex)
                    {
                        // An invalid CPF makes ValidarCpf throw ArgumentException, which ends the
                        // request here before the property is created.
                        return new ReturnDto<PropriedadeReturnDto>.Builder()
                            .AddErrorMessage(ex.Message)
                            .Build();
                    }

                    // The link points at the user entity itself rather than an id. The property is
                    // created only after registration succeeds, so a failed registration leaves no
                    // property row.
                    var usuarioPropriedade = new PropriedadeUsuario
                    {
                        CriadoPor = _customAuthenticationAppService.ObterUsuarioAsync() ?? null,
                        PropriedadeId = propriedade.RowId,
                        Usuario = usuarioCriado.Entity,
                        Perfil = PropriedadePerfil.Administrador
                    };
                    var propriedadeRelacao = new List<PropriedadeUsuario> { usuarioPropriedade };
                    await _propriedadeRepository.CreateAsync(propriedade);
                    await _usuarioPropriedadeRepository.AddRangeAsync(propriedadeRelacao);
                }
                // Secondary crops are added straight to _context and get the new property's RowId.
                if (request.CulturasSecundarias is not null)//Adiciona culturas secundarias
                {
                    foreach (var cultura in request.CulturasSecundarias)
                    {
                        var culturaSecundaria = cultura.Adapt<PropriedadeCulturaSecundaria>();

                        culturaSecundaria.PropriedadeId = propriedade.RowId;
                        await _context.PropriedadeCulturasSecundarias.AddAsync(culturaSecundaria);
                    }
                }

                // This saves everything tracked on _context, including the secondary crops added
                // above.
                await _context.SaveChangesAsync();

                // A property that cannot be reloaded throws here, and the catch turns that into a
                // rollback and an error result. Both flags are set on the reloaded entity after
                // the save call.
                var propriedadeEntity = await _propriedadeRepository.GetByIdAsync(propriedade.RowId) ?? throw new Exception($"Falha ao salvar a propriedade: {propriedade.RowId}");
                propriedadeEntity.UMConsorcio = false;
                propriedadeEntity.UMSistemaIntegrado = false;

                // Each new property starts with a mapping row that marks it as not mapped.
                await _mapeamentoPropriedadeRepository.AddAsync(new MAPEAMENTO_PROPRIEDADE { PropriedadeId = propriedade.RowId, TemMapeamento = false });

                await transaction.CommitAsync();
                // The flag stops the catch from rolling back committed work. An exception in the
                // e-mail step still returns an error, even though the property has been saved.
                transacaoConcluida = true;

                // Only the new-producer path sets usuarioCriado, so the CPF path sends no e-mail.
                // The confirmation link is built from the App:BaseUrl setting and the new user's
                // Id.
                if (usuarioCriado is not null)
                {
                    var callbackUrl = $"{_configuration["App:BaseUrl"]}/ConfirmarEmail?access_token={usuarioCriado.Entity.Id}";
                    await _emailSender.SendEmailPropriedadeCriada(new SendEmailPropriedadeCriada
                    {
                        CpfProdutor = request.ProdutorCpf ?? "-",
                        Email = usuarioCriado.Entity.Email!,
                        Phone = usuarioCriado.Entity.PhoneNumber!,
                        NomeProdutor = request.Nome,
                        ProprietarioLogado = _customAuthenticationAppService.ObterNomeUsuario()!,
                        ProprietarioEmail = _customAuthenticationAppService.ObterEmailUsuario()!,
                        ProprietarioPhone = _customAuthenticationAppService.ObterCelularUsuario().OrEmpty(),
                        NomePropriedade = request.Nome,
                        urlAcesso = callbackUrl
                    });
                }

                return new ReturnDto<PropriedadeReturnDto>.Builder()
                    .WithResult(propriedadeEntity.Adapt<PropriedadeReturnDto>())
                    .Build();
            }
            catch (Exception ex)
            {
                if (!transacaoConcluida)
                {
                    await transaction.RollbackAsync();
                }
                _loggerService.LogException(ex);
                Console.WriteLine(ex);
                // The error text joins the inner exception and the message, and the result is
                // explicitly null.
                return new ReturnDto<PropriedadeReturnDto>.Builder()
                    .WithResult(null)
                    .AddErrorMessage($"Falha ao salvar a propriedade.{ex.InnerException} {ex.Message} ")
                    .Build();
            }
        }
        public async Task<PropriedadeReturnDto?> GetById(Guid id)
        {
            var propriedade = await _propriedadeRepository.GetByIdAsync(id);

            // An unknown id gives null instead of an exception, so callers must handle a missing
            // property.
            if (propriedade is null)
            {
                return null;
            }

            return propriedade.Adapt<PropriedadeReturnDto>();
        }
    }
}
