/*
 * DataContract opt-in: only DataMember ATIVIDADE is serialized, keeping its offset.
 */
using System.Runtime.Serialization;

namespace SolvoRa.Application.Dtos.Common;

[DataContract]
public class UltimaSincronizacaoDto
{
    [DataMember]
    public DateTimeOffset? ATIVIDADE { get; set; }
}
