/*
 * Creates a property from a request together with its linked records, all inside one database
 * transaction begun on the main repository's context. The first producer's CPF is stripped of
 * punctuation and used to reject a property this technician already has for that producer. The
 * property and producer phones are then validated. After that the property, its area row, one new
 * user per requested link (with optional schooling), an optional activity and any secondary crops
 * are inserted, with several intermediate saves. The transaction is then committed and the
 * property is mapped to a DTO; any failure rolls back and rethrows with a prefixed message.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using System.Linq.Expressions;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {
        public async Task<PropriedadeReturnDto> Create(PropriedadeRequest request)
        {
            // The method calls SaveChanges several times, and this transaction lets all of those
            // writes be committed together at the end or undone together in the catch block.
            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                // Removes dots and dashes from the first entry's CPF, so "123.456.789-01" becomes
                // "12345678901", which matches the stored form written later in this method. A
                // null list yields a null CPF, but an empty non-null list makes First throw, and
                // the catch block wraps that exception.
                var produtorCpf = request.PropriedadeUsuarios?.First().Usuario?.NumCpf?.Replace(".", "").Replace(".", "").Replace("-", "");
                // Collects every non-deleted user with that CPF, because the same person can exist
                // as several user rows.
                var usuarioProdutorIds = await _usuarioRepository.Entity.AsNoTracking().Where(u => u.NumCpf == produtorCpf && u.DatExclusao == null).Select(u => u.RowId).ToListAsync();

                // The duplicate check only runs when a CPF was given and at least one matching
                // user already exists.
                if (!string.IsNullOrEmpty(produtorCpf) && usuarioProdutorIds.Count > 0)
                {
                    // Counts as a duplicate any live link from one of those users to a non-deleted
                    // property on which the requesting user is an open technician (no end date)
                    // for one of the same users as producer.
                    var propriedadeRepetidoParaOProdutor = await _propriedadeUsuarioRepository.Entity.AsNoTracking().AnyAsync(pu =>
                   usuarioProdutorIds.Contains(pu.CodUsuario) &&
                   pu.DatExclusao == null &&
                   pu.CodPropriedadeNavigation.DatExclusao == null &&
                   pu.CodPropriedadeNavigation.PropriedadeTecnicos.Any(pt =>
                                pt.CodUsuarioTecnico == request.User &&
                                pt.CodProdutor.HasValue && usuarioProdutorIds.Contains(pt.CodProdutor.Value) &&
                                pt.DatTermino == null));

                    if (propriedadeRepetidoParaOProdutor)
                    {
                        throw new Exception("Propriedade já cadastrada para esse produtor");
                    }
                }

                // Only the formatted phone is validated. The entity below stores
                // request.NumTelefone exactly as it was received.
                string telefoneFormatado = FormatarTelefone(request.NumTelefone);
                if (!ValidarTelefone(telefoneFormatado))
                {
                    throw new Exception("Telefone Propriedade Inválido. DDD inválido ou com sequências de 9 dígitos consecutivos repetidos.");
                }

                // The producer phone is validated only when a first producer with user data is
                // present.
                if (request.PropriedadeUsuarios?.FirstOrDefault()?.Usuario is { } usuarioProdutor)
                {
                    // The producer's phone is formatted and checked with the same rules as the
                    // property phone, but it is stored unformatted on the new user.
                    string telefoneFormatadoProdutor = FormatarTelefone(usuarioProdutor.NumTelefone);
                    if (!ValidarTelefone(telefoneFormatadoProdutor))
                    {
                        throw new Exception("Telefone Produtor Inválido. DDD inválido ou com sequências de 9 dígitos consecutivos repetidos.");
                    }
                }

                var novaPropriedade = new SolvoRa.Domain.Entities.Propriedade.Propriedade
                {
                    RowId = Guid.NewGuid(),
                    CodUsuarioInclusao = request.User,
                    Ativo = true,
                    NmImovel = request.NmImovel,
                    NumTelefone = request.NumTelefone,
                    CodCulturaPrincipal = request.CodCulturaPrincipal,
                    CodUF = request.CodUF,
                    DsLogradouro = request.DsLogradouro,
                    CodSistemaProd = request.CodSistemaProd,
                    CodMunicipio = request.CodMunicipio,
                    CodProdComercializacao = request.CodProdComercializacao,
                    FlgTemCnpj = request.FlgTemCnpj,
                    NuCnpj = request.NuCnpj,
                    FlgTemCcir = request.FlgTemCcir,
                    NuIdReceita = request.NuIdReceita,
                    FlgTemIncra = request.FlgTemIncra,
                    NuIdIncra = request.NuIdIncra,
                    FlgTemInscricaoRural = request.FlgTemInscricaoRural,
                    CoInscricaoRural = request.CoInscricaoRural,
                    FlgTemDap = request.FlgTemDap,
                    NumDap = request.NumDap,
                    FlgTemCar = request.FlgTemCar,
                    DscCar = request.DscCar,
                    DscEmail = request.DscEmail,
                    DscLatitude = request.DscLatitude,
                    DscLongitude = request.DscLongitude,
                    DscNumero = request.DscNumero,
                    DscReferencia = request.DscReferencia,
                    DscResponsavel = request.DscResponsavel,
                    DsBairro = request.DsBairro,
                    DsCidade = request.DsCidade,
                    DsComplemento = request.DsComplemento,
                    CodTipoEndereco = request.CodTipoEndereco,
                    DscComoChegar = request.DscComoChegar,
                    NuCep = request.NuCep,
                    NuAreaArrendada = request.NuAreaArrendada,
                    NuAreaPropriedade = request.NuAreaPropriedade
                };

                // Each new property gets one area row that holds only its key, the creator and the
                // active flag.
                var areaPropriedade = new PropriedadeArea
                {
                    RowId = Guid.NewGuid(),
                    CodPropriedade = novaPropriedade.RowId,
                    CodUsuarioInclusao = request.User,
                    Ativo = true
                };

                await _repository.Context.AddAsync(novaPropriedade);

                await _repository.Context.Set<PropriedadeArea>().AddAsync(areaPropriedade);

                // Saves the property and its area before any linked users are created, still
                // inside the open transaction.
                await _repository.Context.SaveChangesAsync();

                // Users are created only when the first entry carries user data. From then on
                // every entry is processed, and an entry without user data still produces a user
                // whose fields are all null.
                var primeiroUsuario = request.PropriedadeUsuarios?.FirstOrDefault()?.Usuario;
                if (primeiroUsuario is not null)
                {
                    // Each entry always creates a new user, even when a user with the same CPF
                    // already exists.
                    foreach (var propriedadeUsuario in request.PropriedadeUsuarios)
                    {
                        var rowIdUsuario = Guid.NewGuid();

                        // Username is set to the new RowId text, and the Usuario1 detail row
                        // shares the same RowId as the user.
                        var novoUsuario = new Domain.Entities.Usuario.Usuario
                        {
                            RowId = rowIdUsuario,
                            DscNome = propriedadeUsuario.Usuario?.DscNome,
                            NumCpf = propriedadeUsuario.Usuario?.NumCpf?.Replace(".", "").Replace(".", "").Replace("-", ""),
                            Email = propriedadeUsuario.Usuario?.Email,
                            Discriminator = "USUARIO",
                            Username = rowIdUsuario.ToString(),
                            Ativo = true,
                            CodUsuarioInclusao = request.User,
                            DatInclusao = BrasiliaTime.Now,
                            Usuario1Navigation = new Usuario1
                            {
                                RowId = rowIdUsuario,
                                FlgSexo = propriedadeUsuario.Usuario?.FlgSexo,
                                NumTelefone = propriedadeUsuario.Usuario?.NumTelefone,
                                CodEstadoCivil = propriedadeUsuario.Usuario?.CodEstadoCivil,
                                DatNascimento = propriedadeUsuario.Usuario?.DatNascimento ?? default(DateTime),
                                NumRg = propriedadeUsuario.Usuario?.NumRg,
                                DscOrgaoEmissor = propriedadeUsuario.Usuario?.DscOrgaoEmissor,
                            }
                        };

                        await _usuarioRepository.Context.AddAsync(novoUsuario); 
                        // The user is saved before the optional schooling row that references it
                        // is added.
                        await _usuarioRepository.Context.SaveChangesAsync();

                        if (propriedadeUsuario.Usuario?.CodEscolaridade != null)
                        {
                            var escolaridade = new SolvoRa.Domain.Entities.Common.Escolaridade
                            {
                                RowId = Guid.NewGuid(),
                                CodUsuario = novoUsuario.RowId,
                                CodFormacaoAcademica = (Guid)propriedadeUsuario.Usuario.CodEscolaridade,
                                Ativo = true
                            };
                            await _escolaridadeRepository.Context.AddAsync(escolaridade);
                            await _escolaridadeRepository.Context.SaveChangesAsync();
                        }

                        var novaPropriedadeUsuario = new PropriedadeUsuario
                        {
                            RowId = Guid.NewGuid(),
                            CodPropriedade = novaPropriedade.RowId,
                            CodUsuario = novoUsuario.RowId,
                            CodCategoria = propriedadeUsuario.CodCategoria,
                            Ativo = true
                        };

                        // These links stay pending until the save that follows the loop.
                        await _propriedadeUsuarioRepository.Context.AddAsync(novaPropriedadeUsuario);
                    };

                    await _repository.Context.SaveChangesAsync();
                }

                // Guid.Empty means no activity was chosen, so no activity row is added.
                if (request.Atividade != Guid.Empty)
                {
                    var novaAtividade = new PropriedadeAtividade
                    {
                        RowId = Guid.NewGuid(),
                        CodPropriedade = novaPropriedade.RowId,
                        CodAtividade = request.Atividade,
                        CodUsuarioInclusao = request.User,
                        DatInclusao = BrasiliaTime.Now,
                        Ativo = true
                    };
                    await _propriedadeAtividadeRepository.Context.AddAsync(novaAtividade);
                }

                if (request.CodCulturaSecundaria != null && request.CodCulturaSecundaria.Count > 0)
                {
                    // One row is added per listed crop id. Duplicate ids in the list produce
                    // duplicate rows.
                    foreach (var culturaId in request.CodCulturaSecundaria)
                    {
                        var culturaSecundaria = new PropriedadeCulturaSecundaria
                        {
                            RowId = Guid.NewGuid(),
                            CodPropriedade = novaPropriedade.RowId,
                            CodCultura = culturaId,
                            CodUsuarioInclusao = request.User,
                            DatInclusao = BrasiliaTime.Now,
                            Ativo = true
                        };

                        await _propriedadeCulturaSecundariaRepository.Context.AddAsync(culturaSecundaria);
                    }
                }

                // Persists the pending activity and secondary crop rows before the commit.
                await _repository.Context.SaveChangesAsync();

                await transaction.CommitAsync();

                // Mapster builds the returned DTO from the in-memory property entity.
                return novaPropriedade.Adapt<PropriedadeReturnDto>();
            }
            catch (Exception ex)
            {
                // Validation errors thrown above also land here, so their text reaches the caller
                // prefixed with "Erro ao criar propriedade: ", with the original exception kept as
                // the inner exception.
                await transaction.RollbackAsync();
                throw new Exception($"Erro ao criar propriedade: {ex.Message}", ex);
            }
        }
    }
}
