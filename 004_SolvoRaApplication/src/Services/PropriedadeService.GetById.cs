/*
 * Loads property records by row id, without change tracking and skipping soft-deleted rows, and
 * maps them to return DTOs with Mapster. The main lookup pulls a property with its related
 * collections, trims soft-deleted children, keeps only plots whose activity is currently in force,
 * and sets document-presence flags. It also copies the producer's education from a separate query
 * and picks the current activity for the DTO. The two smaller lookups fetch an area history entry
 * or an area with its navigation and map it directly.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Resources;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services;

public partial class PropriedadeService : IPropriedadeService
{
    public async Task<PropriedadeReturnDto> GetById(Guid id)
    {
        // Throws KeyNotFoundException when no undeleted property has this row id.
        var entity = await _repository.Entity
            .AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.PropriedadeAtividades!)
            .Include(x => x.Talhaos).ThenInclude(a => a.CodAtividadeNavigation)
            .Include(x => x.CodMunicipioNavigation)
            .Include(x => x.NumUFNavigation)
            .Include(x => x.PropriedadeAreas)
            .Include(x => x.Visita)
            .Include(x => x.PropriedadeCulturaSecundaria)
            .Include(x => x.PropriedadeTecnicos)
            .Include(x => x.PropriedadeUsuarios).ThenInclude(y => y.CodUsuarioNavigation).ThenInclude(u => u.Usuario1Navigation)
            .Include(p => p.PropriedadeUsuarios).ThenInclude(c => c.CodCategoriaNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id)
            ?? throw new KeyNotFoundException(MessagesInfo.MSG_0016);

        // Include loads every child row, so soft-deleted secondary cultures are dropped here, in
        // memory.
        entity.PropriedadeCulturaSecundaria = [.. entity.PropriedadeCulturaSecundaria.Where(x => !x.DatExclusao.HasValue)];

        var dataAtual = BrasiliaTime.Now;
        var vinculosTecnicos = entity.PropriedadeTecnicos
            .Where(x => !x.DatExclusao.HasValue)
            .ToList();

        // An activity is in force if its technician link has no end date or ends after now, so a
        // link that ended yesterday is excluded. Null activity codes are dropped by OfType.
        var atividadesVigentes = vinculosTecnicos
            .Where(x => !x.DatTermino.HasValue || x.DatTermino > dataAtual)
            .Select(x => x.CodAtividade)
            .OfType<Guid>()
            .ToHashSet();

        // The property's own activities are used only when there are no undeleted technician links
        // at all. If links exist but have all expired, the set stays empty and every plot is
        // filtered out below.
        if (vinculosTecnicos.Count == 0)
        {
            atividadesVigentes = entity.PropriedadeAtividades
                .Where(x => !x.DatExclusao.HasValue)
                .Select(x => x.CodAtividade)
                .ToHashSet();
        }

        if (entity.Talhaos is not null)
        {
            // Keeps only top-level plots (no parent) that are active, not inactivated, not deleted
            // and tied to an activity in force.
            entity.Talhaos = [.. entity.Talhaos.Where(t =>
                !t.CodTalhaoPai.HasValue && t.FlgAtivo &&
                !t.DatInativacao.HasValue && !t.DatExclusao.HasValue &&
                t.CodAtividade.HasValue &&
                atividadesVigentes.Contains(t.CodAtividade.Value))];
        }

        // A flag is true only for non-blank text, so a whitespace-only value counts as absent.
        entity.FlgTemCar = !string.IsNullOrWhiteSpace(entity.DscCar);
        entity.FlgTemCnpj = !string.IsNullOrWhiteSpace(entity.NuCnpj);
        entity.FlgTemCcir = !string.IsNullOrWhiteSpace(entity.NuIdReceita);
        entity.FlgTemIncra = !string.IsNullOrWhiteSpace(entity.NuIdIncra);
        entity.FlgTemInscricaoRural = !string.IsNullOrWhiteSpace(entity.CoInscricaoRural);
        entity.FlgTemDap = !string.IsNullOrWhiteSpace(entity.NumDap);
        entity.PropriedadeAtividades = [.. entity.PropriedadeAtividades.Where(w => !w.DatExclusao.HasValue)];
        // The first linked user is treated as the producer. With no linked users this is the
        // default value.
        var codProdutor = entity.PropriedadeUsuarios.Select(s => s.CodUsuario).FirstOrDefault();

        var formacao = await _escolaridadeRepository.Context.Set<Escolaridade>().Where(w => w.CodUsuario == codProdutor && w.DatExclusao == null).FirstOrDefaultAsync();

        if (formacao != null)
        {
            entity.PropriedadeUsuarios.FirstOrDefault()!.CodUsuarioNavigation.CodEscolaridade = formacao.CodFormacaoAcademica;
        }

        // These are read before mapping so they can be put on the DTO only in the case checked
        // below.
        var sistemaProducao = entity.CodSistemaProd;
        var tipoComercializacao = entity.CodProdComercializacao;

        var dto = entity.Adapt<PropriedadeReturnDto>();

        if (dto.PROPRIEDADE_ATIVIDADE.Count > 0)
        {
            var tecnicoAtual = dto.PROPRIEDADE_TECNICO
                .Where(x => !x.DatExclusao.HasValue && (!x.DAT_TERMINO.HasValue || x.DAT_TERMINO > dataAtual))
                .OrderByDescending(x => x.DAT_INICIO)
                .FirstOrDefault();

            // With technician links, the current activity comes from the valid link with the
            // latest start date, or Guid.Empty if there is none. Without links, it is the most
            // recently altered undeleted property activity.
            dto.ATIVIDADE = vinculosTecnicos.Count > 0
                ? tecnicoAtual?.COD_ATIVIDADE_GUID ?? Guid.Empty
                : dto.PROPRIEDADE_ATIVIDADE.OrderByDescending(x => x.DatAlteracao).Where(x => !x.DatExclusao.HasValue).First().CD_ATIVIDADE_GUID;

            // The GUID is compared as text, case-insensitively, against this fixed value.
            if (dto.ATIVIDADE.ToString().Equals("0CCECC36-F8B5-40FB-81DF-008B401FA52A", StringComparison.CurrentCultureIgnoreCase))
            {
                dto.COD_SISTEMA_PROD = sistemaProducao;
                dto.COD_PROD_COMERCIALIZACAO = tipoComercializacao;
            }
        }

        return dto;
    }

    /// <summary>
    /// Returns a mapped area history entry, looked up by row id among undeleted rows.
    /// </summary>
    public async Task<HisPropriedadeAreaReturnDto> GetByIdHisPropriedadeArea(Guid id)
    {
        var entity = await _hisPropriedadeAreaRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodPropriedadeAreaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);

        return entity.Adapt<HisPropriedadeAreaReturnDto>();
    }

    /// <summary>
    /// Returns a mapped property area with its parent property, looked up by row id among undeleted
    /// rows.
    /// </summary>
    public async Task<PropriedadeAreaReturnDto> GetByIdPropriedadeArea(Guid id)
    {
        var entity = await _propriedadeAreaRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodPropriedadeNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);

        return entity.Adapt<PropriedadeAreaReturnDto>();
    }
}
