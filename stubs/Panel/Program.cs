// Stands in for the alarm panel on its USB serial port: started with the port name, it answers
// the configurator's frames as PanelDevice does until the port goes away.
using System;
using System.IO.Ports;
using AlarmConfiguration.UartCommunication;

namespace Panel
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // "broker ..." joins the cloud's broker instead (Broker.cs).
            if (args.Length > 0 && args[0] == "broker") return Broker.Run(args);
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Panel <serial port>");
                return 1;
            }

            var panel = new PanelDevice();
            using (var port = new SerialPort(args[0], 115200))
            {
                port.Open();
                Console.WriteLine($"Panel listening on {args[0]}");
                Communication.ReadFrames(port.BaseStream, (header, data) =>
                {
                    foreach (var reply in panel.Answer(header, data)) port.Write(reply, 0, reply.Length);
                });
            }
            return 0;
        }
    }
}
