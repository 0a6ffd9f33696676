using System;


namespace BRIRITOR.Printer.API.Printers
{
    /// <summary>
    /// Client for the second printer family. It follows the same build, send and cast pattern as
    /// AplinkLCX, but its command types come only from the MR2 command namespace.
    /// </summary>
    public class AplinkMR2 : Printer, IPrinter
    {
        /// <summary>
        /// Address and port go unchanged to the Printer base, which every Send below is given as
        /// the target.
        /// </summary>
        public AplinkMR2(string ip, int port) : base(ip, port) { }

        /// <summary>
        /// This returns the fixed MRX735 type rather than GetType(), so subclasses overriding the
        /// commands still report the same value.
        /// </summary>
        public Type Type { get { return typeof(MRX735); } }

        /// <summary>
        /// Configure a impressão
        /// </summary>
        /// <param name="value">Nome da configuração</param>
        /// <param name="FPGA">Definição de FPGA</param>
        /// <returns>Instancia da classe ActiveConfiguration que representa a resposta do comando.</returns>
        public virtual ActiveConfiguration ActiveConfiguration(string value, bool FPGA)
        {
            // The FPGA flag travels in the same command as the configuration name; this class has
            // no separate call that sets it.
            return (ActiveConfiguration)((ICommand)new ActiveConfiguration { Value = value, FPGA = FPGA }).Send(this);
        }

        /// <summary>
        /// Ativa ou desativa a emissão de eventos
        /// </summary>
        /// <param name="value">Estado</param>
        /// <returns>Instancia da classe ActiveEvents que representa a resposta do comando.</returns>
        public virtual ActiveEvents ActiveEvents(bool value)
        {
            return (ActiveEvents)((ICommand)new ActiveEvents { Value = value }).Send(this);
        }

        /// <summary>
        /// Define a mensagem ativa
        /// </summary>
        /// <param name="value">Tamanho</param>
        /// <returns>Instancia da classe ActiveMessage que representa a resposta do comando.</returns>
        public virtual ActiveMessage ActiveMessage(int value)
        {
            // The int goes straight into Value with no range check here.
            return (ActiveMessage)((ICommand)new ActiveMessage { Value = value }).Send(this);
        }

        /// <summary>
        /// Retorna a lista das mensagens BCD
        /// </summary>
        /// <returns>Instancia da classe BCDMessagesList que representa a resposta do comando.</returns>
        public virtual BCDMessagesList BCDMessagesList()
        {
            return (BCDMessagesList)((ICommand)new BCDMessagesList()).Send(this);
        }

        /// <summary>
        /// Obtém a lista de campos calculados
        /// </summary>
        /// <param name="format">Nome da etiqueta</param>
        /// <returns>Instancia da classe CalculatedList que representa a resposta do comando.</returns>
        public virtual CalculatedList CalculatedList(string format)
        {
            return (CalculatedList)((ICommand)new CalculatedList { Format = format }).Send(this);
        }

        /// <summary>
        /// Retorna os parametros da configuração de impressão passada como parametro.
        /// </summary>
        /// <param name="value">Nome da configuração.</param>
        /// <returns>Instancia da classe Configuration que representa a resposta do comando.</returns>
        public virtual Configuration Configuration(string value)
        {
            return (Configuration)((ICommand)new Configuration { Value = value }).Send(this);
        }

        /// <summary>
        /// Configura a impressora.
        /// </summary>
        /// <param name="name">Nome da configuração.</param>
        /// <param name="speed">Velocidade de impressão.</param>
        /// <param name="delay">Atraso inicial.</param>
        /// <param name="direction">Direção de impressão.</param>
        /// <returns>Instancia da classe ConfigurationChange que representa a resposta do comando.</returns>
        public virtual ConfigurationChange ConfigurationChange(string name, int speed, int delay, string direction)
        {
            // Direction is text here, unlike the bool direction in AplinkLCX.PrintConfig, and it
            // is passed on without checking. Speed and delay are not range-checked either.
            return (ConfigurationChange)((ICommand)new ConfigurationChange
            {
                Name = name,
                Speed = speed,
                Delay = delay,
                Direction = direction
            }).Send(this);
        }

        /// <summary>
        /// Retorna o total de impressões de todas as configurações existentes.
        /// </summary>
        /// <returns>Instancia da classe ConfigurationList que representa a resposta do comando.</returns>
        public virtual ConfigurationList ConfigurationList()
        {
            return (ConfigurationList)((ICommand)new ConfigurationList()).Send(this);
        }

        /// <summary>
        /// Obtem a lista de contadores na etiqueta.
        /// </summary>
        /// <param name="format">Nome da etiqueta</param>
        /// <returns>Instancia da classe CounterList que representa a resposta do comando.</returns>
        public virtual CounterList CounterList(string format)
        {
            return (CounterList)((ICommand)new CounterList { Format = format }).Send(this);
        }

        /// <summary>
        /// Obtem a lista de campos data na etiqueta.
        /// </summary>
        /// <param name="format">Nome da etiqueta</param>
        /// <returns>Instancia da classe DateList que representa a resposta do comando.</returns>
        public virtual DateList DateList(string format)
        {
            return (DateList)((ICommand)new DateList { Format = format }).Send(this);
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
        /// Carrega o formato ou atualiza conforme o XML selecionado.
        /// </summary>
        /// <param name="value">Conteúdo do XML a ser carregado</param>
        /// <returns>Instancia da classe Format que representa a resposta do comando.</returns>
        public virtual Format Format(string value)
        {
            // The XML text is assigned as given; nothing here parses or validates it before
            // sending.
            return (Format)((ICommand)new Format { Value = value }).Send(this);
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
        /// Reporta o status da impressora.
        /// </summary>
        /// <returns>Instancia da classe GetStatus que representa a resposta do comando.</returns>
        public virtual GetStatus GetStatus()
        {
            return (GetStatus)((ICommand)new GetStatus()).Send(this);
        }

        /// <summary>
        /// Retorna a listagem das imagens existentes na impressora.
        /// </summary>
        /// <returns>Instancia da classe ImageList que representa a resposta do comando.</returns>
        public virtual ImageList ImageList()
        {
            return (ImageList)((ICommand)new ImageList()).Send(this);
        }

        /// <summary>
        /// Imprime uma formato.
        /// </summary>
        /// <param name="impr">Comando de impressão a ser enviado.</param>
        /// <returns>Instancia da classe Impr que representa a resposta do comando.</returns>
        public virtual Impr Impr(Impr impr)
        {
            // This takes a ready-made Impr, whereas AplinkLCX builds one from format, quantity and
            // variables. The caller's object itself is sent, and a null argument throws
            // NullReferenceException at the Send call.
            return (Impr)((ICommand)impr).Send(this);
        }

        /// <summary>
        /// Retorna a contagem interna de impressões impressas desde o último reset da impressora.
        /// </summary>
        /// <returns>Instancia da classe InternalCounters que representa a resposta do comando.</returns>
        public virtual InternalCounters InternalCounters()
        {
            return (InternalCounters)((ICommand)new InternalCounters()).Send(this);
        }

        /// <summary>
        /// Retorna o nome e conteúdo de todas as variáveis do formato.
        /// </summary>
        /// <param name="format">Nome do formato.</param>
        /// <returns>Instancia da classe ListAllVariables que representa a resposta do comando.</returns>
        public virtual ListAllVariables ListAllVariables(string format)
        {
            return (ListAllVariables)((ICommand)new ListAllVariables { Format = format }).Send(this);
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
        /// Retorna informações do sistema da impressora.
        /// </summary>
        /// <returns>Instancia da classe PrinterInfo que representa a resposta do comando.</returns>
        public virtual PrinterInfo PrinterInfo()
        {
            return (PrinterInfo)((ICommand)new PrinterInfo()).Send(this);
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
        /// Configura a mensagem BCD na impressora AB.
        /// </summary>
        /// <param name="messages">Mensagens para configurar na impressora.</param>
        /// <returns>Instancia da classe SetBCDMessages que representa a resposta do comando.</returns>
        public virtual SetBCDMessages SetBCDMessages(SetBCDMessages messages)
        {
            // The caller's object itself is sent and the reply is cast back to SetBCDMessages. A
            // null argument throws NullReferenceException at the Send call.
            return (SetBCDMessages)((ICommand)messages).Send(this);
        }

        /// <summary>
        /// Define o valor do contador interno.
        /// </summary>
        /// <param name="name">Nome do contador interno.</param>
        /// <param name="value">Valor do contador interno.</param>
        /// <returns>Instancia da classe SetCounter que representa a resposta do comando.</returns>
        public virtual SetCounter SetCounter(int name, int value)
        {
            // The counter is chosen by an int, not by a text name. Neither the id nor the value is
            // range-checked here.
            return (SetCounter)((ICommand)new SetCounter { Name = name, Value = value }).Send(this);
        }

        /// <summary>
        /// Define a hora do sistema da impressora.
        /// </summary>
        /// <param name="date">Data e hora a definir.</param>
        /// <returns>Instancia da classe SetDateTime que representa a resposta do comando.</returns>
        public virtual SetDateTime SetDateTime(DateTime date)
        {
            // The DateTime is passed on as given; no conversion between local and UTC time happens
            // here, so its Kind is whatever the caller supplied.
            return (SetDateTime)((ICommand)new SetDateTime { DateTime = date }).Send(this);
        }

        /// <summary>
        /// Define o valor dos contadores contidos no formato.
        /// </summary>
        /// <param name="format">Nome do formato.</param>
        /// <param name="name">Nome do campo contador.</param>
        /// <param name="value">Valor do campo contador.</param>
        /// <returns>Instancia da classe SetFormatCounter que representa a resposta do comando.</returns>
        public virtual SetFormatCounter SetFormatCounter(string format, int name, int value)
        {
            // format selects the label by its name, while name selects the counter field within it
            // by number; neither is checked here.
            return (SetFormatCounter)((ICommand)new SetFormatCounter { Format = format, Name = name, Value = value }).Send(this);
        }

        /// <summary>
        /// Escolhe a linguagem da impressora.
        /// </summary>
        /// <param name="value">Linguagem que sera utilizada.</param>
        /// <returns>Instancia da classe SetLanguage que representa a resposta do comando.</returns>
        public virtual SetLanguage SetLanguage(string value)
        {
            // The language string is passed on as given; nothing here checks it against a list of
            // allowed values.
            return (SetLanguage)((ICommand)new SetLanguage { Value = value }).Send(this);
        }

        /// <summary>
        /// Retorna a listagem das variáveis existentes na impressora.
        /// </summary>
        /// <param name="format">Nome do Formato.</param>
        /// <returns>Instancia da classe VariableList que representa a resposta do comando.</returns>
        public virtual VariableList VariableList(string format)
        {
            return (VariableList)((ICommand)new VariableList { Format = format }).Send(this);
        }

        /// <summary>
        /// Retorna versão da de firmware atual.
        /// </summary>
        /// <returns>Instancia da classe BRIRITORVersion que representa a resposta do comando.</returns>
        public virtual BRIRITORVersion Version()
        {
            return (BRIRITORVersion)((ICommand)new BRIRITORVersion()).Send(this);
        }
    }
}
