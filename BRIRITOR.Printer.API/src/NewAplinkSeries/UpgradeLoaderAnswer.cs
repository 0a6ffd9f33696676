namespace BRIRITOR.Printer.API.NewAplinkSeries
{
    [MRX72][MRX140]
    class UpgradeLoaderAnswer : XMLCommands.UpgradeLoaderAnswer, IXMLProtocol
    {
    }
}
