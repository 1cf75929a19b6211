/*
 * Builds a TabelasParaExportarDto holding, for each table, the rows still pending synchronization.
 * PrepareExport walks every property of the DTO, takes its name as a table name, gets that table's
 * SELECT from SetCommandTextByTable and asks SQL Server to describe the result set's columns. For
 * tables carrying a tracking date column it runs the query on its own SqlConnection and copies
 * each row into an instance of a runtime type built by CreateDynamicType from those described
 * columns. Rows whose creation date, creator or reference date had to be replaced are sent as
 * dictionaries flagged BUGINCLUSAO instead of typed objects.
 */
using SolvoRa.Application.Dtos.Synchronization;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Newtonsoft.Json;
using System.Data;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;

namespace SolvoRa.Application.Services.Synchronization
{
    internal static class SynchronizationExport
    {
        /// <summary>
        /// Returns a DTO in which each table property that passed the column check holds a
        /// List&lt;object&gt; of pending rows; other properties keep whatever the DTO's constructor
        /// gave them. Any failure, a missing column included, stops the whole export and leaves as
        /// a plain Exception carrying only the inner message.
        /// </summary>
        public static async Task<TabelasParaExportarDto> PrepareExport(DatabaseFacade repositoryContextDatabase)
        {

            TabelasParaExportarDto sendSynchronization = new TabelasParaExportarDto();
            try
            {
                // Every public property of the DTO is read as a table name, so adding a property
                // adds a table to the export; that property must accept a List<object> or the
                // SetValue below throws.
                PropertyInfo[] tabelas = typeof(TabelasParaExportarDto).GetProperties();
                foreach (PropertyInfo tabela in tabelas)
                {

                    List<object> propertiesValues = new List<object>();
                    // The same query text is first described and then executed, which keeps the
                    // dynamic type's properties in line with the reader's columns.
                    var queryTable = SetCommandTextByTable(tabela);
                    // sys.dm_exec_describe_first_result_set reports the columns the query would
                    // return without running it, and EF Core sends the interpolated query text as
                    // a parameter. The CASE renames ROWID to RowId, and the Name and Type aliases
                    // must match ColumnInfo's property names.
                    var columns = await repositoryContextDatabase.SqlQuery<ColumnInfo>($@" SELECT 
                                    CASE 
                                        WHEN name = 'ROWID' THEN 'RowId' ELSE name
                                    END AS 'Name',
                                    system_type_name AS 'Type'
                                FROM 
                                    sys.dm_exec_describe_first_result_set({queryTable}, NULL, 0);").ToListAsync();

                    // Tables whose result set has none of the three tracking dates are not read at
                    // all, and their DTO property is left untouched.
                    if (columns.Any(x => x.Name == "DAT_ALTERACAO" || x.Name == "DAT_SINCRONIZACAO"
                                      || x.Name == "DAT_EXCLUSAO"))
                    {
                        // A separate connection is opened from the EF connection string for this
                        // raw reader, one per table, and the finally block below closes it.
                        SqlConnection newConnection = new SqlConnection(repositoryContextDatabase.GetConnectionString());
                        try
                        {
                            await newConnection.OpenAsync();
                            var fn = newConnection.CreateCommand();
                            fn.CommandText = queryTable;
                            SqlDataReader reader = await fn.ExecuteReaderAsync();
                            // The runtime type is named after the table and has one property per
                            // described column, so each of those names must also be found in the
                            // reader inside the loop.
                            Type dynamicType = CreateDynamicType(columns, tabela.Name);
                            PropertyInfo[] properties = dynamicType.GetProperties();
                            // Each row becomes one object; bugInclusao records, per row, whether
                            // any of the replacements below changed a value.
                            while (await reader.ReadAsync())
                            {
                                var obj = Activator.CreateInstance(dynamicType);
                                bool bugInclusao = false;
                                foreach (PropertyInfo property in properties)
                                {
                                    try
                                    {
                                        string propName = property.Name;
                                        // GetOrdinal throws IndexOutOfRangeException for an
                                        // unknown name; the described RowId still finds a ROWID
                                        // column because SqlDataReader falls back to a
                                        // case-insensitive match.
                                        object value = reader.GetValue(reader.GetOrdinal(propName));
                                        if (propName == "DAT_INCLUSAO")
                                        {
                                            // A creation year of 1900 or earlier counts as unset;
                                            // it falls back to DAT_ALTERACAO, or to the current
                                            // Brasilia time when that is null. A null DAT_INCLUSAO
                                            // is treated the same way.
                                            if (value == DBNull.Value || Convert.ToDateTime(value).Year <= 1900)
                                            {
                                                // DAT_ALTERACAO is read from the same row, so a
                                                // table reaching this branch without that column
                                                // throws IndexOutOfRangeException; BrasiliaTime.Now
                                                // is used only when that column holds NULL.
                                                value = reader.GetValue(reader.GetOrdinal("DAT_ALTERACAO")) != DBNull.Value
                                                        ? reader.GetValue(reader.GetOrdinal("DAT_ALTERACAO")) : BrasiliaTime.Now;
                                                bugInclusao = true;
                                            }
                                        }
                                        if (propName == "COD_USUARIO_INCLUSAO")
                                        {
                                            // A null or all-zero creator GUID is replaced by the
                                            // last editor when COD_USUARIO_ALTERACAO is in the
                                            // result set, and the replacement may itself be
                                            // null.
                                            if ((value == DBNull.Value || value.ToString() == "00000000-0000-0000-0000-000000000000")
                                                && columns.Any(x => x.Name == "COD_USUARIO_ALTERACAO"))
                                            {
                                                value = reader.GetValue(reader.GetOrdinal("COD_USUARIO_ALTERACAO"));
                                                bugInclusao = true;
                                            }
                                        }
                                        // A reference date with year 1900 or earlier keeps its
                                        // month but moves to day 1 of the current Brasilia-time
                                        // year; for example a month-7 value from before 1901
                                        // becomes day 1 of month 7 of this year. NULL stays as it
                                        // is.
                                        if (propName == "DAT_REFERENCIA" && value != DBNull.Value)
                                        {
                                            var dateValue = Convert.ToDateTime(value);
                                            if (dateValue.Year <= 1900)
                                            {
                                                value = new DateTime(BrasiliaTime.Now.Year, dateValue.Month, 1);
                                                bugInclusao = true;
                                            }
                                        }
                                        // SQL bit values arrive as bool and are stored as 1 or 0,
                                        // so such columns are exported as integers rather than
                                        // true or false.
                                        if (value is Boolean)
                                        {
                                            bool booleanValue = (bool)value;
                                            value = booleanValue ? 1 : 0;
                                        }
                                        // The generated properties accept any value here, and
                                        // DBNull.Value is stored as it is rather than turned into
                                        // null.
                                        property.SetValue(obj, value);
                                    }
                                    catch (IndexOutOfRangeException indexException)
                                    {
                                        // GetOrdinal's exception for an unknown column is rethrown
                                        // as a new IndexOutOfRangeException with the same message;
                                        // the catches further out turn it into a plain Exception.
                                        throw new IndexOutOfRangeException(indexException.Message);
                                    }
                                }
                                if (obj != null)
                                {
                                    // A row with a replaced value is flattened into a dictionary
                                    // so it can carry the extra BUGINCLUSAO key, which the
                                    // generated type has no property for; other rows go out as the
                                    // typed object.
                                    if (bugInclusao)
                                    {
                                        var dictionary = new Dictionary<string, object>();
                                        // Keys are the generated property names, so a flagged row
                                        // exposes the same fields as an unflagged one plus the
                                        // flag.
                                        foreach (PropertyInfo prop in obj.GetType().GetProperties())
                                        {
                                            if (prop.PropertyType == typeof(Boolean))
                                            {
                                                dictionary.Add(prop.Name, Convert.ToBoolean(prop.GetValue(obj)) ? 1 : 0);
                                            }
                                            else
                                                dictionary.Add(prop.Name, prop.GetValue(obj));
                                        }
                                        // Dictionary.Add throws on a duplicate key, so a described
                                        // column already named BUGINCLUSAO would make this call
                                        // throw.
                                        dictionary.Add("BUGINCLUSAO", true);
                                        propertiesValues.Add(dictionary);
                                    }
                                    else
                                        propertiesValues.Add(obj);
                                }
                            }
                        }
                        catch (Exception ex1)
                        {
                            // Any error while reading rows is rethrown as a plain Exception with
                            // the original message, and the outer catch wraps it once more the
                            // same way.
                            throw new Exception(ex1.Message);
                        }
                        finally
                        {
                            // Closing only when open also covers the case where OpenAsync itself
                            // failed.
                            if (newConnection.State == ConnectionState.Open)
                            {
                                await newConnection.CloseAsync();
                            }
                        }
                        // Assigned only after every row was read; a table with no pending rows
                        // still gets an empty list.
                        tabela.SetValue(sendSynchronization, propertiesValues);
                    }

                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return sendSynchronization;
        }

        /// <summary>
        /// Builds the SELECT for one table from the DTO property's name. The default takes every
        /// column of [dbo].[name] and keeps rows changed or deleted after their last sync, or never
        /// synced; since a comparison with NULL is not true, a row with a sync date but NULL
        /// DAT_ALTERACAO and DAT_EXCLUSAO is left out. The if blocks below replace this query for
        /// specific tables, each matched by exact name.
        /// </summary>
        private static string SetCommandTextByTable(PropertyInfo tabela)
        {
            string query = "SELECT * FROM [dbo].[" + tabela.Name + "] WHERE DAT_ALTERACAO > DAT_SINCRONIZACAO OR DAT_EXCLUSAO > DAT_SINCRONIZACAO OR DAT_SINCRONIZACAO IS NULL";
            // This and the following overrides wrap a column list in a derived table so the same
            // WHERE applies and ROWID can be aliased RowId; only the listed columns are exported.
            if (tabela.Name == "PROPRIEDADE_CULTURA_SECUNDARIA")
            {
                query = @"SELECT * FROM
                        (SELECT
                            ROWID as RowId,                   
                            COD_CULTURA,             
                            COD_PROPRIEDADE,         
                            COD_USUARIO_INCLUSAO,    
                            COD_USUARIO_ALTERACAO,   
                            COD_USUARIO_EXCLUSAO,    
                            DAT_INCLUSAO,            
                            DAT_ALTERACAO,           
                            DAT_SINCRONIZACAO,       
                            DAT_EXCLUSAO,            
                            COD_CULTURA_SECUNDARIA,  
                            ATIVO                   
                        FROM PROPRIEDADE_CULTURA_SECUNDARIA) AS #
                WHERE DAT_ALTERACAO > DAT_SINCRONIZACAO OR DAT_EXCLUSAO > DAT_SINCRONIZACAO OR DAT_SINCRONIZACAO IS NULL";
            }

            if (tabela.Name == "PROPRIEDADE_TECNICO")
            {
                query = @"SELECT * FROM
                        (SELECT 
                            ROWID as RowId,                               
                            COD_ATIVIDADE,                    
                            COD_COORDENADOR_AREA,             
                            COD_PRODUTOR,                     
                            COD_PROJETO,                      
                            COD_PROPRIEDADE,                  
                            COD_USUARIO_SUPERVISOR,           
                            COD_USUARIO_TECNICO,              
                            COD_USUARIO_INCLUSAO,             
                            COD_USUARIO_ALTERACAO,            
                            COD_USUARIO_EXCLUSAO,             
                            DAT_INICIO,                       
                            DAT_SOLICITACAO,                  
                            DAT_TERMINO,                      
                            DAT_INCLUSAO,                     
                            DAT_ALTERACAO,                    
                            DAT_SINCRONIZACAO,                
                            DAT_EXCLUSAO,                     
                            COD_PROPRIEDADE_TECNICO,          
                            ATIVO,                            
                            COD_TECNICO_REZOLVE,              
                            DSC_MOTIVO                       
                        FROM PROPRIEDADE_TECNICO) AS #
                WHERE DAT_ALTERACAO > DAT_SINCRONIZACAO OR DAT_EXCLUSAO > DAT_SINCRONIZACAO OR DAT_SINCRONIZACAO IS NULL";
            }
            if (tabela.Name == "ESCOLARIDADE")
            {
                query = @"SELECT
                                    *
                                FROM
                                    (
                                    SELECT
                                        COD_USUARIO,
                                        COD_FORMACAO_ACADEMICA,
                                        ROWID as RowId,
                                        DAT_INCLUSAO,
                                        DAT_ALTERACAO,
                                        DAT_EXCLUSAO,
                                        COD_USUARIO_INCLUSAO,
                                        COD_USUARIO_ALTERACAO,
                                        DAT_SINCRONIZACAO
                                    FROM
                                        ESCOLARIDADE) AS #
                                WHERE
                                    DAT_ALTERACAO > DAT_SINCRONIZACAO
                                    OR DAT_EXCLUSAO > DAT_SINCRONIZACAO
                                    OR DAT_SINCRONIZACAO IS NULL";
            }
            // This list has no COD_USUARIO_INCLUSAO column, so the creator replacement in
            // PrepareExport never applies to this table.
            if (tabela.Name == "PROPRIEDADE_USUARIO")
            {
                query = @"SELECT
                                    *
                                FROM
                                    (
                                    SELECT
                                        COD_PROPRIEDADE_USUARIO,
                                        COD_PROPRIEDADE,
                                        COD_USUARIO,
                                        COD_CATEGORIA,
                                        FLG_SEXO,
                                        ROWID as RowId,
                                        DAT_INCLUSAO,
                                        DAT_ALTERACAO,
                                        DAT_EXCLUSAO,
                                        DAT_SINCRONIZACAO,
                                        COD_USUARIO_ALTERACAO
                                    FROM
                                        PROPRIEDADE_USUARIO) AS #
                                WHERE
                                    DAT_ALTERACAO > DAT_SINCRONIZACAO
                                    OR DAT_EXCLUSAO > DAT_SINCRONIZACAO
                                    OR DAT_SINCRONIZACAO IS NULL";
            }
            if (tabela.Name == "FIP_POLIGONO")
            {
                query = @"SELECT
                            *
                        FROM
                            (
                            SELECT
                                COD_PROPRIEDADE,
                                FEATURE_JSON,
                                ROWID as RowId,
                                DAT_INCLUSAO,
                                DAT_ALTERACAO,
                                COD_USUARIO_INCLUSAO,
                                DAT_SINCRONIZACAO,
                                DAT_EXCLUSAO,
                                COD_USUARIO_ALTERACAO
                            FROM
                                FIP_POLIGONO) AS #
                        WHERE
                            DAT_ALTERACAO > DAT_SINCRONIZACAO
                            OR DAT_EXCLUSAO > DAT_SINCRONIZACAO
                            OR DAT_SINCRONIZACAO IS NULL";
            }
            // No user columns are selected, so only the date replacements can flag these rows.
            if (tabela.Name == "FIP_AREA_ESTRATEGIA")
            {
                query = @"SELECT
                                    *
                                FROM
                                    (
                                    SELECT
                                        COD_AREA,
                                        COD_ESTRATEGIA,
                                        FLG_RECOMENDACAO,
                                        ROWID as RowId,
                                        DAT_INCLUSAO,
                                        DAT_ALTERACAO,
                                        DAT_EXCLUSAO,
                                        DAT_SINCRONIZACAO
                                    FROM
                                        FIP_AREA_ESTRATEGIA) AS #
                                WHERE
                                    DAT_ALTERACAO > DAT_SINCRONIZACAO
                                    OR DAT_EXCLUSAO > DAT_SINCRONIZACAO
                                    OR DAT_SINCRONIZACAO IS NULL";
            }
            if (tabela.Name == "REL_VISITA_INDICADOR")
            {
                query = @"SELECT * FROM
                        (SELECT
                            DAT_PERIODO_INICIAL,
                            DAT_PERIODO_FINAL,
                            COD_VISITA,
                            COD_INDICADOR,
                            DSC_OBSERVACAO,
                            ROWID as 'RowId',
                            DAT_INCLUSAO,
                            DAT_ALTERACAO,
                            DAT_SINCRONIZACAO,
                            DAT_EXCLUSAO,
                            COD_USUARIO_INCLUSAO,
                            COD_USUARIO_ALTERACAO
                    FROM REL_VISITA_INDICADOR) AS #
                WHERE DAT_ALTERACAO > DAT_SINCRONIZACAO OR DAT_EXCLUSAO > DAT_SINCRONIZACAO OR DAT_SINCRONIZACAO IS NULL";
            }
            // Joins USUARIO1 with USUARIO on ROWID: name, CPF, e-mail and the inclusion, change
            // and sync dates come from USUARIO, while DAT_EXCLUSAO and the rest come from
            // USUARIO1. COD_REGIONAL is one regional reached through any of the user's properties,
            // picked by TOP 1 with no ORDER BY, or NULL when the user has no property link. ROWID
            // keeps its name here and becomes RowId only in the described columns, and with no
            // COD_USUARIO_ALTERACAO selected a missing creator is never replaced.
            if (tabela.Name == "USUARIO")
            {
                query = @"SELECT * FROM 
                                (
                                    SELECT 
                                    u.COD_USUARIO,
                                    u.ROWID,
                                    u.COD_ESTADO_CIVIL,
                                    u2.DSC_NOME,
                                    u2.NUM_CPF,
                                    u.NUM_RG,
                                    u.DSC_ORGAO_EMISSOR,
                                    u.DSC_NOME_MAE,
                                    u.DSC_NOME_PAI,
                                    u2.EMAIL as DSC_EMAIL,
                                    u2.EMAIL_CONFIRMED as  DSC_EMAIL_CONFIRMA,
                                    u.DAT_NASCIMENTO,
                                    u.FLG_SEXO,
                                    u.COD_UF_NASCIMENTO,
                                    u.COD_MUNICIPIO_NASCIMENTO,
                                    u2.DAT_INCLUSAO,
                                    u2.DAT_ALTERACAO,
                                    u2.DAT_SINCRONIZACAO,
                                    u.COD_USUARIO_INCLUSAO,
                                    (select top 1 r.COD_REGIONAL
                                    from PROPRIEDADE_USUARIO as pu
                                    inner join PROPRIEDADE p on p.ROWID = pu.COD_PROPRIEDADE 
                                    inner join REGIONAL r  on r.ROWID = p.CD_REGIONAL
                                    where u.ROWID = pu.COD_USUARIO ) as COD_REGIONAL,
                                    u.NUM_TELEFONE,
                                    u.NUM_CELULAR,
                                    u.DAT_EXCLUSAO
                                    FROM USUARIO1 as u
                                    inner join USUARIO u2 on u.ROWID=u2.ROWID	
                                ) AS #
                                WHERE DAT_ALTERACAO > DAT_SINCRONIZACAO OR DAT_EXCLUSAO > DAT_SINCRONIZACAO OR DAT_SINCRONIZACAO IS NULL";
            }
            // Swaps keys that point at lookup ROWIDs for those rows' codes from REGIONAL,
            // MUNICIPIO, UNIDADE_FEDERACAO, TIPO_ENDERECO, CULTURA, PISCI_SISTEMA_PROD and
            // PISCI_PRODUTO_COMERCIALIZACAO, and adds producer, activity and technician fields
            // through PROPRIEDADE_TECNICO and USUARIO. Every join is a left join, so a missing
            // match yields NULL, and a property with several PROPRIEDADE_TECNICO rows appears once
            // per such row.
            if (tabela.Name == "PROPRIEDADE")
            {
                query = @"SELECT * FROM 
                        ( SELECT
                         p.COD_PROPRIEDADE,
                         te.COD_TIPO_ENDERECO COD_TIPO_ENDERECO,
                         p.NU_CNPJ,
                         p.NU_ID_RECEITA,
                         p.NU_ID_INCRA,
                         p.NM_IMOVEL,
                         p.NU_CEP,
                         r.COD_REGIONAL as CD_REGIONAL,
                         m.COD_MUNICIPIO as CD_MUNICIPIO,
                         p.DS_LOGRADOURO,
                         p.DS_COMPLEMENTO,
                         p.DS_BAIRRO,
                         uf.NUM_UF as NUM_UF,
                         p.DSC_INSCRICAO,
                         p.NUM_DAP,
                         p.NUM_ORI_UF,
                         p.CD_ORI_MUNICIPIO,
                         p.DSC_COMO_CHEGAR,
                         p.CO_INSCRICAO_RURAL,
                         p.NUM_TELEFONE,
                         p.DSC_NUMERO,
                         up.COD_USUARIO as COD_USUARIO,
                         up.ROWID as COD_PRODUTOR,
                         a.ROWID as COD_ATIVIDADE,
                         ut.COD_USUARIO as COD_USUARIO_TECNICO,
                         cp.COD_CULTURA as COD_CULTURA_PRINCIPAL,
                         p.DSC_LATITUDE,
                         p.DSC_LONGITUDE,
                         p.DSC_CAR,
                         psp.COD_SISTEMA_PROD as COD_SISTEMA_PROD,
                         ppc.COD_PROD_COMERCIALIZACAO as COD_PROD_COMERCIALIZACAO,
                         p.RowId,
                         p.DAT_INCLUSAO,
                         p.DAT_EXCLUSAO,
                         p.DAT_ALTERACAO,
                         p.DAT_SINCRONIZACAO,
                         p.COD_USUARIO_INCLUSAO,
                         p.COD_USUARIO_ALTERACAO
                        FROM
                            PROPRIEDADE as p
                        left join REGIONAL r on
                            p.CD_REGIONAL = r.ROWID	
                        left join PROPRIEDADE_TECNICO pt on
                            p.ROWID = pt.COD_PROPRIEDADE
                        left join USUARIO ut on
                            pt.COD_USUARIO_TECNICO  = ut.ROWID
                        left join USUARIO up on
                            pt.COD_PRODUTOR  = up.ROWID
                        left join ATIVIDADE a on
                            pt.COD_ATIVIDADE = a.ROWID 
                        left join MUNICIPIO m on
                            p.CD_MUNICIPIO = m.ROWID
                        left join UNIDADE_FEDERACAO uf on
                            p.NUM_UF = uf.ROWID
                        left join TIPO_ENDERECO te on
                            p.COD_TIPO_ENDERECO = te.ROWID
                        left join CULTURA cp on
                            p.COD_CULTURA_PRINCIPAL = cp.ROWID
                        left join PISCI_SISTEMA_PROD psp on
                            p.COD_SISTEMA_PROD= psp.ROWID	
                        left join PISCI_PRODUTO_COMERCIALIZACAO ppc on
                            p.COD_PROD_COMERCIALIZACAO= ppc.ROWID) AS #
                WHERE DAT_ALTERACAO > DAT_SINCRONIZACAO OR DAT_EXCLUSAO > DAT_SINCRONIZACAO OR DAT_SINCRONIZACAO IS NULL";
            }
            Console.WriteLine("XXXXXXXXXXXXXXXXXXXXXXXXXXX: " + tabela.Name + " ---------- " + query);
            return query;
        }

        /// <summary>
        /// Emits a class named after the table with one public read-write property per described
        /// column, each backed by a private field named with an underscore and the lower-cased
        /// column name; PrepareExport fills these by reflection. A column whose entry, name or type
        /// is null gets no property, so its reader value is never copied.
        /// </summary>
        private static Type CreateDynamicType(List<ColumnInfo> columns, string typeName)
        {
            // Defines a new collectible dynamic assembly on every call; each table export creates
            // one more assembly, which can be unloaded once no longer referenced.
            AssemblyName assemblyName = new AssemblyName("DynamicTypes");
            AssemblyBuilderAccess assemblyBuilderAccess = AssemblyBuilderAccess.RunAndCollect;
            AssemblyBuilder assemblyBuilder = AssemblyBuilder.DefineDynamicAssembly(assemblyName, assemblyBuilderAccess);
            ModuleBuilder moduleBuilder = assemblyBuilder.DefineDynamicModule("DynamicTypesModule");
            TypeBuilder typeBuilder = moduleBuilder.DefineType(typeName, TypeAttributes.Public);

            foreach (ColumnInfo column in columns)
            {
                if (column == null || column.Type == null || column.Name == null)
                    continue;

                // The property's CLR type is derived from the SQL type name reported by the
                // describe query.
                Type clrType = GetClrType(column.Type);

                FieldBuilder fieldBuilder = typeBuilder.DefineField("_" + column.Name.ToLower(), clrType, FieldAttributes.Private);
                PropertyBuilder propertyBuilder = typeBuilder.DefineProperty(
                    column.Name,
                    PropertyAttributes.None,
                    clrType,
                    null);

                // The get_ and set_ names with SpecialName match the accessor layout that
                // reflection expects once they are bound to the property below.
                MethodBuilder getMethodBuilder = typeBuilder.DefineMethod(
                    "get_" + column.Name,
                    MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig,
                    clrType,
                    Type.EmptyTypes);

                ILGenerator getIl = getMethodBuilder.GetILGenerator();
                // Getter body: load this, read the backing field and return it.
                getIl.Emit(OpCodes.Ldarg_0);
                getIl.Emit(OpCodes.Ldfld, fieldBuilder);
                getIl.Emit(OpCodes.Ret);

                MethodBuilder setMethodBuilder = typeBuilder.DefineMethod(
                    "set_" + column.Name,
                    MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig,
                    null,
                    new Type[] { clrType });

                ILGenerator setIl = setMethodBuilder.GetILGenerator();
                // Setter body: load this and the incoming value, store the value into the backing
                // field and return.
                setIl.Emit(OpCodes.Ldarg_0);
                setIl.Emit(OpCodes.Ldarg_1);
                setIl.Emit(OpCodes.Stfld, fieldBuilder);
                setIl.Emit(OpCodes.Ret);

                // Without these bindings the property would have no accessors and
                // PropertyInfo.SetValue in PrepareExport would throw.
                propertyBuilder.SetGetMethod(getMethodBuilder);
                propertyBuilder.SetSetMethod(setMethodBuilder);

            }

            // CreateType completes the type; no members can be added to it after this call.
            return typeBuilder.CreateType();
        }

        /// <summary>
        /// With only a default branch, every SQL type name maps to object, so each generated
        /// property accepts any value. A null sqlType would throw at ToLower, which
        /// CreateDynamicType avoids by skipping such columns.
        /// </summary>
        private static Type GetClrType(string sqlType)
        {
            switch (sqlType.ToLower())
            {
                default:
                    return typeof(object);
            }
        }

        /// <summary>
        /// Row shape for the describe query; SqlQuery maps its Name and Type columns onto these
        /// properties by name, and Type holds SQL Server's system_type_name text.
        /// </summary>
        private class ColumnInfo
        {
            public string Name { get; set; }
            public string Type { get; set; }
        }
    }
}
