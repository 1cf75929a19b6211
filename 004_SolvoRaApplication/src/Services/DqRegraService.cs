/*
 * Finds data-quality problems by running, for each rule that has not been deleted, a SQL query
 * kept on the rule, and groups the rows it returns under the rule. For each rule, GetQueryRegra
 * builds the query from the stored text and its parameter clauses. GetResultDataQuality places
 * each query inside the QueryToExecute wrapper, runs it and reads the rows. GetInconsistencias
 * then fills in names and, for rows with code 37, checks the coordinates against state polygons
 * with VerificaCoordenadasPropriedade and Inside. The per-rule error messages in exceptionList are
 * shared state: each run clears the field, and GetInconsistencias reads it only after
 * GetResultDataQuality returns.
 */
using SolvoRa.Application.Interfaces.Repositories;
using System.Data;
using System.Text;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.DataQuality;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Domain.Entities.Usuario;
using Newtonsoft.Json;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Atividade;

namespace SolvoRa.Application.Services
{
    /// <summary>
    /// Builds the per-rule data-quality report and passes the rows and errors to the CMS service to
    /// be saved.
    /// </summary>
    public class DqRegraService : IDqRegraService
    {
        private readonly ICmsService _cmsService;
        private readonly IRepository<DqRegra> _repository;
        private readonly IRepository<Usuario> _usuarioRepository;
        private readonly IRepository<Propriedade> _propriedadeRepository;
        private readonly IRepository<Atividade> _atividadeRepository;

        /// <summary>
        /// Error messages for each rule, keyed by the rule's RowId. Rules that fail while their
        /// query is built or run show up here and not in the result rows.
        /// </summary>
        private Dictionary<Guid, List<string>> exceptionList;

        /// <summary>
        /// Placeholder in QueryToExecute that is replaced by the text of each rule's query.
        /// </summary>
        private string KeyToReplace;
        /// <summary>
        /// Wrapper query that joins a rule's rows to property, user, activity and project, and
        /// keeps only projects that have no end date or whose end date is today or later.
        /// </summary>
        private string QueryToExecute;

        /// <summary>
        /// Stores the repositories and the CMS service, and sets the wrapper SQL that every rule
        /// query is placed inside.
        /// </summary>
        public DqRegraService(ICmsService cmsService, IRepository<DqRegra> repository, IRepository<Usuario> usuarioRepository, IRepository<Propriedade> propriedadeRepository, IRepository<Atividade> atividadeRepository)
        {
            _cmsService = cmsService;
            _repository = repository;
            _usuarioRepository = usuarioRepository;
            _propriedadeRepository = propriedadeRepository;
            _atividadeRepository = atividadeRepository;

            KeyToReplace = "###QUERY###";
            QueryToExecute = @"SELECT DISTINCT
                    QUERY_TOTAL.CODIGO
                    ,QUERY_TOTAL.COD_REGIONAL
                    ,QUERY_TOTAL.COD_ATIVIDADE
                    ,QUERY_TOTAL.COD_PROJETO
                    ,A.NM_ATIVIDADE
                    ,PR.NM_PROJETO
                    ,QUERY_TOTAL.UF_MUNICIPIO
                    ,QUERY_TOTAL.COD_PRODUTOR
                    ,UP.DSC_NOME AS NM_PRODUTOR
                    ,QUERY_TOTAL.COD_PROPRIEDADE
                    ,P.NM_IMOVEL AS NM_PROPRIEDADE
                    ,QUERY_TOTAL.COD_USUARIO_TECNICO
                    ,UT.DSC_NOME AS NM_TECNICO
                    ,UT.NUM_CPF AS NU_CPF_TECNICO
                    ,QUERY_TOTAL.COD_USUARIO_SUPERVISOR
                    ,US.DSC_NOME AS NM_SUPERVISOR
                    ,US.NUM_CPF AS NU_CPF_SUPERVISOR
                    ,P.DSC_LATITUDE
                    ,P.DSC_LONGITUDE
                    ,QUERY_TOTAL.REGRA_NEGOCIO
                    ,QUERY_TOTAL.COLUNA
                    ,QUERY_TOTAL.DADOS
                FROM (
						
                        ###QUERY###

                ) AS QUERY_TOTAL
                INNER JOIN PROPRIEDADE P (NOLOCK) ON P.ROWID = QUERY_TOTAL.COD_PROPRIEDADE
                INNER JOIN USUARIO UP (NOLOCK) ON UP.ID = QUERY_TOTAL.COD_PRODUTOR
                INNER JOIN USUARIO UT (NOLOCK) ON UT.ID = QUERY_TOTAL.COD_USUARIO_TECNICO
                INNER JOIN USUARIO US (NOLOCK) ON US.ID = QUERY_TOTAL.COD_USUARIO_SUPERVISOR
                INNER JOIN ATIVIDADE A (NOLOCK) ON A.ROWID = QUERY_TOTAL.COD_ATIVIDADE
                INNER JOIN PROJETO PR (NOLOCK) ON PR.ROWID  = QUERY_TOTAL.COD_PROJETO
                WHERE (PR.DAT_ENCERRAMENTO_PROJETO IS NULL OR PR.DAT_ENCERRAMENTO_PROJETO >= CAST(GETDATE() AS DATE)) -- APENAS PROJETOS ATIVOS
                ORDER BY QUERY_TOTAL.CODIGO, QUERY_TOTAL.COD_PROPRIEDADE";
        }

        /// <summary>
        /// Returns one entry per rule that has not been deleted, with its problem rows or its error
        /// messages, and saves the problem rows for idUser before returning.
        /// </summary>
        public async Task<List<ResultViewDataQuality>> GetInconsistencias(Guid idUser)
        {
            try
            {
                // This empty dictionary is replaced by exceptionList once GetResultDataQuality has
                // filled it.
                Dictionary<Guid, List<string>> erros = new Dictionary<Guid, List<string>>();
                var listRegras = await _repository.Entity
                        .AsNoTracking()
                        .Where(w => w.DatExclusao == null)
                        .ToListAsync();

                // The result is null when no rule produced a query, and then the loop below is
                // skipped.
                var inconsistencias = await GetResultDataQuality(listRegras);
                // Must come after GetResultDataQuality, because that call clears exceptionList and
                // refills it.
                erros = exceptionList;
                if (inconsistencias != null)
                {
                    foreach (var item in inconsistencias)
                    {
                        // The wrapper's inner joins keep only rows whose producer, property,
                        // activity, technician and supervisor codes matched, so the .Value reads
                        // here have a value to read.
                        var pro = await _usuarioRepository.GetById(item.COD_PRODUTOR.Value);
                        var prp = await _propriedadeRepository.GetById(item.COD_PROPRIEDADE.Value);
                        var atv = await _atividadeRepository.GetById(item.COD_ATIVIDADE.Value);
                        var tec = await _usuarioRepository.GetById(item.COD_USUARIO_TECNICO.Value);
                        var sup = await _usuarioRepository.GetById(item.COD_USUARIO_SUPERVISOR.Value);
                        // Regional and project are looked up directly through the context, and a
                        // row with no match gives null. The ?. reads below then leave those names
                        // null.
                        var reg = await _usuarioRepository.Context.Set<SolvoRa.Domain.Entities.Endereco.Regional>()
                                                                    .AsNoTracking()
                                                                    .Where(w => w.RowId == item.COD_REGIONAL)
                                                                    .FirstOrDefaultAsync();
                        var o = await _usuarioRepository.Context.Set<SolvoRa.Domain.Entities.Common.Projeto>()
                                                                    .AsNoTracking()
                                                                    .Where(w => w.RowId == item.COD_PROJETO)
                                                                    .FirstOrDefaultAsync();
                        // These values overwrite the names the wrapper query already returned,
                        // using the entities loaded above.
                        item.NM_ATIVIDADE = atv?.NmAtividade;
                        item.NM_PROJETO = o?.NmProjeto;
                        item.NM_PRODUTOR = pro?.DscNome;
                        item.NM_IMOVEL = prp?.NmImovel;
                        item.NM_TECNICO = tec?.DscNome;
                        item.CPF_TECNICO = tec?.NumCpf;
                        item.NM_SUPERVISOR = sup?.DscNome;
                        item.CPF_SUPERVISOR = sup?.NumCpf;
                        // SIGLA_UF has to be set before the coordinate check, because
                        // VerificaCoordenadasPropriedade picks the state's polygons by this
                        // abbreviation.
                        item.SIGLA_UF = reg?.SiglaUf;
                        // Only rows with CODIGO 37 get the coordinate check. All other rows keep a
                        // null flag, so the filters below treat them as problems.
                        if (item.CODIGO == 37)
                        {
                            VerificaCoordenadasPropriedade(item);
                        }
                    }
                }

                List<ResultViewDataQuality> result = new List<ResultViewDataQuality>();
                foreach (var item in listRegras)
                {
                    var w = new ResultViewDataQuality
                    {
                        RowId = item.RowId,
                        COD_REGRA = item.CodDqRegra,
                        NM_REGRA = item.NmRegra,
                        DSC_REGRA = item.DscRegra,
                        FLG_IMPLEMENTADO_OFFLINE = item.FLG_IMPLEMENTADO_OFFLINE,
                        FLG_IMPLEMENTADO_ONLINE = item.FLG_IMPLEMENTADO_ONLINE
                    };

                    // A rule that has error messages gets only ERRORS. Its INCONSISTENCIAS and
                    // NUM_PROPRIEDADES stay unset.
                    if (erros.ContainsKey(item.RowId))
                    {
                        w.ERRORS = erros[item.RowId];
                    }
                    else
                    {
                        // Rows are matched to the rule by CODIGO against CodDqRegra, and rows
                        // flagged inside their state are dropped.
                        var t_diferente = inconsistencias?.Where(w => w.CODIGO == item.CodDqRegra && w.FLG_COORD_IN_UF_BRAZIL != true).ToList();
                        w.INCONSISTENCIAS = t_diferente;
                        // Counts distinct properties. For example, rows for properties A, A and B
                        // give 2.
                        w.NUM_PROPRIEDADES = t_diferente?.Select(w => w.COD_PROPRIEDADE).Distinct().Count();
                    }

                    result.Add(w);
                }

                // Saves the same filtered problem rows, for every rule at once, together with the
                // error dictionary.
                await _cmsService.SaveInconsistenciasDataquality(inconsistencias?.Where(w => w.FLG_COORD_IN_UF_BRAZIL != true).ToList(), idUser, erros);

                return result;
            }
            catch (Exception slg)
            {
                // Any failure is rethrown as a plain Exception that carries only the original
                // message.
                throw new Exception(slg.Message);
            }
        }

        /// <summary>
        /// Runs each rule's built query inside the wrapper and joins the rows from all rules into
        /// one list. A rule that fails adds no rows and records a message instead.
        /// </summary>
        private async Task<List<ResultDataQuality>> GetResultDataQuality(List<DqRegra> listRegras)
        {
            var s = listRegras.Select(s => s.RowId).ToArray();
            // Clears the errors from any earlier run. GetQueryRegra below clears them again and
            // then records the rules that failed while their query was built.
            exceptionList = new Dictionary<Guid, List<string>>();
            Dictionary<Guid, string> query = GetQueryRegra(s);
            var result = new List<ResultDataQuality>();
            // Returns null, not an empty list, when no rule has a query. The caller checks for
            // this.
            if (query.Count() == 0)
            {
                return null;
            }

            foreach (var q in query)
            {
                try
                {
                    // The rule's query becomes the derived table QUERY_TOTAL, so it must return
                    // every column the wrapper selects, such as CODIGO, COD_PROPRIEDADE and DADOS.
                    var queryReplace = QueryToExecute.Replace(this.KeyToReplace, q.Value);
                    // These case-insensitive rewrites change the wrapper's USUARIO joins from ID
                    // to ROWID. They also match the same text inside the rule's query.
                    queryReplace = queryReplace.Replace("UP.ID", "UP.ROWID", StringComparison.OrdinalIgnoreCase);
                    queryReplace = queryReplace.Replace("UT.ID", "UT.ROWID", StringComparison.OrdinalIgnoreCase);
                    queryReplace = queryReplace.Replace("US.ID", "US.ROWID", StringComparison.OrdinalIgnoreCase);

                    queryReplace = queryReplace.Replace("U1.Id", "U1.ROWID", StringComparison.OrdinalIgnoreCase);
                    // These rewrites add the U1 alias to exclusion-date and user-code references
                    // in the rule's query. They are case-sensitive, so only this exact spelling is
                    // changed.
                    queryReplace = queryReplace.Replace("WHERE DAT_EXCLUSAO IS NULL", "WHERE U1.DAT_EXCLUSAO IS NULL", StringComparison.Ordinal);
                    queryReplace = queryReplace.Replace("and DAT_EXCLUSAO is null", "and U1.DAT_EXCLUSAO is null", StringComparison.Ordinal);
                    queryReplace = queryReplace.Replace("CAST(COD_USUARIO AS VARCHAR)", "CAST(U1.COD_USUARIO AS VARCHAR)", StringComparison.Ordinal);

                    using (var command = _repository.Context.Database.GetDbConnection().CreateCommand())
                    {
                        command.CommandText = queryReplace;
                        command.CommandType = CommandType.Text;
                        // Allows each rule query up to 300 seconds.
                        command.CommandTimeout = 300;

                        // Opens the context's own connection, which is the one the command was
                        // created from.
                        await _repository.Context.Database.OpenConnectionAsync();
                        using (var reader = await command.ExecuteReaderAsync())
                        {
                            var res = new List<ResultDataQuality>();

                            while (await reader.ReadAsync())
                            {
                                // Columns are looked up by name, and each null becomes a null
                                // property. NM_PROPRIEDADE is stored as NM_IMOVEL, and the NU_CPF
                                // columns are stored as CPF_TECNICO and CPF_SUPERVISOR.
                                res.Add(new ResultDataQuality
                                {
                                    CODIGO = reader.IsDBNull(reader.GetOrdinal("CODIGO")) ? null : (int?)reader.GetInt32(reader.GetOrdinal("CODIGO")),
                                    COD_ATIVIDADE = reader.IsDBNull(reader.GetOrdinal("COD_ATIVIDADE")) ? null : (Guid?)reader.GetGuid(reader.GetOrdinal("COD_ATIVIDADE")),
                                    NM_ATIVIDADE = reader.IsDBNull(reader.GetOrdinal("NM_ATIVIDADE")) ? null : reader.GetString(reader.GetOrdinal("NM_ATIVIDADE")),
                                    COD_PROJETO = reader.IsDBNull(reader.GetOrdinal("COD_PROJETO")) ? null : (Guid?)reader.GetGuid(reader.GetOrdinal("COD_PROJETO")),
                                    NM_PROJETO = reader.IsDBNull(reader.GetOrdinal("NM_PROJETO")) ? null : reader.GetString(reader.GetOrdinal("NM_PROJETO")),
                                    COD_PRODUTOR = reader.IsDBNull(reader.GetOrdinal("COD_PRODUTOR")) ? null : (Guid?)reader.GetGuid(reader.GetOrdinal("COD_PRODUTOR")),
                                    NM_PRODUTOR = reader.IsDBNull(reader.GetOrdinal("NM_PRODUTOR")) ? null : reader.GetString(reader.GetOrdinal("NM_PRODUTOR")),
                                    COD_PROPRIEDADE = reader.IsDBNull(reader.GetOrdinal("COD_PROPRIEDADE")) ? null : (Guid?)reader.GetGuid(reader.GetOrdinal("COD_PROPRIEDADE")),
                                    NM_IMOVEL = reader.IsDBNull(reader.GetOrdinal("NM_PROPRIEDADE")) ? null : reader.GetString(reader.GetOrdinal("NM_PROPRIEDADE")),
                                    COD_USUARIO_TECNICO = reader.IsDBNull(reader.GetOrdinal("COD_USUARIO_TECNICO")) ? null : (Guid?)reader.GetGuid(reader.GetOrdinal("COD_USUARIO_TECNICO")),
                                    NM_TECNICO = reader.IsDBNull(reader.GetOrdinal("NM_TECNICO")) ? null : reader.GetString(reader.GetOrdinal("NM_TECNICO")),
                                    CPF_TECNICO = reader.IsDBNull(reader.GetOrdinal("NU_CPF_TECNICO")) ? null : reader.GetString(reader.GetOrdinal("NU_CPF_TECNICO")),
                                    COD_USUARIO_SUPERVISOR = reader.IsDBNull(reader.GetOrdinal("COD_USUARIO_SUPERVISOR")) ? null : (Guid?)reader.GetGuid(reader.GetOrdinal("COD_USUARIO_SUPERVISOR")),
                                    NM_SUPERVISOR = reader.IsDBNull(reader.GetOrdinal("NM_SUPERVISOR")) ? null : reader.GetString(reader.GetOrdinal("NM_SUPERVISOR")),
                                    CPF_SUPERVISOR = reader.IsDBNull(reader.GetOrdinal("NU_CPF_SUPERVISOR")) ? null : reader.GetString(reader.GetOrdinal("NU_CPF_SUPERVISOR")),
                                    COD_REGIONAL = reader.IsDBNull(reader.GetOrdinal("COD_REGIONAL")) ? null : (Guid?)reader.GetGuid(reader.GetOrdinal("COD_REGIONAL")),
                                    REGRA_NEGOCIO = reader.IsDBNull(reader.GetOrdinal("REGRA_NEGOCIO")) ? null : reader.GetString(reader.GetOrdinal("REGRA_NEGOCIO")),
                                    COLUNA = reader.IsDBNull(reader.GetOrdinal("COLUNA")) ? null : reader.GetString(reader.GetOrdinal("COLUNA")),
                                    DADOS = reader.IsDBNull(reader.GetOrdinal("DADOS")) ? null : reader.GetString(reader.GetOrdinal("DADOS")),
                                    DSC_LATITUDE = reader.IsDBNull(reader.GetOrdinal("DSC_LATITUDE")) ? null : reader.GetString(reader.GetOrdinal("DSC_LATITUDE")),
                                    DSC_LONGITUDE = reader.IsDBNull(reader.GetOrdinal("DSC_LONGITUDE")) ? null : reader.GetString(reader.GetOrdinal("DSC_LONGITUDE"))
                                });
                            }

                            // Rows are added only after the whole reader has been read, so a rule
                            // that fails partway through adds none of its rows.
                            result.AddRange(res);
                        }
                    }
                }
                catch (Exception slg)
                {
                    // Each key here is a rule that GetQueryRegra built without error, so it gets a
                    // new list for its execution error.
                    if (exceptionList.ContainsKey(q.Key) && exceptionList[q.Key] == null)
                    {
                        exceptionList[q.Key] = new List<string>();
                    }
                    else
                    {
                        exceptionList.Add(q.Key, new List<string>());
                    }

                    string msgerror = "";
                    // Keeps the inner exception's message when there is one, since that is usually
                    // the database's own error.
                    if (slg.InnerException == null)
                    {
                        msgerror = slg.Message;
                    }
                    else
                    {
                        msgerror = slg.InnerException.Message;
                    }

                    exceptionList[q.Key].Add(msgerror);
                }
            }


            // Returns a copy of the combined rows from all rules.
            return result.ToList();
        }

        private async Task<List<ResultDataQuality>> ExecuteSql(string query)
        {
            return await _repository.RawSqlQueryAsync<ResultDataQuality>(query, null);
        }

        /// <summary>
        /// Builds the runnable SQL for one rule. It returns null when the rule does not exist, when
        /// there is no stored query, or when the stored query is blank.
        /// </summary>
        public async Task<string> GetQueryRegra(Guid codRegra)
        {
            var obj = await _repository.GetById(codRegra);
            if(obj == null) { 
                return null;
            }

            // For the rule, each parameter row gives " AND " plus its NM_PARAMETRO, where
            // @@VLR_PARAMETRO is replaced by a subquery. That subquery picks a value linked to the
            // row's activity and regional first, and falls back to the parameter's default. FOR
            // XML PATH('') joins the parts into one string, STUFF removes the leading space, and
            // the REPLACE calls turn the XML escapes back into > and < and remove carriage
            // returns. Parameters with join flag 0 go to PARAM_REGRA_0 and those with flag 1 go to
            // PARAM_REGRA_1.
            var sql = @"
				SELECT
						--DR.COD_REGRA
						DR.ROWID
						,DR.QUERY_REGRA_OFF
						,REPLACE(REPLACE(REPLACE(convert(varchar(max), stuff(    (
							SELECT
								cast(' AND ' as varchar(max)) + REPLACE(A.NM_PARAMETRO, '@@VLR_PARAMETRO', A.VLR_PARAMETRO)
							FROM (
							SELECT 
								DPR.COD_REGRA
								,DPR.COD_PARAM_REGRA
								,DPR.NM_PARAMETRO
								,'(
									SELECT TOP 1 A.VLR_PARAMETRO FROM (
										--RECUPERA SE POSSUI PARAMETRO ESPECIFICO PARA ATIVIDADE E REGIONAL
										SELECT
											CASE WHEN DPRV1.VLR_PARAMETRO IS NOT NULL THEN DPRV1.VLR_PARAMETRO ELSE DPR1.VLR_PARAMETRO END AS VLR_PARAMETRO
											,1 AS FLG_PARAM_ATIV_REG
										FROM dbo.DQ_PARAM_REGRA DPR1 
										LEFT JOIN DQ_PARAM_REGRA_VINC DPRV1 ON DPRV1.COD_PARAM_REGRA = DPR1.ROWID
										WHERE DPR1.COD_REGRA = ' + '''' + cast(DPR.COD_REGRA as varchar(36)) + '''' + '
										AND DPR1.NM_PARAMETRO = ''' + DPR.NM_PARAMETRO + '''
										AND (DPRV1.COD_ATIVIDADE IS NULL OR DPRV1.COD_ATIVIDADE = PT.COD_ATIVIDADE)
										AND (DPRV1.COD_REGIONAL IS NULL OR DPRV1.COD_REGIONAL = P.CD_REGIONAL)
										UNION ALL
										-- RECUPERA PARAMETRO PADRÃO
										SELECT DPR1.VLR_PARAMETRO,0 AS FLG_PARAM_ATIV_REG FROM DQ_PARAM_REGRA DPR1 WHERE DPR1.COD_REGRA = '+ '''' + cast(DPR.COD_REGRA as varchar(36)) + '''' +' AND DPR1.NM_PARAMETRO = ''' + DPR.NM_PARAMETRO + '''
									) AS A
									ORDER BY FLG_PARAM_ATIV_REG DESC
								)'  AS VLR_PARAMETRO  
							FROM DQ_PARAM_REGRA DPR
							WHERE DPR.COD_REGRA = DR.ROWID
							AND DPR.FLG_PARAMETRO_JOIN = 0
							) AS A
							for xml path('')
						), 1, 1, ''	)),'&gt;','>'), '&lt;', '<'), '&#x0D;', '') AS PARAM_REGRA_0
						,REPLACE(REPLACE(REPLACE(convert(varchar(max), stuff(    (
							SELECT
								cast(' AND ' as varchar(max)) + REPLACE(A.NM_PARAMETRO, '@@VLR_PARAMETRO', A.VLR_PARAMETRO)
							FROM (
							SELECT 
								DPR.COD_REGRA
								,DPR.COD_PARAM_REGRA
								,DPR.NM_PARAMETRO
								,'(
									SELECT TOP 1 A.VLR_PARAMETRO FROM (
										--RECUPERA SE POSSUI PARAMETRO ESPECIFICO PARA ATIVIDADE E REGIONAL
										SELECT
											CASE WHEN DPRV1.VLR_PARAMETRO IS NOT NULL THEN DPRV1.VLR_PARAMETRO ELSE DPR1.VLR_PARAMETRO END AS VLR_PARAMETRO
											,1 AS FLG_PARAM_ATIV_REG
										FROM dbo.DQ_PARAM_REGRA DPR1 
										LEFT JOIN DQ_PARAM_REGRA_VINC DPRV1 ON DPRV1.COD_PARAM_REGRA = DPR1.ROWID
										WHERE DPR1.COD_REGRA = ' + '''' + cast(DPR.COD_REGRA as varchar(36)) + '''' + '
										AND DPR1.NM_PARAMETRO = ''' + DPR.NM_PARAMETRO + '''
										AND (DPRV1.COD_ATIVIDADE IS NULL OR DPRV1.COD_ATIVIDADE = PT.COD_ATIVIDADE)
										AND (DPRV1.COD_REGIONAL IS NULL OR DPRV1.COD_REGIONAL = P.CD_REGIONAL)
										UNION ALL
										-- RECUPERA PARAMETRO PADRÃO
										SELECT DPR1.VLR_PARAMETRO,0 AS FLG_PARAM_ATIV_REG FROM DQ_PARAM_REGRA DPR1 WHERE DPR1.COD_REGRA = '+ '''' + cast(DPR.COD_REGRA as varchar(36)) + '''' +' AND DPR1.NM_PARAMETRO = ''' + DPR.NM_PARAMETRO + '''
									) AS A
									ORDER BY FLG_PARAM_ATIV_REG DESC
								)'  AS VLR_PARAMETRO  
							FROM DQ_PARAM_REGRA DPR
							WHERE DPR.COD_REGRA = DR.ROWID
							AND DPR.FLG_PARAMETRO_JOIN = 1
							) AS A
							for xml path('')
						), 1, 1, ''	)),'&gt;','>'), '&lt;', '<'), '&#x0D;', '') AS PARAM_REGRA_1
					FROM DQ_REGRA DR 
                    WHERE ROWID = @ROWID
			";


            DbCommand command = _repository.Context.Database.GetDbConnection().CreateCommand();
            try
            {
                command.CommandText = sql;
                command.CommandType = CommandType.Text;

                var param = command.CreateParameter();
                param.ParameterName = "@ROWID";
                // The rule id is bound as a parameter in its text form and is not put into the SQL
                // string.
                param.Value = codRegra.ToString();
                command.Parameters.Add(param);

                await _repository.Context.Database.OpenConnectionAsync();
                using (var reader = await command.ExecuteReaderAsync())
                {
                    var result = new QueryResultParams();
                    // The WHERE clause filters on one ROWID. With no matching row, QUERY_REGRA_OFF
                    // stays null and the method returns null.
                    while (await reader.ReadAsync())
                    {
                        result.ROWID = reader.GetGuid(0);
                        result.QUERY_REGRA_OFF = reader.IsDBNull(1) ? null : reader.GetString(1);
                        result.PARAM_REGRA_0 = reader.IsDBNull(2) ? null : reader.GetString(2);
                        result.PARAM_REGRA_1 = reader.IsDBNull(3) ? null : reader.GetString(3);
                    }

                    if (result.QUERY_REGRA_OFF == null) { return null; }
                    if (result == null) { return null; }
                    if (result.QUERY_REGRA_OFF != null && result.QUERY_REGRA_OFF.Trim().Equals(string.Empty))
                    {
                        return null;
                    }

                    // The stored query text is passed through Encryption.DecryptNew, and the
                    // placeholders below are searched for in its output.
                    var query = Encryption.DecryptNew(result.QUERY_REGRA_OFF);

                    // A rule with no parameters of one kind gets null from the SQL above, and its
                    // placeholder is left in the query as it is. For example, "... WHERE 1=1
                    // @@DQ_PARAM_REGRA_0" becomes "... WHERE 1=1 AND X > (SELECT TOP 1 ...)".
                    if (result.PARAM_REGRA_0 != null)
                    {
                        query = query.Replace("@@DQ_PARAM_REGRA_0", result.PARAM_REGRA_0);
                    }

                    if (result.PARAM_REGRA_1 != null)
                    {
                        query = query.Replace("@@DQ_PARAM_REGRA_1", result.PARAM_REGRA_1);
                    }

                    return query;
                }
            }
            finally
            {
                // Only the command is disposed here. The connection belongs to the context.
                command.Dispose();
            }
        }

        /// <summary>
        /// Builds the queries for several rules and maps each rule id to its SQL. It clears
        /// exceptionList first, and a rule whose build throws gets a message there while the other
        /// rules still run.
        /// </summary>
        public Dictionary<Guid, string> GetQueryRegra(Guid[] regras)
        {
            Dictionary<Guid, string> lstValores = new Dictionary<Guid, string>();
            exceptionList = new Dictionary<Guid, List<string>>();

            foreach (var codRegra in regras)
            {
                try
                {
                    // Blocks on the async lookup through .Result. A failure arrives as an
                    // AggregateException, so the message is taken from InnerException below.
                    var res = GetQueryRegra(codRegra);
                    if (res != null)
                    {
                        lstValores.Add(codRegra, res.Result);
                    }
                }
                catch (Exception slg)
                {
                    string msgerror = "";
                    if (exceptionList.ContainsKey(codRegra) && exceptionList[codRegra] == null)
                    {
                        exceptionList[codRegra] = new List<string>();
                    }
                    else
                    {
                        exceptionList.Add(codRegra, new List<string>());
                    }

                    if (slg.InnerException == null)
                    {
                        msgerror = slg.Message;
                    }
                    else
                    {
                        msgerror = slg.InnerException.Message;
                    }

                    exceptionList[codRegra].Add(msgerror);
                }
            }

            return lstValores;
        }

        /// <summary>
        /// Sets FLG_COORD_IN_UF_BRAZIL and DADOS on a row by checking whether its coordinates fall
        /// inside any polygon of its state. It reads the polygon file again on every call.
        /// </summary>
        public ResultDataQuality VerificaCoordenadasPropriedade(ResultDataQuality propriedade)
        {
            var jsonFilePath = Path.Combine(AppContext.BaseDirectory, "JSON/poligonos_uf.json");

            // When the file is missing, the row comes back unchanged with a null flag, so it still
            // counts as a problem.
            if (!File.Exists(jsonFilePath))
            {
                Console.WriteLine("Arquivo JSON de polígonos não encontrado: " + jsonFilePath);
                return propriedade;
            }

            using var r = new StreamReader(jsonFilePath);
            var json = r.ReadToEnd();
            // Maps each state abbreviation to its polygons. Each polygon is a list of [x, y]
            // pairs, with x being longitude and y latitude.
            var poligos = JsonConvert.DeserializeObject<Dictionary<String, IEnumerable<IEnumerable<IEnumerable<float>>>>>(json);

            var cordenada = new List<float?>();
            try
            {
                // A missing latitude or longitude sets the flag to false with the not-registered
                // text, so the row stays a problem.
                if (propriedade.DSC_LATITUDE == null || propriedade.DSC_LONGITUDE == null)
                {
                    propriedade.DADOS = "Não Cadastrado";
                    propriedade.FLG_COORD_IN_UF_BRAZIL = false;
                    return propriedade;
                }
                // Longitude is added first and latitude second, so Inside reads them as x and y to
                // match the polygon pairs. Dots are changed to commas before parsing, and text
                // that does not parse is caught below and handled the same way as a missing value.
                cordenada.Add(float.Parse(propriedade.DSC_LONGITUDE.Replace('.', ',')));
                cordenada.Add(float.Parse(propriedade.DSC_LATITUDE.Replace('.', ',')));
            }
            catch (Exception)
            {
                propriedade.DADOS = "Não Cadastrado";
                propriedade.FLG_COORD_IN_UF_BRAZIL = false;
                return propriedade;
            }

            // A point inside any polygon of the state is enough. DADOS is overwritten with the
            // error text either way, but rows flagged true are filtered out before they are shown
            // or saved. A row with no state, or a state without polygons, checks none and keeps
            // its null flag, so it stays an inconsistency.
            foreach (var item in poligos.GetValueOrDefault(propriedade.SIGLA_UF ?? "") ?? [])
            {
                // The first polygon checked moves the flag from null to false. After that, any
                // polygon that contains the point sets it to true, and later polygons never set it
                // back to false.
                propriedade.DADOS = propriedade.DSC_LATITUDE + ", " + propriedade.DSC_LONGITUDE + " / Formato incorreto ou fora dos limites da UF ou País Cadastrado.";
                if (propriedade.FLG_COORD_IN_UF_BRAZIL == null)
                {
                    propriedade.FLG_COORD_IN_UF_BRAZIL = false;
                }

                if (Inside(cordenada, item))
                {
                    propriedade.FLG_COORD_IN_UF_BRAZIL = true;
                }
            }
            return propriedade;
        }

        /// <summary>
        /// Returns whether the point (x, y) lies inside the polygon vs. A horizontal ray from the
        /// point crosses the polygon's edges, and an odd number of crossings means inside. For the
        /// square (0,0), (10,0), (10,10), (0,10) and the point (5,5), only the edge from (10,0) to
        /// (10,10) is crossed, so the result is true.
        /// </summary>
        public bool Inside(List<float?> point, IEnumerable<IEnumerable<float>> vs)
        {
            // ray-casting algorithm

            var x = point.FirstOrDefault();
            // LastOrDefault gives the second coordinate because the list holds exactly two values,
            // longitude then latitude.
            var y = point.LastOrDefault();

            var inside = false;
            // j starts at the last vertex, so the first edge checked is the one that closes the
            // polygon, from the last point back to the first.
            for (int i = 0, j = vs.Count() - 1; i < vs.Count(); j = i++)
            {
                var xi = vs.ToArray()[i].ToArray()[0];
                var yi = vs.ToArray()[i].ToArray()[1];

                var xj = vs.ToArray()[j].ToArray()[0];
                var yj = vs.ToArray()[j].ToArray()[1];

                // An edge counts only when it spans the point's y. For a horizontal edge the first
                // test is false, so the division by (yj - yi) is never reached.
                var intersect = ((yi > y) != (yj > y))
                    && (x < (xj - xi) * (y - yi) / (yj - yi) + xi);
                if (intersect) inside = !inside;
            }

            return inside;
        }
    }
}
