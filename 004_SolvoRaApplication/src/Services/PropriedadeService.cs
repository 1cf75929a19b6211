/*
 * Serves property records in three ways. A soft delete marks a property inactive inside a database
 * transaction. A grid listing comes from one raw SQL query that derives visit counts and a
 * registration status for each property. A set of list methods each load rows from one repository
 * and map them to DTOs with Mapster. Every dependency arrives through the primary constructor and
 * is copied into a readonly field, and the EF Core context reached through _repository.Context
 * carries both the transaction and the raw query.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System.Runtime.CompilerServices;

namespace SolvoRa.Application.Services;
public partial class PropriedadeService(IRepository<Domain.Entities.Propriedade.Propriedade> repository, 
                                IRepository<PropriedadeAtividade> propriedadeAtividadeRepository,
                                IRepository<PropriedadeArea> propriedadeAreaRepository,
                                IRepository<HisPropriedadeArea> hisPropriedadeAreaRepository,
                                IRepository<PropriedadeProjeto> propriedadeProjetoRepository,
                                IRepository<PropriedadeTecnico> propriedadeTecnicoRepository,
                                IRepository<PropriedadeCulturaSecundaria> propriedadeCulturaSecundariaRepository,
                                IRepository<Escolaridade> escolaridadeRepository,
                                IRepository<Talhao> talhaoRepository,
                                IRepository<HisTalhao> historicoTalhaoRepository,
                                IRepository<TalhaoCultura> talhaoCulturaRepository,
                                IRepository<PropriedadeUsuario> propriedadeUsuarioRepository,
                                IRepository<Animal> animalRepository,
                                IRepository<Indicador> indicadorRepository,
                                IRepository<Usuario> usuarioRepository, 
                                IRepository<MovimentacaoTalhao> movimentacaoTalhaoRepository,
                                IRepository<PisciSistemaProd> pisciSistemaProdRepository,
                                IRepository<PisciProdutoComercializacao> pisciProdutoComercializacaoRepository, 
                                IRepository<PisciLote> pisciLoteRepository, 
                                IRepository<RelVisitaIndicador> valorIndicadorRepository) : IPropriedadeService
{
    // Each field keeps the constructor parameter of the same type; _repository is also the way
    // into the EF Core context that Delete and GetAll use directly.
    private readonly IRepository<Domain.Entities.Propriedade.Propriedade> _repository = repository;
    private readonly IRepository<PropriedadeAtividade> _propriedadeAtividadeRepository = propriedadeAtividadeRepository;
    private readonly IRepository<HisPropriedadeArea> _hisPropriedadeAreaRepository = hisPropriedadeAreaRepository;
    private readonly IRepository<PropriedadeArea> _propriedadeAreaRepository = propriedadeAreaRepository;
    private readonly IRepository<PropriedadeUsuario> _propriedadeUsuarioRepository = propriedadeUsuarioRepository;
    private readonly IRepository<PropriedadeProjeto> _propriedadeProjetoRepository = propriedadeProjetoRepository;
    private readonly IRepository<PropriedadeTecnico> _propriedadeTecnicoRepository = propriedadeTecnicoRepository;
    private readonly IRepository<PropriedadeCulturaSecundaria> _propriedadeCulturaSecundariaRepository = propriedadeCulturaSecundariaRepository;
    private readonly IRepository<Escolaridade> _escolaridadeRepository = escolaridadeRepository;
    private readonly IRepository<Talhao> _talhaoRepository = talhaoRepository;
    private readonly IRepository<HisTalhao> _historicoTalhaoRepository = historicoTalhaoRepository;
    private readonly IRepository<TalhaoCultura> _talhaoCulturaRepository = talhaoCulturaRepository;
    private readonly IRepository<Animal> _animalRepository = animalRepository;
    private readonly IRepository<Indicador> _indicadorRepository = indicadorRepository;
    private readonly IRepository<Usuario> _usuarioRepository = usuarioRepository;
    private readonly IRepository<MovimentacaoTalhao> _movimentacaoTalhaoRepository = movimentacaoTalhaoRepository;
    private readonly IRepository<PisciSistemaProd> _pisciSistemaProdRepository = pisciSistemaProdRepository;
    private readonly IRepository<PisciProdutoComercializacao> _pisciProdutoComercializacaoRepository = pisciProdutoComercializacaoRepository;
    private readonly IRepository<PisciLote> _pisciLoteRepository = pisciLoteRepository;
    private readonly IRepository<RelVisitaIndicador> _valorIndicadorRepository = valorIndicadorRepository;

    // Soft-deletes a property: the row stays in the table with Ativo false and the deleting user
    // and time recorded, and its RowId is returned.
    public async Task<Guid> Delete(Guid id, Guid userId)
    {
        // The transaction spans the load and the save, so the catch block can roll back whatever
        // the context wrote before a failure.
        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            // The lookup is by RowId, and FirstOrDefaultAsync yields null when no row matches.
            var propriedade = await _repository
                .Entity.FirstOrDefaultAsync(x => x.RowId == id);

            // With no matching row, the null-forgiving access throws here, and the catch turns
            // that into a rollback plus a new Exception.
            propriedade!.Ativo = false;
            propriedade.CodUsuarioExclusao = userId;
            propriedade.DatExclusao = BrasiliaTime.Now;

            // Update marks the whole entity as modified, and SaveChanges writes it inside the open
            // transaction; nothing is kept unless the commit below runs.
            _repository.Context.Update(propriedade);
            _repository.Context.SaveChanges();

            await transaction.CommitAsync();

            return propriedade.RowId;
        }
        catch (Exception e)
        {

            await transaction.RollbackAsync();
            // The rethrown Exception carries only the original message, with no inner exception,
            // so callers see a plain Exception whatever failed.
            throw new Exception(e.Message);
        }
    }

    // Lists non-deleted properties for a grid. ST_CADASTRO_PROPRIEDADE takes the first CASE branch
    // that matches. A technician link with no DAT_SOLICITACAO but with a project and an activity
    // gives 'Aprovado'. A link with DAT_SOLICITACAO set gives 'Aguardando Finalização de Vínculo'
    // whatever else it holds. A property with no technician link fails every branch, since all of
    // them require PT.ROWID, and lands on 'Aguardando Aprovação'. ST_VISITA_AGENDADA is 'Sim' when
    // a non-deleted visit falls in the current month and year of the database server's GETDATE().
    public async Task<List<PropriedadeReturnGridDto>> GetAll()
    {
        // The LEFT JOINs to activity and technician links and the INNER JOINs to owner links
        // produce one row per combination. The outer GROUP BY merges rows whose output columns
        // match and takes MAX of QTD_VISITAS, so a property still appears more than once when its
        // links yield different statuses or owners. The technician filters sit in WHERE, so a
        // property whose every technician link is ended or deleted drops out, while one with no
        // link passes with nulls. Properties without an undeleted owner link are left out.
        var query = $@"SELECT A.ROWID ,
                                   A.COD_PROPRIEDADE ,
                                   A.NM_IMOVEL ,
                                   A.CPF_PRODUTOR ,
                                   A.NOME_PRODUTOR ,
                                   A.COD_PRODUTOR ,
                                   MAX(A.QTD_VISITAS) QTD_VISITAS ,
                                   A.ST_VISITA_AGENDADA ,
                                   A.ST_CADASTRO_PROPRIEDADE ,
                                   A.HAS_PRIMEIRA_VISITA
                            FROM
                              (SELECT P.ROWID ,
                                      P.COD_PROPRIEDADE ,
                                      P.NM_IMOVEL ,
                                      U.NUM_CPF CPF_PRODUTOR ,
                                      U.DSC_NOME NOME_PRODUTOR ,
                                      U.ROWID AS COD_PRODUTOR ,

                                 (SELECT COUNT(*)
                                  FROM VISITA V
                                  WHERE V.COD_PROPRIEDADE = P.ROWID
                                    AND V.DAT_EXCLUSAO IS NULL) QTD_VISITAS ,

                                 (SELECT CASE
                                             WHEN COUNT(*) > 0 THEN 'Sim'
                                             ELSE 'Não'
                                         END
                                  FROM VISITA V
                                  WHERE V.COD_PROPRIEDADE = P.ROWID
                                    AND V.DAT_EXCLUSAO IS NULL
                                    AND YEAR(V.DAT_VISITA) = YEAR(GETDATE())
                                    AND MONTH(V.DAT_VISITA) = MONTH(GETDATE())) ST_VISITA_AGENDADA ,
                                      CASE
                                          WHEN PT.DAT_SOLICITACAO IS NULL
                                               AND PT.ROWID IS NOT NULL
                                               AND PT.COD_PROJETO IS NOT NULL
                                               AND PT.COD_ATIVIDADE IS NOT NULL THEN 'Aprovado'
                                          WHEN PT.DAT_SOLICITACAO IS NOT NULL
                                               AND PT.ROWID IS NOT NULL THEN 'Aguardando Finalização de Vínculo'
                                          WHEN PA.CD_ATIVIDADE IS NULL
                                               AND PT.ROWID IS NOT NULL THEN 'Propriedade Sem Atividade Vinculada'
                                          WHEN PT.COD_PROJETO IS NULL
                                               AND PT.ROWID IS NOT NULL THEN 'Propriedade Sem Projeto Vinculada para o Técnico'
                                          ELSE 'Aguardando Aprovação'
                                      END ST_CADASTRO_PROPRIEDADE ,

                                 (SELECT COUNT(*)
                                  FROM VISITA V
                                  WHERE V.COD_PROPRIEDADE = P.ROWID
                                    AND V.FLG_PRIMEIRA_VISITA = 1) AS HAS_PRIMEIRA_VISITA
                               FROM PROPRIEDADE P
                               LEFT JOIN PROPRIEDADE_ATIVIDADE PA ON PA.CD_PROPRIEDADE = P.ROWID
                               LEFT JOIN PROPRIEDADE_TECNICO PT ON PT.COD_PROPRIEDADE = P.ROWID
                               INNER JOIN PROPRIEDADE_USUARIO PU ON PU.COD_PROPRIEDADE = P.ROWID
                               INNER JOIN USUARIO U ON U.ROWID = PU.COD_USUARIO
                               WHERE (PT.DAT_TERMINO IS NULL
                                      OR PT.DAT_TERMINO > GETDATE())
                                 AND P.DAT_EXCLUSAO IS NULL
                                 AND PU.DAT_EXCLUSAO IS NULL
                                 AND PT.DAT_EXCLUSAO IS NULL)AS A
                            GROUP BY A.ROWID,
                                     A.COD_PROPRIEDADE,
                                     A.NM_IMOVEL,
                                     A.CPF_PRODUTOR,
                                     A.NOME_PRODUTOR,
                                     A.COD_PRODUTOR,
                                     A.ST_VISITA_AGENDADA,
                                     A.ST_CADASTRO_PROPRIEDADE,
                                     A.HAS_PRIMEIRA_VISITA
                            ORDER BY A.ST_CADASTRO_PROPRIEDADE,
                                     A.NM_IMOVEL";

        // FormattableStringFactory.Create with no arguments turns the fixed text into the
        // FormattableString that SqlQuery takes, with no parameters. EF Core maps the result
        // columns onto PropriedadeReturnGridDto properties by name. The ORDER BY sorts by status
        // text, so the groups follow the alphabetical order of the labels, not the order of the
        // workflow.
        return await _repository.Context.Database.SqlQuery<PropriedadeReturnGridDto>(FormattableStringFactory.Create(query)).ToListAsync();
    }

    // Loads the full result of the repository's GetAll and maps it with Mapster's Adapt, which
    // copies members by matching names unless a mapping configuration says otherwise; an empty
    // list maps to an empty list.
    public async Task<List<HisPropriedadeAreaReturnDto>> GetAllHisPropriedadeArea()
    {
        var lista = await _hisPropriedadeAreaRepository.GetAll();
        return lista.Adapt<List<HisPropriedadeAreaReturnDto>>();
    }

    // Same load-and-adapt steps, over PropriedadeArea rows.
    public async Task<List<PropriedadeAreaReturnDto>> GetAllPropriedadeArea()
    {
        var lista = await _propriedadeAreaRepository.GetAll();
        return lista.Adapt<List<PropriedadeAreaReturnDto>>();
    }

    // Same load-and-adapt steps, over the property-activity link rows.
    public async Task<List<PropriedadeAtividadeReturnDto>> GetAllPropriedadeAtividade()
    {
        var lista = await _propriedadeAtividadeRepository.GetAll();
        return lista.Adapt<List<PropriedadeAtividadeReturnDto>>();
    }

    // Same load-and-adapt steps, over secondary-crop rows.
    public async Task<List<PropriedadeCulturaSecundariaReturnDto>> GetAllPropriedadeCulturaSecundaria()
    {
        var lista = await _propriedadeCulturaSecundariaRepository.GetAll();
        return lista.Adapt<List<PropriedadeCulturaSecundariaReturnDto>>();
    }

    // Same load-and-adapt steps, over property-project rows; no date or exclusion filter is
    // applied here, unlike the grid query.
    public async Task<List<PropriedadeProjetoReturnDto>> GetAllPropriedadeProjeto()
    {
        var lista = await _propriedadeProjetoRepository.GetAll();
        return lista.Adapt<List<PropriedadeProjetoReturnDto>>();
    }

    // Same load-and-adapt steps, over technician link rows, which here include whatever GetAll
    // returns regardless of DAT_TERMINO.
    public async Task<List<PropriedadeTecnicoReturnDto>> GetAllPropriedadeTecnico()
    {
        var lista = await _propriedadeTecnicoRepository.GetAll();
        return lista.Adapt<List<PropriedadeTecnicoReturnDto>>();
    }

    // Same load-and-adapt steps, over property-owner link rows.
    public async Task<List<PropriedadeUsuarioReturnDto>> GetAllPropriedadeUsuario()
    {
        var lista = await _propriedadeUsuarioRepository.GetAll();
        return lista.Adapt<List<PropriedadeUsuarioReturnDto>>();
    }
}
