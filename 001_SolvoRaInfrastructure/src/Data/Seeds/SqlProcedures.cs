namespace SolvoRa.Infrastructure.Data.Seeds;

/// <summary>
/// Stored procedures the migrations create on SQL Server (they are not created on the SQLite
/// stand-in).
/// </summary>
internal static class SqlProcedures
{
    /// <summary>
    /// Executed value of each indicator for one property in a month range, read by
    /// PlanejamentoService as REL_INDICADORES_VALORES_1DTO (ID, NUMERO, INDICADOR, VALOR, UNIDADE):
    /// the average of the values recorded on that property's visits whose period overlaps the
    /// range, optionally narrowed to one indicator (COD_INDICADOR &lt;&gt; 0) and one harvest.
    /// </summary>
    public const string EXECUTAR_INDICADORES = @"
CREATE OR ALTER PROCEDURE EXECUTAR_INDICADORES
    @COD_TECNICO UNIQUEIDENTIFIER = NULL,
    @COD_ATIVIDADE UNIQUEIDENTIFIER = NULL,
    @COD_PROJETO UNIQUEIDENTIFIER = NULL,
    @COD_PROPRIEDADE UNIQUEIDENTIFIER,
    @ANO_INICIO INT,
    @ANO_FIM INT,
    @MES_INICIO INT,
    @MES_FIM INT,
    @FLG_RESGATE INT = 0,
    @NU_PERIODOS INT = 12,
    @MESMA_AMOSTRA INT = 0,
    @COD_INDICADOR INT = 0,
    @COD_SAFRA UNIQUEIDENTIFIER = NULL,
    @FLG_MODELO_ANTIGO BIT = NULL,
    @FLG_MOVIMENTACAO_CONCLUIDA BIT = NULL
AS
BEGIN
    SET NOCOUNT ON;

    DECLARE @DAT_INICIO DATE = DATEFROMPARTS(@ANO_INICIO, @MES_INICIO, 1);
    DECLARE @DAT_FIM DATE = EOMONTH(DATEFROMPARTS(@ANO_FIM, @MES_FIM, 1));

    SELECT ISNULL(I.COD_INDICADOR, 0) AS ID,
           I.NU_INDICADOR AS NUMERO,
           I.DSC_INDICADOR AS INDICADOR,
           AVG(RVI.VLR_INIDICADOR) AS VALOR,
           I.DSC_UNIDADE_MEDIDA AS UNIDADE
    FROM REL_VISITA_INDICADOR RVI
    INNER JOIN VISITA V ON V.ROWID = RVI.COD_VISITA
    INNER JOIN INDICADOR I ON I.ROWID = RVI.COD_INDICADOR
    WHERE V.COD_PROPRIEDADE = @COD_PROPRIEDADE
      AND V.DAT_EXCLUSAO IS NULL
      AND RVI.DAT_EXCLUSAO IS NULL
      AND RVI.DAT_PERIODO_INICIAL <= @DAT_FIM
      AND RVI.DAT_PERIODO_FINAL >= @DAT_INICIO
      AND (@COD_INDICADOR = 0 OR I.COD_INDICADOR = @COD_INDICADOR)
      AND (@COD_SAFRA IS NULL OR RVI.COD_SAFRA = @COD_SAFRA)
    GROUP BY I.COD_INDICADOR, I.NU_INDICADOR, I.DSC_INDICADOR, I.DSC_UNIDADE_MEDIDA;
END";
}
