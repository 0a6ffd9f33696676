namespace BRIRITOR.Printer.API.NewAplinkSeries
{
    [MRX72][MRX140]
    class ReloadFontsCommand : XMLCommands.ReloadFontsCommand, IXMLProtocol
    {
    }
}
