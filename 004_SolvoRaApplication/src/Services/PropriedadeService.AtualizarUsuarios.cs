/*
 * Syncs a property's user links with the incoming list, inside one transaction. It loads the
 * property's live links, soft-deletes those whose user is missing from the list, and updates the
 * rest. Users without a link get a new one. When an entry carries user data, the linked user's
 * personal fields are overwritten as well. Any failure rolls everything back and is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Application.Dtos.Projeto;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Application.Dtos.Propriedade;
namespace SolvoRa.Application.Services;

public partial class PropriedadeService : IPropriedadeService
{
    public async Task AtualizarPropriedadeAsync(Propriedade propriedade, Guid userId, List<PropriedadeUsuarioReturnDto> usuariosDto)
    {
        // A null property or null list returns before a transaction is opened. An empty list is
        // not skipped: it goes on and soft-deletes every live link.
        if (propriedade == null || usuariosDto == null)
            return;

        // A single save runs at the end, and this transaction wraps it so that removals, updates
        // and inserts land together.
        await using var transaction = await _propriedadeUsuarioRepository.Context.Database.BeginTransactionAsync();

        try
        {
            //Buscando usuarios
            var propriedadesUsuario = await _propriedadeUsuarioRepository.Context.Set<PropriedadeUsuario>()
            .Include(pu => pu.CodUsuarioNavigation)
            .ThenInclude(x => x.Usuario1Navigation)
            .ThenInclude(x => x.CodEstadoCivilNavigation)
            .Where(pu => pu.CodPropriedade == propriedade.RowId && pu.DatExclusao == null).ToListAsync();

            var usuariosDtoMap = usuariosDto
            .Where(u => u != null)
            .GroupBy(u => u.RowId)
            .ToDictionary(g => g.Key, g => g.First());

            // Links are matched to entries by CodUsuario, not by RowId. Example: live links for
            // users A and B with entries for A and C; B is removed, A is updated and C gets a new
            // link.
            var usuariosToRemove = propriedadesUsuario.Where(x => !usuariosDto.Any(y => y.CodUsuario == x.CodUsuario)).ToList();

            foreach (var item in usuariosToRemove)
            {
                // The link is not physically deleted. The exclusion and change dates get the same
                // timestamp, and the link is deactivated.
                item.DatExclusao = item.DatAlteracao = BrasiliaTime.Now;
                item.CodUsuarioExclusao = userId;
                item.Ativo = false;

                _propriedadeUsuarioRepository.Context.Update(item);
            }

            foreach (var dto in usuariosDto)
            {
                // If two entries share a CodUsuario, both match the same loaded link, and the
                // later entry's values win.
                var propriedadeUsuario = propriedadesUsuario
                    .FirstOrDefault(x => x.CodUsuario == dto.CodUsuario);

                if (propriedadeUsuario != null)
                {
                    propriedadeUsuario.CodCategoria = dto.CodCategoria;
                    propriedadeUsuario.CodProjeto = dto.CodProjeto;
                    propriedadeUsuario.CodTipoFuncao = dto.CodTipoFuncao;
                    propriedadeUsuario.CodUsuarioAlteracao = userId;
                    propriedadeUsuario.DatAlteracao = BrasiliaTime.Now;

                    // User fields are only touched when the entry brings user data and the link's
                    // user navigation was loaded. Otherwise only the link fields change.
                    if (dto.Usuario != null && propriedadeUsuario.CodUsuarioNavigation != null)
                    {
                        // The phone is normalized only for validation; the raw value is what gets
                        // stored below. A failed check throws, and the catch rolls back the whole
                        // sync.
                        var telefoneProdutor = FormatarTelefone(dto.Usuario.NumTelefone);
                        if (!ValidarTelefone(telefoneProdutor))
                        {
                            throw new Exception("Telefone Produtor Inválido. DDD inválido ou com sequências de 9 dígitos consecutivos repetidos.");
                        }

                        // This reaches the user entity through the loaded profile navigation, so
                        // the edits below change tracked entities and need no separate update
                        // call.
                        var usuarioTemp = propriedadeUsuario.CodUsuarioNavigation.Usuario1Navigation.UsuarioNavigation;

                        var escolaridade = await _escolaridadeRepository.Context.Set<Escolaridade>()
                        .Where(w => w.CodUsuario == dto.CodUsuario && w.DatExclusao == null).FirstOrDefaultAsync();

                        if (escolaridade != null)
                        {
                            usuarioTemp.PropriedadeUsuarios.FirstOrDefault()!.CodUsuarioNavigation.CodEscolaridade = escolaridade.CodFormacaoAcademica;
                        }

                        usuarioTemp.DscNome = dto.Usuario.DscNome;
                        usuarioTemp.Email = dto.Usuario.Email;
                        // Dots and dash are stripped so the CPF is stored as digits only. The
                        // entry's CPF must not be null here.
                        usuarioTemp.NumCpf = dto.Usuario.NumCpf.Replace(".", "").Replace(".", "").Replace("-", "");
                        usuarioTemp.Usuario1Navigation.FlgSexo = dto.Usuario.FlgSexo;
                        usuarioTemp.Usuario1Navigation.NumTelefone = dto.Usuario.NumTelefone;
                        usuarioTemp.Usuario1Navigation.CodEstadoCivil = dto.Usuario.CodEstadoCivil;
                        // Only the first schooling row is changed, and only when the entry sends a
                        // schooling value.
                        var escolaridadeAtual = usuarioTemp.Escolaridades?.FirstOrDefault();
                        if (escolaridadeAtual != null && dto.Usuario.CodEscolaridade.HasValue)
                            escolaridadeAtual.CodFormacaoAcademica = dto.Usuario.CodEscolaridade.Value;
                        usuarioTemp.Usuario1Navigation.DatNascimento = dto.Usuario.DatNascimento;
                        usuarioTemp.Usuario1Navigation.NumRg = dto.Usuario.NumRg;
                        usuarioTemp.Usuario1Navigation.DscOrgaoEmissor = dto.Usuario.DscOrgaoEmissor;
                        usuarioTemp.CodUsuarioAlteracao = userId;
                        usuarioTemp.DatAlteracao = BrasiliaTime.Now;
                    }

                    _propriedadeUsuarioRepository
                    .Context.Update(propriedadeUsuario);
                }
                else
                {
                    // The new link only references the existing user by CodUsuario; no user row is
                    // created here.
                    var novo = new PropriedadeUsuario
                    {
                        RowId = Guid.NewGuid(),
                        CodPropriedade = propriedade.RowId,
                        CodUsuario = dto.CodUsuario,
                        CodCategoria = dto.CodCategoria,
                        CodProjeto = dto.CodProjeto,
                        CodTipoFuncao = dto.CodTipoFuncao,
                        CodUsuarioInclusao = userId,
                        DatInclusao = BrasiliaTime.Now,
                        Ativo = true
                    };

                    await _propriedadeUsuarioRepository
                        .Context.AddAsync(novo);

                    if (dto.Usuario != null)
                    {
                        // The user is loaded by id to copy the entry's personal data onto them, as
                        // in the update branch.
                        var usuario = await _usuarioRepository
                            .GetById(dto.CodUsuario);

                        var escolaridade = await _escolaridadeRepository.Context.Set<Escolaridade>()
                        .Where(w => w.CodUsuario == dto.CodUsuario && w.DatExclusao == null).FirstOrDefaultAsync();

                        if (escolaridade != null)
                        {
                            usuario.PropriedadeUsuarios.FirstOrDefault()!.CodUsuarioNavigation.CodEscolaridade = escolaridade.CodFormacaoAcademica;
                        }

                        // When no user matches the id, the link is still inserted, but no personal
                        // data is copied.
                        if (usuario != null)
                        {
                            usuario.DscNome = dto.Usuario.DscNome;
                            usuario.Email = dto.Usuario.Email;
                            usuario.NumCpf = dto.Usuario.NumCpf.Replace(".", "").Replace(".", "").Replace("-", "");
                            usuario.Usuario1Navigation.FlgSexo = dto.Usuario.FlgSexo;
                            usuario.Usuario1Navigation.NumTelefone = dto.Usuario.NumTelefone;
                            usuario.Usuario1Navigation.CodEstadoCivil = dto.Usuario.CodEstadoCivil;
                            var escolaridadeUsuario = usuario.Escolaridades?.FirstOrDefault();
                            if (escolaridadeUsuario != null && dto.Usuario.CodEscolaridade.HasValue)
                                escolaridadeUsuario.CodFormacaoAcademica = dto.Usuario.CodEscolaridade.Value;
                            usuario.Usuario1Navigation.DatNascimento = dto.Usuario.DatNascimento;
                            usuario.Usuario1Navigation.NumRg = dto.Usuario.NumRg;
                            usuario.Usuario1Navigation.DscOrgaoEmissor = dto.Usuario.DscOrgaoEmissor;
                            usuario.CodUsuarioAlteracao = userId;
                            usuario.DatAlteracao = BrasiliaTime.Now;

                            _usuarioRepository.Context.Update(usuario);
                        }
                    }
                }
            }

            // Removals, link updates and new links are all written by this one save on the link
            // context, then committed.
            await _propriedadeUsuarioRepository.Context.SaveChangesAsync();

            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            // Undoes anything the save already sent. Only the message is carried into the new
            // exception; the original is not attached as the inner exception.
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
    }
}
