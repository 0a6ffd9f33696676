namespace BRIRITOR.Printer.API.NewAplinkSeries
{
    [MRX72][MRX140]
    class UpgradeLoaderCommand : XMLCommands.UpgradeLoaderCommand, IXMLProtocol
    {
    }
}
