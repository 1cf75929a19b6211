/*
 * Maps the Propriedade entity onto the existing PROPRIEDADE table. It gives explicit names for the
 * table, key, indexes, columns and foreign-key constraints so they match the existing database,
 * and it sets text sizes, Unicode handling and decimal precision per column. It also links the
 * lookup foreign keys (municipality, main crop, commercial product, production system, address
 * type, state and regional) to their navigation properties and to the inverse Propriedades
 * collections.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PropriedadeConfigurations
{
    internal class PropriedadeConfiguration : EntityBaseConfiguration<Propriedade>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<Propriedade> builder)
        {
            builder.ToTable("PROPRIEDADE");

            // The primary key is RowId, not CodPropriedade; CodPropriedade is mapped below as an
            // ordinary column.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.PROPRIEDADE");

            // Index names are given explicitly instead of using EF's generated names. CodUF is
            // indexed as IX_NUM_UF because that property maps to column NUM_UF below.
            builder.HasIndex(x => x.CodMunicipio).HasDatabaseName("IX_CD_MUNICIPIO");
            builder.HasIndex(x => x.CodCulturaPrincipal).HasDatabaseName("IX_COD_CULTURA_PRINCIPAL");
            builder.HasIndex(x => x.CodProdComercializacao).HasDatabaseName("IX_COD_PROD_COMERCIALIZACAO");
            builder.HasIndex(x => x.CodSistemaProd).HasDatabaseName("IX_COD_SISTEMA_PROD");
            builder.HasIndex(x => x.CodTipoEndereco).HasDatabaseName("IX_COD_TIPO_ENDERECO");
            builder.HasIndex(x => x.CodUF).HasDatabaseName("IX_NUM_UF");

            // Property names and column prefixes differ (for example CodMunicipio maps to
            // CD_MUNICIPIO, while CodCulturaPrincipal keeps COD_), so each column is named
            // explicitly instead of relying on convention. CdOriMunicipio and NumOriUf get only a
            // column name and no relationship.
            builder.Property(x => x.CdOriMunicipio).HasColumnName("CD_ORI_MUNICIPIO");
            builder.Property(x => x.CodCulturaPrincipal).HasColumnName("COD_CULTURA_PRINCIPAL");
            builder.Property(x => x.CodMunicipio).HasColumnName("CD_MUNICIPIO");
            builder.Property(x => x.CodProdComercializacao).HasColumnName("COD_PROD_COMERCIALIZACAO");
            builder.Property(x => x.CodProdutorRezolve).HasColumnName("CD_PRODUTOR_REZOLVE");
            builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
            builder.Property(x => x.CodPropriedadeRezolve).HasColumnName("CD_PROPRIEDADE_REZOLVE");
            builder.Property(x => x.CodRegional).HasColumnName("CD_REGIONAL");
            builder.Property(x => x.CodSindicatoRezolve).HasColumnName("CD_SINDICATO_REZOLVE");
            builder.Property(x => x.CodSistemaProd).HasColumnName("COD_SISTEMA_PROD");
            builder.Property(x => x.CodTecnicoRezolve).HasColumnName("CD_TECNICO_REZOLVE");
            builder.Property(x => x.CodTipoEndereco).HasColumnName("COD_TIPO_ENDERECO");
            builder.Property(x => x.CodUF).HasColumnName("NUM_UF");
            // IsUnicode(false) maps the property to a non-Unicode varchar-style column on SQL
            // Server, and HasMaxLength sets that column's size; most text columns in this mapping
            // follow this pattern.
            builder.Property(x => x.CoInscricaoRural)
                .HasColumnName("CO_INSCRICAO_RURAL")
                .IsUnicode(false)
                .HasMaxLength(50);
            builder.Property(x => x.DsBairro)
                .HasColumnName("DS_BAIRRO")
                .IsUnicode(false)
                .HasMaxLength(50);
            // DscCar leaves Unicode at its default, so it maps to a Unicode column of up to 100
            // characters. NuCnpj and NumDap are mapped the same way.
            builder.Property(x => x.DscCar)
                .HasColumnName("DSC_CAR")
                .HasMaxLength(100);
            builder.Property(x => x.DscComoChegar)
                .HasColumnName("DSC_COMO_CHEGAR")
                .IsUnicode(false)
                .HasMaxLength(2000);
            builder.Property(x => x.DscEmail)
                .HasColumnName("DSC_EMAIL")
                .IsUnicode(false)
                .HasMaxLength(120);
            builder.Property(x => x.DsCidade)
                .HasColumnName("DS_CIDADE")
                .IsUnicode(false)
                .HasMaxLength(80);
            builder.Property(x => x.DscInscricao)
                .HasColumnName("DSC_INSCRICAO")
                .IsUnicode(false)
                .HasMaxLength(30);
            builder.Property(x => x.DscLatitude)
                .HasColumnName("DSC_LATITUDE")
                .IsUnicode(false)
                .HasMaxLength(20);
            builder.Property(x => x.DscLongitude)
                .HasColumnName("DSC_LONGITUDE")
                .IsUnicode(false)
                .HasMaxLength(20);
            builder.Property(x => x.DscNumero)
                .HasColumnName("DSC_NUMERO")
                .IsUnicode(false)
                .HasMaxLength(20);
            builder.Property(x => x.DsComplemento)
                .HasColumnName("DS_COMPLEMENTO")
                .IsUnicode(false)
                .HasMaxLength(120);
            builder.Property(x => x.DscReferencia)
                .HasColumnName("DSC_REFERENCIA")
                .IsUnicode(false)
                .HasMaxLength(255);
            builder.Property(x => x.DscResponsavel)
                .HasColumnName("DSC_RESPONSAVEL")
                .IsUnicode(false)
                .HasMaxLength(120);
            builder.Property(x => x.DsLogradouro)
                .HasColumnName("DS_LOGRADOURO")
                .IsUnicode(false)
                .HasMaxLength(120);
            builder.Property(x => x.NmImovel)
                .HasColumnName("NM_IMOVEL")
                .IsUnicode(false)
                .HasMaxLength(60);
            // decimal(12, 2) holds ten integer digits and two decimals, so the largest storable
            // area is 9999999999.99, and a value such as 10.125 cannot be kept at full precision.
            builder.Property(x => x.NuAreaArrendada)
                .HasColumnName("NU_AREA_ARRENDADA")
                .HasColumnType("decimal(12, 2)");
            builder.Property(x => x.NuAreaPropriedade)
                .HasColumnName("NU_AREA_PROPRIEDADE")
                .HasColumnType("decimal(12, 2)");
            // Nine characters fit a CEP written with its hyphen, as in "12345-678".
            builder.Property(x => x.NuCep)
                .HasColumnName("NU_CEP")
                .IsUnicode(false)
                .HasMaxLength(9);
            // Eighteen characters fit a CNPJ written with its punctuation, as in
            // "12.345.678/0001-90".
            builder.Property(x => x.NuCnpj)
                .HasColumnName("NU_CNPJ")
                .HasMaxLength(18);
            builder.Property(x => x.NuIdIncra)
                .HasColumnName("NU_ID_INCRA")
                .IsUnicode(false)
                .HasMaxLength(13);
            builder.Property(x => x.NuIdReceita)
                .HasColumnName("NU_ID_RECEITA")
                .IsUnicode(false)
                .HasMaxLength(11);
            builder.Property(x => x.NumDap)
                .HasColumnName("NUM_DAP")
                .HasMaxLength(30);
            builder.Property(x => x.NumOriUf).HasColumnName("NUM_ORI_UF");
            builder.Property(x => x.NumTelefone)
                .HasColumnName("NUM_TELEFONE")
                .IsUnicode(false)
                .HasMaxLength(18);

            // Neither the database nor EF generates RowId, so code that adds a Propriedade must
            // assign it first. Two new entities left with the same default key value collide when
            // both are tracked.
            builder.Property(x => x.RowId).ValueGeneratedNever();

            // No principal key is named, so this foreign key and the ones below point at the
            // primary key of the related entity. Each WithMany call fills that entity's
            // Propriedades collection, and the constraint names match the existing database.
            builder.HasOne(d => d.CodMunicipioNavigation).WithMany(p => p.Propriedades)
                .HasForeignKey(x => x.CodMunicipio)
                .HasConstraintName("FK_dbo.PROPRIEDADE_dbo.MUNICIPIO_CD_MUNICIPIO");

            builder.HasOne(d => d.CodCulturaPrincipalNavigation).WithMany(p => p.Propriedades)
                .HasForeignKey(x => x.CodCulturaPrincipal)
                .HasConstraintName("FK_dbo.PROPRIEDADE_dbo.CULTURA_COD_CULTURA_PRINCIPAL");

            builder.HasOne(d => d.CodProdComercializacaoNavigation).WithMany(p => p.Propriedades)
                .HasForeignKey(x => x.CodProdComercializacao)
                .HasConstraintName("FK_dbo.PROPRIEDADE_dbo.PISCI_PRODUTO_COMERCIALIZACAO_COD_PROD_COMERCIALIZACAO");

            builder.HasOne(d => d.CodSistemaProdNavigation).WithMany(p => p.Propriedades)
                .HasForeignKey(x => x.CodSistemaProd)
                .HasConstraintName("FK_dbo.PROPRIEDADE_dbo.PISCI_SISTEMA_PROD_COD_SISTEMA_PROD");

            builder.HasOne(d => d.CodTipoEnderecoNavigation).WithMany(p => p.Propriedades)
                .HasForeignKey(x => x.CodTipoEndereco)
                .HasConstraintName("FK_dbo.PROPRIEDADE_dbo.TIPO_ENDERECO_COD_TIPO_ENDERECO");

            // The state navigation is resolved through CodUF, which is stored in column NUM_UF.
            builder.HasOne(d => d.NumUFNavigation).WithMany(p => p.Propriedades)
                .HasForeignKey(x => x.CodUF)
                .HasConstraintName("FK_dbo.PROPRIEDADE_dbo.UNIDADE_FEDERACAO_NUM_UF");

            // CodRegional gets its column name earlier in the mapping but no index name, unlike
            // the other lookup keys above.
            builder.HasOne(d => d.CodRegionalNavigation).WithMany(p => p.Propriedades)
                .HasForeignKey(x => x.CodRegional)
                .HasConstraintName("FK_dbo.PROPRIEDADE_dbo.REGIONAL_COD_REGIONAL");
        }
    }
}
