namespace BRIRITOR.Printer.API.NewAplinkSeries
{
    [MRX72][MRX140]
    class ReloadFontsAnswer : XMLCommands.ReloadFontsAnswer, IXMLProtocol
    {
    }
}
