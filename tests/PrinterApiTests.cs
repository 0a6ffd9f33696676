using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using BRIRITOR.Aplink.API.Commands;
using BRIRITORVersion = BRIRITOR.Printer.API.BRIRITORVersion;
using SendBinFile = BRIRITOR.Printer.API.SendBinFile;
using BRIRITOR.Printer.API.Printers;
using Xunit;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// The printer commands the program sends, through the libraries' own Send, against a
    /// listener on 127.0.0.1 that records what reaches it and replies with a given answer.
    /// </summary>
    public class PrinterApiTests
    {
        /// <summary>
        /// Accepts one connection; for each answer, reads one request (until the line goes
        /// quiet) and writes the answer in one piece. Keeps the raw bytes of every request.
        /// </summary>
        private sealed class PrinterListener : IDisposable
        {
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Thread thread;
            public readonly List<byte[]> Requests = new List<byte[]>();
            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

            public PrinterListener(params byte[][] answers)
            {
                listener.Start();
                thread = new Thread(() =>
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        foreach (byte[] answer in answers)
                        {
                            var request = new List<byte>();
                            var buffer = new byte[65536];
                            while (request.Count == 0 || client.Client.Poll(200000, SelectMode.SelectRead))
                            {
                                int n = stream.Read(buffer, 0, buffer.Length);
                                if (n == 0) break;
                                request.AddRange(buffer.Take(n));
                            }
                            lock (Requests) Requests.Add(request.ToArray());
                            stream.Write(answer, 0, answer.Length);
                        }
                        Thread.Sleep(300);
                    }
                }) { IsBackground = true };
                thread.Start();
            }

            public static byte[] Text(string answer) { return Encoding.Unicode.GetBytes(answer); }

            public void Dispose() { thread.Join(5000); listener.Stop(); }
        }

        private static BRIRITOR.Aplink.API.Printer Aplink(PrinterListener printer)
        {
            return new BRIRITOR.Aplink.API.Printer { Encoding = Encoding.Unicode, IpAddress = "127.0.0.1", TcpPort = printer.Port, Timeout = 3000 };
        }

        /// <summary>Sends one 002 command; returns the answer and the request element it put on the wire.</summary>
        private static T Exchange<T>(string answer, Func<BRIRITOR.Aplink.API.Printer, T> send, out XmlElement request)
        {
            using (var printer = new PrinterListener(PrinterListener.Text(answer)))
            {
                T result = send(Aplink(printer));
                printer.Dispose();
                byte[] bytes = printer.Requests.Single();
                Assert.Equal(new byte[] { 0x3C, 0x00, 0x3F, 0x00 }, bytes.Take(4).ToArray()); // UTF-16LE, no BOM, no framing
                var doc = new XmlDocument();
                doc.LoadXml(Encoding.Unicode.GetString(bytes));
                Assert.Equal("PROTOCOL", doc.DocumentElement.Name);
                request = (XmlElement)doc.DocumentElement.FirstChild;
                return result;
            }
        }

        private static string Answer(string command, string value, string children = "")
        {
            return "<?xml version=\"1.0\" encoding=\"utf-16\"?><PROTOCOL><ANSWER Command=\"" + command + "\" Value=\"" + value + "\">" + children + "</ANSWER></PROTOCOL>";
        }

        [Fact]
        public void Aplink_VersionAndGetStatus_IdentifyThePrinterAndItsHeads()
        {
            XmlElement request;
            VersionAnswer version = Exchange(Answer("VERSION", "OK", "<APPLICATION Name=\"BRIRITOR.Servidor.General\" Value=\"3.1.0\"/><APPLICATION Name=\"Aplink Runtime\" Value=\"12\"/>"),
                p => new BRIRITOR.Aplink.API.Commands.Version().Send(p), out request);
            Assert.Equal("VERSION", request.Name);
            Assert.True(version.CommandSuccessful);
            Assert.Equal(new[] { "BRIRITOR.Servidor.General=3.1.0", "Aplink Runtime=12" }, version.Versions.Select(v => v.Library + "=" + v.Version));

            GetStatusAnswer status = Exchange(Answer("GET_STATUS", "OK", "<STATUS Value=\"False\"/>"), p => new GetStatus().Send(p, 1), out request);
            Assert.Equal("GET_STATUS", request.Name);
            Assert.Equal("1", request.GetAttribute("BoardId"));
            Assert.True(status.CommandSuccessful);
            Assert.Equal(GetStatusAnswer.PrinterStatus.Paused, status.Status);
        }

        [Fact]
        public void Aplink_ActiveConfigurationAndImpr_SelectAndPrintTheFormat()
        {
            XmlElement request;
            ActiveConfigurationAnswer config = Exchange(Answer("ACTIVE_CONFIGURATION", "OK"), p => new ActiveConfiguration("ETIQUETA.ubc", false).Send(p, 0), out request);
            Assert.Equal("ACTIVE_CONFIGURATION", request.Name);
            Assert.Equal(new[] { "Value=ETIQUETA.ubc", "FPGA=NO", "BoardId=0" }, request.Attributes.Cast<XmlAttribute>().Select(a => a.Name + "=" + a.Value));
            Assert.True(config.CommandSuccessful);

            var vars = new Impr.VariableCollection();
            vars.Add("LOTE", "A&B");
            ImprAnswer impr = Exchange(Answer("IMPR", "OK"), p => new Impr("ETIQUETA", 0, vars).Send(p, 1), out request);
            Assert.Equal("IMPR", request.Name);
            Assert.Equal(new[] { "Format=ETIQUETA", "Quantity=0", "BoardId=1", "configure=False" }, request.Attributes.Cast<XmlAttribute>().Select(a => a.Name + "=" + a.Value));
            Assert.Equal("LOTE=A&B", ((XmlElement)request.SelectSingleNode("VARIABLE")).GetAttribute("Name") + "=" + ((XmlElement)request.SelectSingleNode("VARIABLE")).GetAttribute("Value"));
            Assert.True(impr.CommandSuccessful);
        }

        [Fact]
        public void Aplink_CountersErrorsAndLoader_AreReadFromTheAnswer()
        {
            XmlElement request;
            CountersAnswer counters = Exchange(Answer("COUNTERS", "OK", "<COUNTER Number=\"1\" Value=\"1500\"/><COUNTER Number=\"2\" Value=\"7\"/>"), p => new Counters().Send(p, 0), out request);
            Assert.Equal("COUNTERS", request.Name);
            Assert.Equal("0", request.GetAttribute("BoardId"));
            Assert.True(counters.CommandSuccessful);
            Assert.Equal(new[] { "1500", "7" }, counters.Counters.Select(c => c.Value.ToString()));

            GetErrorsAnswer errors = Exchange(Answer("ERROR_LIST", "OK", "<ERRFLAG Name=\"E1\" Value=\"True\"/><ERRFLAG Name=\"E2\" Value=\"False\"/>"), p => new GetErrors().Send(p, 0), out request);
            Assert.Equal("ERROR_LIST", request.Name);
            Assert.Equal("0", request.GetAttribute("BoardId"));
            Assert.Equal(new[] { "E1=True", "E2=False" }, errors.Errors.Select(e => e.Error + "=" + e.Active));

            UpgradeLoaderAnswer loader = Exchange(Answer("UPGRADE_LOADER", "OK"), p => new UpgradeLoader(@"\SDCard\lcxloader.afp").Send(p), out request);
            Assert.Equal("UPGRADE_LOADER", request.Name);
            Assert.Equal(@"\SDCard\lcxloader.afp", request.GetAttribute("Path"));
            Assert.True(loader.CommandSuccessful);
        }

        [Fact]
        public void Aplink_AnswerNO_IsAFailure()
        {
            XmlElement request;
            // The program counts heads by asking GET_STATUS for boards 0..3 until one fails.
            Assert.False(Exchange(Answer("GET_STATUS", "NO"), p => new GetStatus().Send(p, 2), out request).CommandSuccessful);
            Assert.False(Exchange(Answer("IMPR", "NO"), p => new Impr("X", 0, new Impr.VariableCollection()).Send(p), out request).CommandSuccessful);
            GetErrorsAnswer errors = Exchange(Answer("ERROR_LIST", "NO", "<ERRFLAG Name=\"E1\" Value=\"True\"/>"), p => new GetErrors().Send(p, 0), out request);
            Assert.False(errors.CommandSuccessful);
            Assert.Empty(errors.Errors);
            UpgradeLoaderAnswer loader = Exchange("<PROTOCOL><ANSWER Command=\"UPGRADE_LOADER\" Value=\"NO\" Message=\"No loader\"/></PROTOCOL>", p => new UpgradeLoader("x.afp").Send(p), out request);
            Assert.False(loader.CommandSuccessful);
            Assert.Equal("No loader", loader.ErrorMessage);
        }

        private static readonly byte[] Start = { 0x27, 0x01, 0x27, 0x02 };
        private static readonly byte[] End = { 0x27, 0x03, 0x27, 0x04 };

        private static XmlElement FramedRequest(byte[] bytes)
        {
            Assert.Equal(Start, bytes.Take(4).ToArray());
            Assert.Equal(End, bytes.Skip(bytes.Length - 4).ToArray());
            var doc = new XmlDocument();
            doc.LoadXml(Encoding.Unicode.GetString(bytes, 4, bytes.Length - 8));
            return (XmlElement)doc.DocumentElement.FirstChild;
        }

        private static AplinkHRX508 Hrx(PrinterListener printer)
        {
            return new AplinkHRX508("127.0.0.1", printer.Port) { UseHeaders = true, Timeout = 3000, Encoding = Encoding.Unicode };
        }

        [Fact]
        public void HRX_VersionAndSendFile_UseFramedMessages()
        {
            using (var printer = new PrinterListener(PrinterListener.Text(Answer("VERSION", "OK", "<HMI>2.4</HMI><SerialNumber>S1</SerialNumber><Hardware>H1</Hardware><Firmware>F7</Firmware>"))))
            {
                BRIRITORVersion version = Hrx(printer).Version();
                printer.Dispose();
                Assert.Equal("VERSION", FramedRequest(printer.Requests.Single()).Name);
                Assert.True(version.Success);
                Assert.Equal(new[] { "2.4", "S1", "H1", "F7" }, version.VersionItems.Select(v => v.Version));
            }

            byte[] firmware = { 1, 2, 3, 0x27, 0, 255 };
            using (var printer = new PrinterListener(PrinterListener.Text("READY"), PrinterListener.Text(Answer("CMD_DOWNLOAD_FILE", "OK"))))
            {
                SendBinFile sent = Hrx(printer).SendFile("HMIupgrade.bin", SendBinFile.FileTypes.Firmware, firmware);
                printer.Dispose();
                XmlElement header = FramedRequest(printer.Requests[0]);
                Assert.Equal("CMD_DOWNLOAD_FILE", header.Name);
                Assert.Equal("HMIupgrade.bin", header.GetAttribute("Name"));
                Assert.Equal("HMI_UPGRADE", header.GetAttribute("Type"));
                Assert.Equal(Start.Concat(firmware).Concat(End), printer.Requests[1]);
                Assert.True(sent.Success);
            }

            using (var printer = new PrinterListener(PrinterListener.Text("READY"), PrinterListener.Text(Answer("CMD_DOWNLOAD_FILE", "NO"))))
            {
                Assert.False(Hrx(printer).SendFile("font.ttf", SendBinFile.FileTypes.Font, firmware).Success);
            }
        }

        [Fact]
        public void TJX_SettingsInfo_ReadsTypeAndValueAsTheAnswerWriterPutsThem()
        {
            // The answer as SettingsInfoAnswer.ToXML writes it: the kind in Type, the value in Value.
            using (var printer = new PrinterListener(PrinterListener.Text(Answer("SETTINGS_INFO", "OK",
                "<SETTINGSFLAG Name=\"Speed\" Type=\"1\" Value=\"120\"/><SETTINGSFLAG Name=\"Print_Type\" Type=\"2\" Value=\"300\"/>"))))
            {
                var info = new AplinkTJX("127.0.0.1", printer.Port) { Timeout = 3000, Encoding = Encoding.Unicode }.SettingsInfo();
                printer.Dispose();
                Assert.True(info.Success);
                Assert.Equal(new[] { 1, 120, 2, 300 }, new[] { info.Speed, info.SpeedValue, info.PrintType, info.PrintTypeValue });
            }
        }
    }
}
