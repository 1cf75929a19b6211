/*
 * Builds breeding, drying-off, weighing and herd-listing reports for the animals of one property.
 * Each method runs a fixed SQL Server query through _repository.RawSqlQueryAsync and wraps the
 * rows in a DxDataGridDto, filling only its data property. Every method follows the same order:
 * take the property id, fill open date bounds for period reports, bind values as SqlParameter
 * objects, run the query, and return. Gestation and drying-off offsets come from CommonConsts and
 * are added in SQL with DATEADD. Every query skips animals whose DAT_EXCLUSAO is set, and most
 * also drop animals flagged dead, slaughtered, sold or stillborn.
 */
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Consts;
using Microsoft.Data.SqlClient;

namespace SolvoRa.Application.Services;

internal partial class RelatoriosService : IRelatoriosService
{
    /// <summary>
    /// Lists the females expected to give birth, one row per animal, with the latest expected birth
    /// first.
    /// </summary>
    public async Task<DxDataGridDto<AnimaisAParirDto>> AnimaisAParir(Guid idPropriedade)
    {
        var ROWID_PROPRIEDADE = idPropriedade;
        // The LEFT JOIN to PARTO plus P.DAT_PARTO IS NULL keeps only coverages with no recorded
        // birth. A birth is matched to its coverage by sharing the same ROWID, as every PARTO join
        // in this class assumes. DISTINCT is needed because a female with several such coverages
        // yields one joined row per coverage. Every selected value is computed per animal, so
        // those rows are identical and collapse into one. ULTIMO_PARTO falls back to
        // ANIMAL.DAT_ULTIMO_PARTO when no birth row exists. The filters on A also drop coverages
        // with no matching animal.
        var sql = 
$@"SELECT DISTINCT 
                    A.DSC_IDENTIFICACAO,
	                A.NM_ANIMAL, 
	                CAT.DSC_NOME AS CATEGORIA_ANIMAL,
	                (SELECT MAX(COB.DAT_COBERTURA) FROM COBERTURA JOIN COBERTURA COB ON COB.COD_FEMEA = A.ROWID WHERE COB.COD_FEMEA = A.ROWID) AS ULTIMA_COBERTURA,
	                (SELECT CASE WHEN MAX(P.DAT_PARTO) IS NULL THEN (SELECT MAX(A2.DAT_ULTIMO_PARTO) FROM ANIMAL A2 WHERE A2.ROWID = A.ROWID AND DAT_ULTIMO_PARTO IS NOT NULL) ELSE MAX(P.DAT_PARTO) END
		                FROM PARTO P 
		                JOIN COBERTURA COB ON P.ROWID = COB.ROWID AND COB.COD_FEMEA = A.ROWID) AS ULTIMO_PARTO,
	                DATEADD(DAY,@DIAS_GESTACAO,(SELECT MAX(DAT_COBERTURA) FROM COBERTURA WHERE COD_FEMEA = A.ROWID)) AS PREVISAO_PARTO
                FROM COBERTURA C
                LEFT JOIN PARTO P ON P.ROWID = C.ROWID
                LEFT JOIN ANIMAL A ON A.ROWID = C.COD_FEMEA
                JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
                WHERE P.DAT_PARTO IS NULL
	                AND A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
	                AND C.COD_SITUACAO_COBERTURA = '725D68A2-FC28-49DC-9E74-E234C34E97B1'
	                AND C.DAT_EXCLUSAO IS NULL
	                AND A.FLG_SEXO = 'F'
                    AND A.DAT_EXCLUSAO IS NULL
                    AND A.FLG_ANIMAL_MORTO = 0
                    AND A.FLG_ANIMAL_ABATE = 0
                    AND A.FLG_ANIMAL_VENDIDO = 0
                    AND A.FLG_NATIMORTO = 0
                ORDER BY PREVISAO_PARTO DESC";
        // Values are bound as parameters rather than placed in the SQL text. The gestation length
        // is passed so DATEADD can add it to the last coverage date.
        var parameters = new[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", ROWID_PROPRIEDADE),
            new SqlParameter("@DIAS_GESTACAO", CommonConsts.DIAS_GESTACAO),
        };

        // The query's column aliases are expected to line up with the DTO's property names.
        var dados = await _repository.RawSqlQueryAsync<AnimaisAParirDto>(
            sql, 
            parameters
        );

        return new DxDataGridDto<AnimaisAParirDto>
        {
            data = dados
        };
        
    }
    
    /// <summary>
    /// Lists the coverages of the property's females whose coverage date falls within the period,
    /// inclusive at both ends, ordered oldest first.
    /// </summary>
    public async Task<DxDataGridDto<AnimaisCobertosPorPeriodoDto>> AnimaisCobertosPorPeriodo(
        FilterPeriodoBaseDto dto
    )
    {
        var ROWID_PROPRIEDADE = dto.COD_PROPRIEDADE;

        // A missing start date becomes 1900-01-01 and a missing end date the latest representable
        // date, so either end can be left open.
        dto.DAT_INICIAL ??= new DateTime(1900, 1, 1);
        // The defaults are written back into the caller's dto, so the caller sees them after the
        // call.
        dto.DAT_FINAL ??= DateTime.MaxValue;

        // TIPO_COBERTURA maps FLG_INSEMINACAO_ARTIFICIAL values 0 to 3 to text labels, and any
        // other value to an empty string. The inner join to ANIMAL R on COD_MACHO drops coverages
        // that have no male animal, and R.NM_ANIMAL supplies the REPRODUTOR name.
        var sql = 
$@"SELECT 
                        A.DSC_IDENTIFICACAO,
		                A.COD_ANIMAL, 
		                A.NM_ANIMAL, 
		                CAT.DSC_NOME AS CATEGORIA_ANIMAL, 
		                CASE COB.FLG_INSEMINACAO_ARTIFICIAL 
		                    WHEN 0 THEN 'Monta Natural'
		                    WHEN 1 THEN 'Inseminação'
		                    WHEN 2 THEN 'Transferência e embrião'
		                    WHEN 3 THEN 'FIV'
		                    ELSE '' END
	                    AS TIPO_COBERTURA,
		                R.NM_ANIMAL AS REPRODUTOR,
		                COB.DAT_COBERTURA AS DATA_COBERTURA
	                FROM ANIMAL A
	                JOIN COBERTURA COB ON COB.COD_FEMEA = A.ROWID
	                LEFT JOIN ANIMAL A2 ON COB.COD_MACHO = A2.ROWID
	                JOIN SITUACAO_COBERTURA S_COB ON S_COB.ROWID = COB.COD_SITUACAO_COBERTURA
	                JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
	                JOIN dbo.ANIMAL R ON R.ROWID = COB.COD_MACHO
	                WHERE (A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE)
                        AND A.DAT_EXCLUSAO IS NULL
                        AND COB.DAT_EXCLUSAO IS NULL
		                AND A.FLG_SEXO = 'F'
		                AND COB.DAT_COBERTURA >= @DATA_INICIAL AND COB.DAT_COBERTURA <= @DATA_FINAL
                    ORDER BY COB.DAT_COBERTURA";
        // .Date strips the time part, so both bounds are midnight of the chosen days.
        var parameters = new[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", ROWID_PROPRIEDADE),
            new SqlParameter("@DATA_INICIAL", dto.DAT_INICIAL.Value.Date),
            new SqlParameter("@DATA_FINAL", dto.DAT_FINAL.Value.Date),
        };

        var dados = await _repository.RawSqlQueryAsync<AnimaisCobertosPorPeriodoDto>(
            sql,
            parameters
        );

        return new DxDataGridDto<AnimaisCobertosPorPeriodoDto>
        {
            data = dados
        };
    }
    
    /// <summary>
    /// Same filtering as AnimaisCobertosPorPeriodo, but the period is applied to the diagnosis date
    /// and the situation name is returned as the diagnosis result.
    /// </summary>
    public async Task<DxDataGridDto<AnimaisDiagnosticadosPorPeriodoDto>> AnimaisDiagnosticadosPorPeriodo(
        FilterPeriodoBaseDto dto
    )
    {
        var ROWID_PROPRIEDADE = dto.COD_PROPRIEDADE;

        // Defaults mirror the other period reports and are also written back into dto.
        dto.DAT_INICIAL ??= new DateTime(1900, 1, 1);
        dto.DAT_FINAL ??= DateTime.MaxValue;
        
        // Coverages with no diagnosis date never match, because a NULL date fails both
        // comparisons. There is no ORDER BY, so row order is left to the database.
        var sql = 
$@"SELECT 
                            A.DSC_IDENTIFICACAO,
		                    A.NM_ANIMAL, 
		                    CAT.DSC_NOME AS CATEGORIA_ANIMAL, 
		                    COB.DAT_COBERTURA AS DATA_COBERTURA,
		                    COB.DAT_DIAGNOSTICO_COBERTURA AS DATA_DIAGNOSTICO,
		                    S_COB.DSC_NOME AS RESULTADO_DIAGNOSTICO
	                    FROM ANIMAL A
	                        JOIN COBERTURA COB ON COB.COD_FEMEA = A.ROWID
	                        LEFT JOIN ANIMAL A2 ON COB.COD_MACHO = A2.ROWID
	                        JOIN SITUACAO_COBERTURA S_COB ON S_COB.ROWID = COB.COD_SITUACAO_COBERTURA
	                        JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
	                    WHERE (A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE)
                        AND COB.DAT_EXCLUSAO IS NULL
                        AND A.DAT_EXCLUSAO IS NULL                    
		                AND A.FLG_SEXO = 'F'											/* Aptos a Cobertura tem que ser F�mea */
		                AND COB.DAT_DIAGNOSTICO_COBERTURA >= @DATA_INICIAL AND COB.DAT_DIAGNOSTICO_COBERTURA <= @DATA_FINAL";
        var parameters = new[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", ROWID_PROPRIEDADE),
            new SqlParameter("@DATA_INICIAL", dto.DAT_INICIAL.Value.Date),
            new SqlParameter("@DATA_FINAL", dto.DAT_FINAL.Value.Date),
        };

        var dados = await _repository.RawSqlQueryAsync<AnimaisDiagnosticadosPorPeriodoDto>(
            sql,
            parameters
        );

        return new DxDataGridDto<AnimaisDiagnosticadosPorPeriodoDto>
        {
            data = dados
        };
    }

    /// <summary>
    /// Lists confirmed-pregnant cows of one fixed category with their expected birth and drying-off
    /// dates, ordered by expected drying-off date.
    /// </summary>
    public async Task<DxDataGridDto<PrevisaoSecagemDto>> PrevisaoSecagem(Guid idPropriedade)
    {
        var ROWID_PROPRIEDADE = idPropriedade;
        // Both predictions start from the latest non-deleted coverage that has no non-deleted
        // birth. They add @DIAS_GESTACAO and @DIAS_SECAGEM days to it respectively. An animal
        // qualifies only if it has at least one coverage in the situation the query labels
        // pregnant with no birth yet. It must also not appear in SEMEN. The GROUP BY derived table
        // is read only for its COD_FEMEA column.
        var sql = 
            $@"SELECT 
                        A.DSC_IDENTIFICACAO,
	                    A.NM_ANIMAL,
	                    CAT.DSC_NOME AS CATEGORIA_ANIMAL,
	                    DATEADD(DAY,@DIAS_GESTACAO,(SELECT MAX(DAT_COBERTURA) FROM COBERTURA WHERE COD_FEMEA = A.ROWID AND DAT_EXCLUSAO IS NULL AND ROWID NOT IN (SELECT ROWID FROM PARTO WHERE DAT_EXCLUSAO IS NULL))) AS PREVISAO_PARTO,
	                    (DATEADD(DAY,@DIAS_SECAGEM,(SELECT MAX(DAT_COBERTURA) FROM COBERTURA WHERE COD_FEMEA = A.ROWID AND DAT_EXCLUSAO IS NULL AND ROWID NOT IN (SELECT ROWID FROM PARTO WHERE DAT_EXCLUSAO IS NULL)))) AS PREVISAO_SECAGEM
                    FROM ANIMAL A
                    JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
                    WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
						--AND DATEDIFF(month, a.DAT_NASCIMENTO, GETDATE()) >= 12 #TFS 5497
						AND A.COD_CATEGORIA_ANIMAL = 'DE1E6254-A23C-4890-BED9-CF4C3FDC613D'
                        AND A.DAT_EXCLUSAO IS NULL
                        AND A.FLG_ANIMAL_MORTO = 0 
                        AND A.FLG_ANIMAL_ABATE = 0
                        AND A.FLG_NATIMORTO = 0
                        AND A.FLG_ANIMAL_VENDIDO = 0
                        AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN WHERE DAT_EXCLUSAO IS NULL)
	                    /*Vacas com prenhez confirmada!*/
	                    AND A.ROWID IN (SELECT COD_FEMEA FROM(
										                    SELECT 
											                    C1.COD_FEMEA, MAX(C1.DAT_COBERTURA) DAT_COBERTURA
										                    FROM COBERTURA C1 
										                    WHERE C1.COD_SITUACAO_COBERTURA = '725D68A2-FC28-49DC-9E74-E234C34E97B1' /*Prenha*/
											                    AND C1.DAT_EXCLUSAO IS NULL
											                    AND C1.ROWID NOT IN (SELECT ROWID FROM PARTO WHERE DAT_EXCLUSAO IS NULL)
										                    GROUP BY C1.COD_FEMEA
										                    ) AS DADOS)
                    ORDER BY PREVISAO_SECAGEM";
        // Three parameters here: the property id and the two day offsets from CommonConsts used by
        // the DATEADD calls.
        var parameters = new[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", ROWID_PROPRIEDADE),
            new SqlParameter("@DIAS_GESTACAO", CommonConsts.DIAS_GESTACAO),
            new SqlParameter("@DIAS_SECAGEM", CommonConsts.DIAS_SECAGEM),
        };
        var dados = await _repository.RawSqlQueryAsync<PrevisaoSecagemDto>(
            sql,
            parameters
        );

        return new DxDataGridDto<PrevisaoSecagemDto>
        {
            data = dados
        };
    }
    
    /// <summary>
    /// Returns, for each living animal of the property with at least one non-deleted drying-off
    /// record, the date of its latest one.
    /// </summary>
    public async Task<DxDataGridDto<RelatorioUltimaSecagemDto>> RelatorioUltimaSecagem(Guid idPropriedade)
    {
        var ROWID_PROPRIEDADE = idPropriedade;
        
        // Grouping by the animal and category columns collapses all SECAGEM rows of one animal
        // into one row carrying MAX(DAT_SECAGEM). ORDER BY 3 sorts by the third selected column,
        // DSC_IDENTIFICACAO, descending.
        var sql = 
$@"SELECT 
	                         A.ROWID
	                        ,A.NM_ANIMAL
	                        ,A.DSC_IDENTIFICACAO
	                        ,CA.DSC_NOME AS CATEGORIA_ANIMAL
	                        ,MAX(S.DAT_SECAGEM) DATA_ULT_SECAGEM
                        FROM SECAGEM S
                            INNER JOIN ANIMAL A ON A.ROWID = S.COD_ANIMAL
                            INNER JOIN CATEGORIA_ANIMAL CA ON CA.ROWID = A.COD_CATEGORIA_ANIMAL
                        WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                            AND A.FLG_ANIMAL_ABATE = 0
                            AND A.FLG_ANIMAL_MORTO = 0
                            AND A.FLG_ANIMAL_VENDIDO = 0
                            AND A.FLG_NATIMORTO = 0
                            AND S.DAT_EXCLUSAO IS NULL
                            AND A.DAT_EXCLUSAO IS NULL
                        GROUP BY A.ROWID, A.NM_ANIMAL, A.DSC_IDENTIFICACAO, CA.DSC_NOME
                        ORDER BY 3 DESC";
        
        var parameters = new[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", ROWID_PROPRIEDADE),
        };
        var dados = await _repository.RawSqlQueryAsync<RelatorioUltimaSecagemDto>(
            sql,
            parameters
        );

        return new DxDataGridDto<RelatorioUltimaSecagemDto>
        {
            data = dados
        };
    }
    
    /// <summary>
    /// Lists every living, weighed animal not present in SEMEN, with its two most recent weighings
    /// and the daily gain between them, ordered by name.
    /// </summary>
    public async Task<DxDataGridDto<ControlePesagemDto>> ControlePesagem(Guid idPropriedade)
    {
        var ROWID_PROPRIEDADE = idPropriedade;
        // Each correlated subquery works on the animal's two latest non-deleted weighings (TOP 2
        // ordered by date descending). MIN of those dates is the previous weighing, and
        // PENULTIMO_PESO re-sorts them ascending to take the older weight.
        // DIF_DIAS_ULTIMAS_PESAGEM is DATEDIFF from the later to the earlier date, so it is
        // negative, hence ABS. GMD divides the weight difference by that day count, with NULL or 0
        // replaced by 1. For example, 300 then 330 kg thirty days apart gives -30, then 30, then
        // 30 / 30 = 1. A single weighing gives a gap of 0, a divisor of 1 and a GMD of 0.
        var sql = 
$@"SELECT 
	                        /*Campos Solicitados*/
	                        X.DSC_IDENTIFICACAO,
	                        X.NM_ANIMAL,
	                        X.CATEGORIA_ANIMAL,
                            X.PENULTIMA_PESAGEM,
                            x.PENULTIMO_PESO,
	                        X.ULTIMA_PESAGEM,
	                        x.ULTIMO_PESO,
	                        (X.ULTIMO_PESO - X.PENULTIMO_PESO) / CASE WHEN ISNULL(ABS(X.DIF_DIAS_ULTIMAS_PESAGEM),1) = 0 THEN 1 ELSE ISNULL(ABS(X.DIF_DIAS_ULTIMAS_PESAGEM),1) END AS GMD
	                        /*Fim Campos Solicitados*/
                        FROM (
	                        SELECT 
		                        A.COD_ANIMAL,
		                        A.DSC_IDENTIFICACAO,
		                        A.NM_ANIMAL,
		                        CAT.DSC_NOME AS CATEGORIA_ANIMAL,
		                        (SELECT MAX(DAT_PESAGEM) FROM PESAGEM WHERE A.ROWID = COD_ANIMAL AND DAT_EXCLUSAO IS NULL) AS ULTIMA_PESAGEM,
	                            (SELECT MIN(DAT_PESAGEM) FROM(SELECT TOP 2 X.DAT_PESAGEM FROM PESAGEM X WHERE COD_ANIMAL = A.ROWID AND X.DAT_EXCLUSAO IS NULL ORDER BY X.DAT_PESAGEM DESC) DADOS) AS PENULTIMA_PESAGEM,
		                        (SELECT TOP 1 VLR_PESO FROM(SELECT TOP 2 X.VLR_PESO FROM PESAGEM X WHERE COD_ANIMAL = A.ROWID AND X.DAT_EXCLUSAO IS NULL ORDER BY X.DAT_PESAGEM DESC) DADOS) AS ULTIMO_PESO,
		                        (SELECT TOP 1 VLR_PESO FROM(SELECT TOP 2 X.VLR_PESO, X.DAT_PESAGEM FROM PESAGEM X WHERE COD_ANIMAL = A.ROWID AND X.DAT_EXCLUSAO IS NULL ORDER BY X.DAT_PESAGEM DESC) DADOS ORDER BY DADOS.DAT_PESAGEM ASC) AS PENULTIMO_PESO,
		                        DATEDIFF( DAY,(SELECT MAX(DAT_PESAGEM) FROM(SELECT TOP 2 X.DAT_PESAGEM FROM PESAGEM X WHERE COD_ANIMAL = A.ROWID AND X.DAT_EXCLUSAO IS NULL ORDER BY X.DAT_PESAGEM DESC) DADOS),(SELECT MIN(DAT_PESAGEM) FROM(SELECT TOP 2 X.DAT_PESAGEM FROM PESAGEM X WHERE COD_ANIMAL = A.ROWID AND X.DAT_EXCLUSAO IS NULL ORDER BY X.DAT_PESAGEM DESC) DADOS)) AS DIF_DIAS_ULTIMAS_PESAGEM	
	                        FROM ANIMAL A
	                        JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
	                        WHERE (A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE)
		                        AND A.DAT_EXCLUSAO IS NULL
		                        AND CAT.DAT_EXCLUSAO IS NULL
		                        AND A.FLG_ANIMAL_MORTO = 0
		                        AND A.FLG_ANIMAL_ABATE = 0
		                        AND A.FLG_ANIMAL_VENDIDO = 0
                                AND A.FLG_NATIMORTO = 0
	                        AND A.ROWID IN (SELECT X.COD_ANIMAL FROM PESAGEM X WHERE X.DAT_EXCLUSAO IS NULL) /*Desconsiderando animais não pesados*/
	                        AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN WHERE DAT_EXCLUSAO IS NULL)
	                    ) AS X
	                    ORDER BY X.NM_ANIMAL";
        var parameters = new[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", ROWID_PROPRIEDADE),
        };
        var dados = await _repository.RawSqlQueryAsync<ControlePesagemDto>(
            sql,
            parameters
        );

        return new DxDataGridDto<ControlePesagemDto>
        {
            data = dados
        };
    }
    
    /// <summary>
    /// Lists abortion records whose coverage diagnosis date falls within the inclusive period, one
    /// row per ABORTO row joined to its coverage.
    /// </summary>
    public async Task<DxDataGridDto<ListagemAbortosDto>> ListagemAbortos(
        FilterPeriodoBaseDto dto
    )
    {
        var ROWID_PROPRIEDADE = dto.COD_PROPRIEDADE;

        // As in the other period reports, open bounds are filled and stored back into dto.
        dto.DAT_INICIAL ??= new DateTime(1900, 1, 1);
        dto.DAT_FINAL ??= DateTime.MaxValue;
        
        // MOTIVO_ABORTO joins all reason texts of one abortion into one string. FOR XML PATH('')
        // concatenates each ', ' + DSC_MOTIVO, and STUFF removes the first character of the
        // result. An abortion with no reasons gets NULL. The coverage must also be in the fixed
        // situation that the query labels as abortion.
        var sql = 
$@"SELECT 
                    A.DSC_IDENTIFICACAO,
		            A.NM_ANIMAL,
                    AB.DSC_ABORTO,
		            CAT.DSC_NOME					AS CATEGORIA_ANIMAL,
		            COB.DAT_DIAGNOSTICO_COBERTURA	AS DATA_DIAGNOSTICO_ABORTO,
		            stuff(
				            (
				            select cast(', ' as varchar(max)) + MOT.DSC_MOTIVO
				            FROM MOTIVO_ABORTO MOT
				            JOIN MOTIVOS_ABORTO mov on mov.COD_MOTIVO = MOT.ROWID
				            WHERE mov.COD_ABORTO = AB.ROWID
				            for xml path('')
				            ), 1, 1, '') AS MOTIVO_ABORTO
	            FROM ANIMAL A
	            JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL

	            JOIN COBERTURA	COB ON COB.COD_FEMEA = A.ROWID
	            JOIN ABORTO		AB	ON AB.COD_COBERTURA = COB.ROWID
	
	            WHERE COB.DAT_DIAGNOSTICO_COBERTURA >= @DATA_INICIAL AND COB.DAT_DIAGNOSTICO_COBERTURA <= @DATA_FINAL 
                    AND COB.DAT_EXCLUSAO IS NULL
                    AND A.DAT_EXCLUSAO IS NULL
		            AND (A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE)
		            AND COB.COD_SITUACAO_COBERTURA = 'C4516D9F-280A-4D4D-820B-2A805B61AE0B'; /*Aborto*/";
        var parameters = new[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", ROWID_PROPRIEDADE),
            new SqlParameter("@DATA_INICIAL", dto.DAT_INICIAL.Value.Date),
            new SqlParameter("@DATA_FINAL", dto.DAT_FINAL.Value.Date),
        };

        var dados = await _repository.RawSqlQueryAsync<ListagemAbortosDto>(
            sql,
            parameters
        );

        return new DxDataGridDto<ListagemAbortosDto>
        {
            data = dados
        };
    }
    
    /// <summary>
    /// Lists the property's living animals with their age in months, ordered by category name.
    /// </summary>
    public async Task<DxDataGridDto<ListagemCadastroAnimaisDto>> ListagemCadastroAnimais(Guid idPropriedade)
    {
        var ROWID_PROPRIEDADE = idPropriedade;

        // DATEDIFF(MONTH, ...) counts month boundaries crossed, not full months. An animal born on
        // the last day of a month shows 1 on the next day, and a NULL birth date gives NULL.
        // CONVERT returns the age as text. Any animal with a SEMEN row is excluded, whether or not
        // that row is deleted.
        var sql = 
            $@"SELECT 
                        A.DSC_IDENTIFICACAO,
	                    A.NM_ANIMAL,
	                    CAT.DSC_NOME AS CATEGORIA_ANIMAL,
	                    CONVERT(VARCHAR, DATEDIFF(MONTH, A.DAT_NASCIMENTO, SYSDATETIME())) AS IDADE_MESES
                    FROM ANIMAL A
                    JOIN CATEGORIA_ANIMAL CAT ON CAT.ROWID = A.COD_CATEGORIA_ANIMAL
                    WHERE A.COD_PROPRIEDADE = @ROWID_PROPRIEDADE
                        AND A.DAT_EXCLUSAO IS NULL
                        AND A.FLG_ANIMAL_MORTO = 0
                        AND A.FLG_ANIMAL_ABATE = 0
                        AND A.FLG_ANIMAL_VENDIDO = 0
                        AND A.FLG_NATIMORTO = 0
                        AND A.ROWID NOT IN (SELECT COD_ANIMAL FROM SEMEN)
                    ORDER BY CAT.DSC_NOME";
        
        var parameters = new[]
        {
            new SqlParameter("@ROWID_PROPRIEDADE", ROWID_PROPRIEDADE),
        };
        var dados = await _repository.RawSqlQueryAsync<ListagemCadastroAnimaisDto>(
            sql,
            parameters
        );

        return new DxDataGridDto<ListagemCadastroAnimaisDto>
        {
            data = dados
        };
    }
}
