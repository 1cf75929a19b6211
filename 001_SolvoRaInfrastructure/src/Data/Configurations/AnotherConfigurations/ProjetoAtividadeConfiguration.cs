/*
 * Maps ProjetoAtividade to the PROJETO_ATIVIDADE table, naming its two code columns and linking
 * each row to one Projeto and one Atividade through the ProjetoAtividade collections on both.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class ProjetoAtividadeConfiguration : EntityBaseConfiguration<ProjetoAtividade>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<ProjetoAtividade> builder)
    {
        builder.ToTable("PROJETO_ATIVIDADE");

        builder.Property(x => x.CodProjeto).HasColumnName("COD_PROJETO");

        builder.Property(x => x.CodAtividade).HasColumnName("COD_ATIVIDADE");

        // No constraint names are given here, so EF Core's default naming applies to both foreign
        // keys.
        builder.HasOne(d => d.Projeto)
            .WithMany(p => p.ProjetoAtividade)
            .HasForeignKey(x => x.CodProjeto);

        builder.HasOne(d => d.Atividade)
            .WithMany(p => p.ProjetoAtividade)
            .HasForeignKey(x => x.CodAtividade);
    }
}
