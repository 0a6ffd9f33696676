using System;
using System.Collections.Generic;
using System.Text;


namespace BRIRITOR.Printer.API.Printers
{
    /// <summary>
    /// Client for one printer family. Each public method builds a fresh command object, sends it to
    /// this printer through ICommand.Send and returns the reply cast back to the command's own
    /// type. Because every call builds a new object, no command state carries over from one call to
    /// the next.
    /// </summary>
    public class AplinkLCX : Printer, IPrinter
    {
        /// <summary>
        /// Address and port go unchanged to the Printer base, which every Send below is given as
        /// the target.
        /// </summary>
        public AplinkLCX(string ip, int port) : base(ip, port) { }

        /// <summary>
        /// This returns the fixed MRX72 type rather than GetType(), so subclasses overriding the
        /// commands still report the same value.
        /// </summary>
        public Type Type { get { return typeof(MRX72); } }

        /// <summary>
        /// Retorna a contagem interna de impressões impressas desde a última alteração da pasta de impressão.
        /// </summary>
        /// <returns>Instancia da classe Counters que representa a resposta do comando.</returns>
        public virtual Counters Counters()
        {
            // This uses "as" instead of a cast, so a reply of any other type comes back as null.
            // The other methods throw InvalidCastException in that case.
            return ((ICommand)new Counters()).Send(this) as Counters;
        }

        /// <summary>
        /// Retorna a listagem dos erros existentes na impressora.
        /// </summary>
        /// <returns>Instancia da classe ErrorList que representa a resposta do comando.</returns>
        public virtual ErrorList ErrorList()
        {
            // The cast throws InvalidCastException if Send returns anything but an ErrorList,
            // while a null reply passes through as null.
            return (ErrorList)((ICommand)new ErrorList()).Send(this);
        }

        /// <summary>
        /// Carrega o formato.
        /// </summary>
        /// <param name="xmlContent">Conteúdo do XML a ser carregado.</param>
        /// <returns>Instancia da classe Format que representa a resposta do comando.</returns>
        public virtual Format Format(string xmlContent)
        {
            // The XML text is assigned as given; nothing here parses or validates it before
            // sending.
            return (Format)((ICommand)new Format { Value = xmlContent }).Send(this);
        }

        /// <summary>
        /// Retorna a listagem dos formatos existentes na impressora.
        /// </summary>
        /// <returns>Instancia da classe FormatList que representa a resposta do comando.</returns>
        public virtual FormatList FormatList()
        {
            return (FormatList)((ICommand)new FormatList()).Send(this);
        }

        /// <summary>
        /// Aponta o encoding atual na impressora.
        /// </summary>
        /// <returns>Instancia da classe GetEncoding que representa a resposta do comando.</returns>
        public virtual GetEncoding GetEncoding()
        {
            return (GetEncoding)((ICommand)new GetEncoding()).Send(this);
        }

        /// <summary>
        /// Reporta o status da impressora.
        /// </summary>
        /// <returns>Instancia da classe GetStatus que representa a resposta do comando.</returns>
        public virtual GetStatus GetStatus()
        {
            return (GetStatus)((ICommand)new GetStatus()).Send(this);
        }

        /// <summary>
        /// Imprime um novo formato com seus variáveis se existir.
        /// </summary>
        /// <param name="format">Nome do formato.</param>
        /// <param name="quantity">Quantidade de impressões.</param>
        /// <param name="variables">Variáveis usadas no formato.</param>
        /// <returns>Instancia da classe Impr que representa a resposta do comando.</returns>
        public virtual Impr Impr(string format, int quantity, List<Variable> variables)
        {
            // All three fields are set in one initializer and none is checked here, so a zero or
            // negative quantity, or a null variable list, reaches the command unchanged.
            return (Impr)((ICommand)new Impr
            {
                Format = format,
                Quantity = quantity,
                Variables = variables
            }).Send(this);
        }

        /// <summary>
        /// Configura a impressora.
        /// </summary>
        /// <param name="config">Objeto com os parâmetros da configuração.</param>
        /// <returns>Instancia da classe PrintConfig que representa a resposta do comando.</returns>
        public virtual PrintConfig PrintConfig(PrintConfig config)
        {
            // The caller's own object is sent, not a new one, and the reply is cast back to
            // PrintConfig. A null config throws NullReferenceException at the Send call.
            return (PrintConfig)((ICommand)config).Send(this);
        }

        /// <summary>
        /// Configura a impressora.
        /// </summary>
        /// <param name="speed">Velocidade de impressão.</param>
        /// <param name="delay">Atraso inicial.</param>
        /// <param name="resolution">Resolução de impressão.</param>
        /// <param name="encoder">Ativa o encoder.</param>
        /// <param name="direction">Direção de impressão.</param>
        /// <param name="rotation">Rotação da impressão.</param>
        /// <returns>Instancia da classe PrintConfig que representa a resposta do comando.</returns>
        public virtual PrintConfig PrintConfig(int speed, int delay, int resolution, bool encoder, bool direction, bool rotation)
        {
            // This is the same command as the overload above, built from loose values. All six
            // fields are always assigned, so each flag is sent exactly as the caller passes it.
            return (PrintConfig)((ICommand)new PrintConfig
            {
                Speed = speed,
                Delay = delay,
                Resolution = resolution,
                Encoder = encoder,
                Direction = direction,
                Rotation = rotation
            }).Send(this);
        }

        /// <summary>
        /// Ativado pausa e retomada de impressão.
        /// </summary>
        /// <param name="status">true para ativar e false para desativar.</param>
        /// <returns>Instancia da classe PrintStatus que representa a resposta do comando.</returns>
        public virtual PrintStatus PrintStatus(bool status)
        {
            return (PrintStatus)((ICommand)new PrintStatus { Status = status }).Send(this);
        }

        /// <summary>
        /// Retorna o formato em IMPR.
        /// </summary>
        /// <returns>Instancia da classe PrintingFormat que representa a resposta do comando.</returns>
        public virtual PrintingFormat PrintingFormat()
        {
            return (PrintingFormat)((ICommand)new PrintingFormat()).Send(this);
        }

        /// <summary>
        /// Recarrega fontes da pasta de fontes.
        /// </summary>
        /// <returns>Instancia da classe ReloadFonts que representa a resposta do comando.</returns>
        public virtual ReloadFonts ReloadFonts()
        {
            return (ReloadFonts)((ICommand)new ReloadFonts()).Send(this);
        }

        /// <summary>
        /// Configura o encoding na impressora.
        /// </summary>
        /// <param name="encoding">Encoding.</param>
        /// <returns>Instancia da classe SetEncoding que representa a resposta do comando.</returns>
        public virtual SetEncoding SetEncoding(string encoding)
        {
            return (SetEncoding)((ICommand)new SetEncoding { Encoding = encoding }).Send(this);
        }

        /// <summary>
        /// Retorna a listagem de impressão de variáveis.
        /// </summary>
        /// <param name="format">Nome do formato.</param>
        /// <returns>Instancia da classe VariableList que representa a resposta do comando.</returns>
        public virtual VariableList VariableList(string format)
        {
            return (VariableList)((ICommand)new VariableList { Format = format }).Send(this);
        }

        /// <summary>
        /// Atualiza o sistema da impressora.
        /// </summary>
        /// <param name="path">Path do arquivo para atualizar.</param>
        /// <returns>Instancia da classe UpgradeLoader que representa a resposta do comando.</returns>
        public virtual UpgradeLoader UpgradeLoader(string path)
        {
            // The path is passed on as text; nothing here checks that the file exists before the
            // upgrade command goes out.
            return (UpgradeLoader)((ICommand)new UpgradeLoader { Path = path }).Send(this);
        }

        /// <summary>
        /// Retorna versão da de firmware atual.
        /// </summary>
        /// <returns>Instancia da classe BRIRITORVersion que representa a resposta do comando.</returns>
        public virtual BRIRITORVersion Version()
        {
            return (BRIRITORVersion)((ICommand)new BRIRITORVersion()).Send(this);
        }

        /// <summary>
        /// Deleta um formato da lista.
        /// </summary>
        /// <param name="format">Nome do format.</param>
        /// <returns>Instancia da classe DeleteFormat que representa a resposta do comando.</returns>
        public virtual DeleteFormat DeleteFormat(string format)
        {
            // The format name goes into the command's Name property, whereas VariableList and Impr
            // take it through Format.
            return (DeleteFormat)((ICommand)new DeleteFormat { Name = format }).Send(this);
        }

        /// <summary>
        /// Obtem um formato com todas suas configurações como variáveis e coordenadas.
        /// </summary>
        /// <param name="format">Nome do formato.</param>
        /// <returns>Instancia da classe GetFormat que representa a resposta do comando.</returns>
        public virtual GetFormat GetFormat(string format)
        {
            // The format name goes into Name here, the same as DeleteFormat.
            return (GetFormat)((ICommand)new GetFormat { Name = format }).Send(this);
        }

        /// <summary>
        /// Executa o comando VariableBatch.
        /// </summary>
        /// <param name="variable">Nome da variável.</param>
        /// <param name="values">Valores da variável.</param>
        /// <returns>Instancia da classe VariableBatch que representa a resposta do comando.</returns>
        public virtual VariableBatch VariableBatch(string variable, string[] values)
        {
            // The values array is not checked here, so a null or empty array reaches the command
            // as given.
            return (VariableBatch)((ICommand)new VariableBatch() { VariableName = variable, Values = values }).Send(this);
        }
    }
}
