using System;

namespace SolvoRa.Domain.Constants
{
    /// <summary>
    /// Fixed keys of rows that must exist in the target database. ID_TIPO_MENSAGEM_DATAQUALITY is
    /// the "Dataquality" message type seeded by the synchronization. The DQOP group key is held
    /// nowhere in this code, so it stays a placeholder: a lookup through it fails until the real
    /// key is set.
    /// </summary>
    public static class ExternalConstants
    {
        public static readonly Guid ID_TIPO_MENSAGEM_DATAQUALITY = Guid.Parse("935C224C-198C-49A3-A934-004114408C4A");

        public static string ID_GRUPO_DQOP_GALMETIA = "ID_GRUPO_DQOP_GALMETIA_PLACEHOLDER";
    }
}
