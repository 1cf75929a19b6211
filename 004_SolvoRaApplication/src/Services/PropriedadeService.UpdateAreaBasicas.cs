/*
 * Keeps a property's area breakdown, its basic registration data and the queries over plot
 * movements and area history. UpdatePropriedadeArea and UpdatePropriedadebasicas each open a
 * database transaction on their repository's context, apply the changes, save once and commit, or
 * roll back and rethrow. UpdatePropriedadebasicas first normalizes the phone number with
 * FormatarTelefone and checks it with ValidarTelefone, which uses PossuiSequenciaRepetida.
 * GetMovimentacoesByTipo loads movements into memory, filters and maps them to DTOs, and sets
 * ordering and deletion flags. GetByProArea returns the stored history rows for one area record.
 */
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using Mapster;
using SolvoRa.Domain.Entities.Pisicultura;

namespace SolvoRa.Application.Services;

public partial class PropriedadeService : IPropriedadeService
{

    /// <summary>
    /// Inserts a new area row when none matches areaDto.RowId; otherwise overwrites the existing
    /// row and adds a history row holding the same values. A null areaDto does nothing.
    /// </summary>
    private async Task UpdatePropriedadeArea(PropriedadeAreaReturnDto? areaDto, Guid userId)
    {
        if (areaDto == null)
        {
            return;
        }

        // The transaction wraps the single SaveChangesAsync below, so the updated area and its
        // history row are committed together or not at all.
        var transaction = await _propriedadeAreaRepository.Context.Database.BeginTransactionAsync();
        try
        {
            var area = await _propriedadeAreaRepository.Entity.FirstOrDefaultAsync(x => x.RowId == areaDto.RowId);

            if (area == null)
            {
                // The new row gets a fresh RowId rather than areaDto.RowId, and no history row is
                // written on this insert path.
                var newArea = new Domain.Entities.Propriedade.PropriedadeArea
                {
                    CodPropriedade = areaDto.CodPropriedade,
                    Ativo = true,
                    RowId = Guid.NewGuid(),
                    FlgArrendada = areaDto.FlgArrendada,
                    NuAreaAcudesRepresas = areaDto.NuAreaAcudesRepresas,
                    NuAreaAgricultura = areaDto.NuAreaAgricultura,
                    NuAreaApp = areaDto.NuAreaApp,
                    NuAreaAtividadesProdutivas = areaDto.NuAreaAtividadesProdutivas,
                    NuAreaBenfeitorias = areaDto.NuAreaBenfeitorias,
                    NuAreaEstradas = areaDto.NuAreaEstradas,
                    NuAreaNaoAgricola = areaDto.NuAreaNaoAgricola,
                    NuAreaOutrasAtividades = areaDto.NuAreaOutrasAtividades,
                    NuAreaPecuaria = areaDto.NuAreaPecuaria,
                    NuAreaReservaLegal = areaDto.NuAreaReservaLegal,
                    NuAreaTotal = areaDto.NuAreaTotal,
                    NuAreaVegetacaoNativa = areaDto.NuAreaVegetacaoNativa,
                    NuGraosCereais = areaDto.NuGraosCereais,
                    VlrTerraNua = areaDto.VlrTerraNua
                };
                
                await _propriedadeAreaRepository.Entity.AddAsync(newArea);
            }
            else
            {
                // The query above uses tracking, so these assignments change the loaded instance
                // that SaveChangesAsync will write.
                area.CodUsuarioAlteracao = userId;
                area.DatAlteracao = BrasiliaTime.Now;
                area.FlgArrendada = areaDto.FlgArrendada;
                area.NuAreaAcudesRepresas = areaDto.NuAreaAcudesRepresas;
                area.NuAreaAgricultura = areaDto.NuAreaAgricultura;
                area.NuAreaApp = areaDto.NuAreaApp;
                area.NuAreaAtividadesProdutivas = areaDto.NuAreaAtividadesProdutivas;
                area.NuAreaBenfeitorias = areaDto.NuAreaBenfeitorias;
                area.NuAreaEstradas = areaDto.NuAreaEstradas;
                area.NuAreaNaoAgricola = areaDto.NuAreaNaoAgricola;
                area.NuAreaOutrasAtividades = areaDto.NuAreaOutrasAtividades;
                area.NuAreaPecuaria = areaDto.NuAreaPecuaria;
                area.NuAreaReservaLegal = areaDto.NuAreaReservaLegal;
                area.NuAreaTotal = areaDto.NuAreaTotal;
                area.NuAreaVegetacaoNativa = areaDto.NuAreaVegetacaoNativa;
                area.NuGraosCereais = areaDto.NuGraosCereais;
                area.VlrTerraNua = areaDto.VlrTerraNua;
                
                _propriedadeAreaRepository.Update(area);

                // The history row points back to the area through areaDto.RowId, which equals
                // area.RowId because that is how the row was found.
                var hisPropriedadeArea = new HisPropriedadeArea
                {
                    CodPropriedadeArea = areaDto.RowId,
                    RowId = Guid.NewGuid(),
                    CodUsuarioAlteracao = userId,
                    DatAlteracao = BrasiliaTime.Now,
                    FlgArrendada = areaDto.FlgArrendada,
                    NuAreaAcudesRepresas = areaDto.NuAreaAcudesRepresas,
                    NuAreaAgricultura = areaDto.NuAreaAgricultura,
                    NuAreaApp = areaDto.NuAreaApp,
                    NuAreaAtividadesProdutivas = areaDto.NuAreaAtividadesProdutivas,
                    NuAreaBenfeitorias = areaDto.NuAreaBenfeitorias,
                    NuAreaEstradas = areaDto.NuAreaEstradas,
                    NuAreaNaoAgricola = areaDto.NuAreaNaoAgricola,
                    NuAreaOutrasAtividades = areaDto.NuAreaOutrasAtividades,
                    NuAreaPecuaria = areaDto.NuAreaPecuaria,
                    NuAreaReservaLegal = areaDto.NuAreaReservaLegal,
                    NuAreaTotal = areaDto.NuAreaTotal,
                    NuAreaVegetacaoNativa = areaDto.NuAreaVegetacaoNativa,
                    NuGraosCereais = areaDto.NuGraosCereais,
                    VlrTerraNua = areaDto.VlrTerraNua
                };

                await _propriedadeAreaRepository.Context.Set<HisPropriedadeArea>()
                    .AddAsync(hisPropriedadeArea);
            }

            // Nothing is written until this call: the insert, or the update plus the history row,
            // are queued on the context up to here.
            await _propriedadeAreaRepository.Context.SaveChangesAsync();

            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            // Any failure, including one from SaveChangesAsync, undoes the transaction and is
            // rethrown as a plain Exception carrying only the original message.
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        } finally {
            transaction?.Dispose();
        }
    }

    /// <summary>
    /// Copies every field of the request onto the tracked property and saves it inside a
    /// transaction, but only after the phone number passes validation. When the phone check fails,
    /// the exception is thrown before any field is touched.
    /// </summary>
    private async Task UpdatePropriedadebasicas(Domain.Entities.Propriedade.Propriedade propriedade, PropriedadeRequest request)
    {
        var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            // Propriedade com telefone inválido não está sendo salva, não deixar salvar caso telefone for inválido.
            var telefonesemmascara = FormatarTelefone(request.NumTelefone);
            // Example: "(11) 98765-4321" is stripped to "11987654321", whose first two digits 11
            // are in the allowed list, and "987654321" has no run of nine equal digits, so it
            // passes.
            if (!ValidarTelefone(telefonesemmascara))
            {
                throw new Exception("Telefone Propriedade Inválido. DDD inválido ou com sequências de 9 dígitos consecutivos repetidos.");
            }

            try
            {
                propriedade.CdOriMunicipio = request.CdOriMunicipio;
                propriedade.CodCulturaPrincipal = request.CodCulturaPrincipal;
                // The navigations are cleared so that the foreign key ids assigned below are what
                // define these relations when Context.Update marks the entity graph.
                propriedade.CodMunicipioNavigation = null;
                propriedade.CodCulturaPrincipalNavigation = null;
                propriedade.CodRegionalNavigation = null;
                propriedade.CodTipoEnderecoNavigation = null;
                propriedade.CodMunicipio = request.CodMunicipio;
                propriedade.CodProdComercializacao=request.CodProdComercializacao;
                propriedade.CodProdutorRezolve=request.CodProdutorRezolve;
                propriedade.CodPropriedade=request.CodPropriedade;
                propriedade.CodPropriedadeRezolve=request.CodPropriedadeRezolve;
                propriedade.CodRegional=request.CodRegional;
                propriedade.CodSindicatoRezolve=request.CodSindicatoRezolve;
                propriedade.CodSistemaProd=request.CodSistemaProd;
                propriedade.CodTecnicoRezolve=request.CodTecnicoRezolve;
                propriedade.CodTipoEndereco=request.CodTipoEndereco;
                propriedade.CodUF=request.CodUF;
                propriedade.CodUsuarioAlteracao=request.User;
                propriedade.CoInscricaoRural=request.CoInscricaoRural;
                propriedade.DatAlteracao=BrasiliaTime.Now;
                propriedade.DscCar=request.DscCar;
                propriedade.DscComoChegar=request.DscComoChegar;
                propriedade.DscEmail=request.DscEmail;
                propriedade.DscInscricao=request.DscInscricao;
                propriedade.DscLatitude=request.DscLatitude;
                propriedade.DscLongitude=request.DscLongitude;
                propriedade.DscNumero=request.DscNumero;
                propriedade.DscReferencia=request.DscReferencia;
                propriedade.DscResponsavel=request.DscResponsavel;
                propriedade.DsBairro=request.DsBairro;
                propriedade.DsCidade=request.DsCidade;
                propriedade.DsComplemento=request.DsComplemento;
                propriedade.DsLogradouro=request.DsLogradouro;
                propriedade.NmImovel=request.NmImovel;
                propriedade.NuAreaArrendada=request.NuAreaArrendada;
                propriedade.NuAreaPropriedade=request.NuAreaPropriedade;
                
                propriedade.NuCep=request.NuCep;
                propriedade.NuCnpj=request.NuCnpj;
                propriedade.NuIdIncra=request.NuIdIncra;
                propriedade.NuIdReceita=request.NuIdReceita;
                propriedade.NumTelefone=request.NumTelefone;
                propriedade.NumOriUf=request.NumOriUf;
                propriedade.FlgTemCar=request.FlgTemCar;
                propriedade.FlgTemCcir=request.FlgTemCcir;
                propriedade.FlgTemCnpj=request.FlgTemCnpj;
                propriedade.FlgTemDap=request.FlgTemDap;
                propriedade.FlgTemIncra=request.FlgTemIncra;
                propriedade.FlgTemInscricaoRural=request.FlgTemInscricaoRural;
                propriedade.NumDap = request.NumDap;
                // Only when Atividade matches this fixed identifier are the two navigations loaded
                // by id. The ! operators mean CodSistemaProd and CodProdComercializacao must have
                // values in that case, or .Value throws before the save.
                if(request.Atividade.ToString().ToUpper() == "0CCECC36-F8B5-40FB-81DF-008B401FA52A"){

                    propriedade.CodSistemaProdNavigation = await _pisciSistemaProdRepository.GetById(request.CodSistemaProd!.Value);
                    propriedade.CodProdComercializacaoNavigation = await _pisciProdutoComercializacaoRepository.GetById(request.CodProdComercializacao!.Value);
                }

                // Update marks the property and the navigations it still reaches as modified. The
                // synchronous SaveChanges then runs inside the open transaction before the commit.
                _repository.Context.Update(propriedade);
                _repository.Context.SaveChanges();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                // A failure inside the field copy or save rolls back and is rethrown as a new
                // Exception with the original message. The outer finally disposes the transaction
                // on every path.
                await transaction.RollbackAsync();
            
                throw new Exception(ex.Message);
            }
        } finally
        {
            transaction?.Dispose();
        }

    }

    /// <summary>
    /// Removes parentheses, hyphens, spaces and plus signs and leaves every other character.
    /// Example: "(62) 3333-4444" becomes "6233334444".
    /// </summary>
    protected string FormatarTelefone(string numeroTelefone)
    {
        return numeroTelefone
            .Replace("(", "")
            .Replace(")", "")
            .Replace("-", "")
            .Replace(" ", "")
            .Replace("+", "");
    }

    /// <summary>
    /// Expects the digits from FormatarTelefone: the first two characters are the area code and the
    /// rest is the subscriber number.
    /// </summary>
    protected bool ValidarTelefone(string numeroTelefone)
    {
        if (numeroTelefone.Length < 2)
            return false;

        // Only the part after the area code is searched for repeats, so a repeated area code digit
        // such as 11 does not count toward a run.
        if (PossuiSequenciaRepetida(numeroTelefone[2..]))
        {
            return false;
        }
        var ddd = numeroTelefone[..2];

        if(ddd.Length != 2)
            return false;

        var dddsValidos = new List<int>{11,12,13,14,15,16,17,18,19,21,22,24,27,28,31,32,33,34,35,37,38,41,42,43,44,45,46,47,48,49,51,53,54,55,61,62,63,64,65,66,67,68,69,71,73,74,75,77,79,81,82,83,84,85,86,87,88,89,91,92,93,94,95,96,97,98,99};
        // Example: "6233334444" yields ddd "62", which is in the list, so the result is true;
        // "2033334444" yields 20, which is not, so it is false.
        return dddsValidos.Contains(int.Parse(ddd));
    }

    private static bool PossuiSequenciaRepetida(string numeroTelefone)
    {
        // The pattern is one digit followed by eight back-references to it, so it matches nine
        // identical consecutive digits, for example "999999999" in "11999999999".
        var regex = new Regex(@"(\d)\1\1\1\1\1\1\1\1");
        return regex.IsMatch(numeroTelefone);
    }

    /// <summary>
    /// Returns the movements of the child plots of codArea, optionally narrowed by activity and by
    /// movement types. Plots that have an active DIVIDIR movement are left out. When ESTAGIO is
    /// among the requested types, each plot's movements are numbered by recency; otherwise the list
    /// is sorted by movement date.
    /// </summary>
    public async Task<List<MovimentacaoTalhaoReturnDto>> GetMovimentacoesByTipo(Guid[]? tipoMovimentacao = null, 
        Guid? codAtividade = null, Guid? codArea = null)
    {
        try
        {
            // Collects the plot ids that have a non-deleted DIVIDIR movement on a non-deleted
            // plot. Every movement of those plots is dropped further down.
            var movimentacoesDesativar =
                await _movimentacaoTalhaoRepository.Entity.AsNoTracking().Where(w =>
                        w.DatExclusao == null
                        && w.CodTipoMovimentacao == TipoMovimentacaoTalhao.DIVIDIR
                        && w.CodTalhaoNavigation.DatExclusao == null)
                    .Select(s => s.CodTalhao).ToListAsync();

            var query = _movimentacaoTalhaoRepository.Entity
                .AsNoTracking()
                .Include(m => m.CodTalhaoNavigation).ThenInclude(t => t.CodAtividadeNavigation)
                .Include(m => m.CodTipoMovimentacaoNavigation)
                .Include(m => m.MotivoDesativacaoTalhaos)
                .Include(m => m.CodSafraNavigation)
                .Include(m => m.CodEstagioTalhaoNavigation)
                .Where(w => w.CodTalhaoNavigation.CodTalhaoPai ==  codArea
                    && w.CodTalhaoNavigation.DatExclusao == null)
                .ToList()
                .Where(w => !movimentacoesDesativar.Contains(w.CodTalhao))
                .AsQueryable();

            if (codAtividade != null)
                query = query.Where(w => w.CodTalhaoNavigation.CodAtividade == codAtividade);

            if (tipoMovimentacao != null && tipoMovimentacao.Any())
                query = query.Where(w => tipoMovimentacao.Contains(w.CodTipoMovimentacao!.Value));

            var listMapster = query.Adapt<List<MovimentacaoTalhaoReturnDto>>();
            
            // Movements of these four types are returned with AllowDeleting false; every other
            // type is returned with AllowDeleting true.
            var listNotAllowDelete = new List<Guid>
                { TipoMovimentacaoTalhao.ATIVAR, TipoMovimentacaoTalhao.DESATIVAR, TipoMovimentacaoTalhao.UNIR, TipoMovimentacaoTalhao.DIVIDIR };
            
            if(tipoMovimentacao!=null && tipoMovimentacao.Contains(TipoMovimentacaoTalhao.ESTAGIO))
            {
                var movListOrdered = new List<MovimentacaoTalhaoReturnDto>();

                // Within each plot, movements are walked newest first and the counter starts at
                // the group size. Example: a plot with three movements gets Order 3 for the
                // newest, 2 for the next and 1 for the oldest.
                foreach (var grouped in listMapster.GroupBy(g => g.CodTalhao))
                {
                    var count = grouped.Count();
                    
                    foreach (var fim in grouped.OrderByDescending(o => o.DatMovimentacao).ToList())
                    {
                        // Adapt builds a new DTO for each item, so the Order and AllowDeleting
                        // values are set on the copies added to movListOrdered.
                        var movMap = fim.Adapt<MovimentacaoTalhaoReturnDto>();
                        movMap.Order = count;
                        movMap.AllowDeleting = !listNotAllowDelete.Contains(fim.CodTipoMovimentacao!.Value);
                        movListOrdered.Add(movMap);
                        
                        count--;
                    }
                }

                // The sort is global, not per plot: all items with Order 3 come before all with
                // Order 2, and ties are broken by the newest DatInclusao.
                return movListOrdered.OrderByDescending(o => o.Order).ThenByDescending(o => o.DatInclusao).ToList();
            }
            
            // Return para as movimentações que não pertencem ao tipo de Estágio
            return listMapster.OrderByDescending(o => o.DatMovimentacao).Select(item =>
            {
                var itemClone = item.Adapt<MovimentacaoTalhaoReturnDto>();
                itemClone.AllowDeleting = !listNotAllowDelete.Contains(item.CodTipoMovimentacao!.Value);
                return itemClone;
            }).ToList();


        }
        catch (Exception ex)
        {
            // Any failure in loading, filtering or mapping is rethrown as an ApplicationException
            // that keeps the original exception as its inner exception.
            throw new ApplicationException("Erro ao obter movimentações por tipo", ex);
        }
    }


    /// <summary>
    /// Returns the history rows whose CodPropriedadeArea equals id, mapped to DTOs; with no match
    /// the list is empty.
    /// </summary>
    public async Task<List<HisPropriedadeAreaReturnDto>> GetByProArea(Guid id)
    {

        // Result waits synchronously for GetAllComNavigations, and the filter is then applied to
        // the set it returns.
        var entity = _hisPropriedadeAreaRepository.GetAllComNavigations().Result
                .Where(x => x.CodPropriedadeArea == id)
                .ToList();
        // This await is the only awaited operation in the method.
        await Task.CompletedTask;
        return entity.Adapt<List<HisPropriedadeAreaReturnDto>>();
    }
}
