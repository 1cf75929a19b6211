/*
 * Fills in the link of a CMS message from the check code of a data quality result, so the message
 * points to the screen where that problem can be fixed. The codes are grouped by the area of the
 * property's data they concern. Each group replaces the {{codPropriedade}} placeholder in one link
 * template with the result's property code. The message is changed in place and nothing is
 * returned.
 */
using SolvoRa.Application.Dtos.CmsDestinatario;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.CentralMensagens;
using Microsoft.AspNetCore.Identity;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System.Linq.Expressions;

namespace SolvoRa.Application.Services
{
    public partial class CmsService : ICmsService
    {
        #region PRIVATE
        /// <summary>
        /// The propriedade argument is read only for codes 8 to 10. The other codes take every
        /// value from inc.
        /// </summary>
        private void updateLinkDataquality(Domain.Entities.Propriedade.Propriedade propriedade, Domain.Entities.DataQuality.ResultDataQuality inc, CmsMensagem msg)
        {
            // Codes 6, 7, 11, 12, 20 and 37, and any code not listed, match no assignment. They
            // leave msg exactly as it was passed in, so any Link already set on it is kept.
            switch (inc.CODIGO)
            {
                //PROPRIEDADE
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 16:
                case 31:
                    // For example, with COD_PROPRIEDADE 42, every "{{codPropriedade}}" in the
                    // template becomes "42". All other text in the template is kept as it is.
                    msg.Link = CmsVerificacaoDataquality.EDIT_AREA_PROPRIEDADE.LINK.Replace("{{codPropriedade}}", inc!.COD_PROPRIEDADE.ToString());
                    break;
                    
                //HISTORICO PRODUTOR
                case 6: break;
                case 7: break;

                //PRODUTOR OU NOME DA PROPRIEDADE'
                case 8:
                case 9:
                case 10:
                    // Only these codes rewrite the message body, putting the property name in bold
                    // and then the producer name. Both values are HTML-encoded before they are
                    // concatenated.
                    msg.DscConteudo = "<b>" + System.Net.WebUtility.HtmlEncode(propriedade.NmImovel) + "</b><br>"
                        + " Produtor: " + System.Net.WebUtility.HtmlEncode(inc!.NM_PRODUTOR);
                    // These codes point to the property edit template rather than the area edit
                    // template used by codes 1 to 5, 16 and 31.
                    msg.Link = CmsVerificacaoDataquality.EDIT_PROPRIEDADE.LINK.Replace("{{codPropriedade}}", inc!.COD_PROPRIEDADE.ToString());
                    break;
                    
                //VISITA / PLANEJAMENTO VISITA
                case 11: break;
                case 12: break;

                case 13:
                case 28:
                case 29:
                case 30:
                    // Codes 13 and 28 to 30 share the planning list template.
                    msg.Link = CmsVerificacaoDataquality.LIST_PLANEJAMENTO.LINK.Replace("{{codPropriedade}}", inc!.COD_PROPRIEDADE.ToString());
                    break;
                    
                //REDE DE FATORES
                case 14:
                case 17:
                case 21:
                case 22:
                case 23:
                    msg.Link = CmsVerificacaoDataquality.EDIT_RD_PROPRIEDADE.LINK.Replace("{{codPropriedade}}", inc!.COD_PROPRIEDADE.ToString());                    
                    break;

                //INDICADORES
                case 15:
                    msg.Link = CmsVerificacaoDataquality.EDIT_IR_PROPRIEDADE.LINK.Replace("{{codPropriedade}}", inc!.COD_PROPRIEDADE.ToString());
                    break;
                    
                //FOTO
                case 18:
                case 19:
                case 24:
                case 25:
                case 26:
                case 27:
                    // Codes 18, 19 and 24 to 27 share the visit report list template. Code 20 sits
                    // in this group but sets no link.
                    msg.Link = CmsVerificacaoDataquality.LIST_REL_VISITA_PROP.LINK.Replace("{{codPropriedade}}", inc!.COD_PROPRIEDADE.ToString());
                    break;
                case 20: break;
                    
                //AREA INTERVENÇÃO + INTERVENÇAO
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                    msg.Link = CmsVerificacaoDataquality.AREA_INTERVENCAO.LINK.Replace("{{codPropriedade}}", inc!.COD_PROPRIEDADE.ToString());
                    break;

                //DASHBOARD
                case 37: break;
                case 38:
                case 39:
                    // This template is assigned without any replacement, so the link does not
                    // depend on the result's property code.
                    msg.Link = CmsVerificacaoDataquality.DASHBOARD_CALENDARIO.LINK;
                    break;
            }
        }
        #endregion
    }
}
