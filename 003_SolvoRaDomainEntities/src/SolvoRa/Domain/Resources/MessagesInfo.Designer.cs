namespace SolvoRa.Domain.Resources {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MessagesInfo {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessagesInfo() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache utilizada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SolvoRa.Domain.Resources.MessagesInfo", typeof(MessagesInfo).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usem essa classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Cultura não encontrada.
        /// </summary>
        public static string MSG_0001 {
            get {
                return ResourceManager.GetString("MSG_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ocorreu um erro ao invocar o Read&lt;T&gt;() : {0}.
        /// </summary>
        public static string MSG_0002 {
            get {
                return ResourceManager.GetString("MSG_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ocorreu uma excessão: {0}.
        /// </summary>
        public static string MSG_0003 {
            get {
                return ResourceManager.GetString("MSG_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A data início de entrega {0} e/ou data fim entrega {1} não existe..
        /// </summary>
        public static string MSG_0004 {
            get {
                return ResourceManager.GetString("MSG_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A chave de produção {0} não existe..
        /// </summary>
        public static string MSG_0005 {
            get {
                return ResourceManager.GetString("MSG_0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A consulta com o campo {0} não retornou resultados para os parâmetros passados..
        /// </summary>
        public static string MSG_0006 {
            get {
                return ResourceManager.GetString("MSG_0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O usuário não possui acesso a este item de menu..
        /// </summary>
        public static string MSG_0007 {
            get {
                return ResourceManager.GetString("MSG_0007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A licença para esse aplicativo já está em uso e sessão atual será encerrada. Para iniciar uma sessão, atualize a página e tente novamente..
        /// </summary>
        public static string MSG_0008 {
            get {
                return ResourceManager.GetString("MSG_0008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O campo {0} é obrigatório e não foi preenchido..
        /// </summary>
        public static string MSG_0009 {
            get {
                return ResourceManager.GetString("MSG_0009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A relação de {0} X {1} não pôde ser encontrada..
        /// </summary>
        public static string MSG_0010 {
            get {
                return ResourceManager.GetString("MSG_0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ocorreu um erro interno ao acessar o {0}..
        /// </summary>
        public static string MSG_0011 {
            get {
                return ResourceManager.GetString("MSG_0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ocorreu um erro interno ao retornar o total de imagens..
        /// </summary>
        public static string MSG_0012 {
            get {
                return ResourceManager.GetString("MSG_0012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Relação entre grupos de alimentação e peso já cadastrada..
        /// </summary>
        public static string MSG_0014 {
            get {
                return ResourceManager.GetString("MSG_0014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Registro {0} já cadastrado na base de dados, favor verificar..
        /// </summary>
        public static string MSG_0015 {
            get {
                return ResourceManager.GetString("MSG_0015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Nova chave gerada com sucesso..
        /// </summary>
        public static string MSG_0016 {
            get {
                return ResourceManager.GetString("MSG_0016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Os dados da UPA creche {0}, alterando o destino da entrega de {1} para {2}  foram alterados.
        ///A aplicação reiniciar quando necessário..
        /// </summary>
        public static string MSG_0017 {
            get {
                return ResourceManager.GetString("MSG_0017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O serial do banco de dados  está incorreto {0}, aplicativo não será acessado..
        /// </summary>
        public static string MSG_0018 {
            get {
                return ResourceManager.GetString("MSG_0018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Não foi possível efetuar o envio do email..
        /// </summary>
        public static string MSG_0019 {
            get {
                return ResourceManager.GetString("MSG_0019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A menor data é {0}.
        /// </summary>
        public static string MSG_0020 {
            get {
                return ResourceManager.GetString("MSG_0020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A maior data é {0}.
        /// </summary>
        public static string MSG_0021 {
            get {
                return ResourceManager.GetString("MSG_0021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O campo {0} está incorreto, favor verificar..
        /// </summary>
        public static string MSG_0022 {
            get {
                return ResourceManager.GetString("MSG_0022", resourceCulture);
            }
        }
    }
}
