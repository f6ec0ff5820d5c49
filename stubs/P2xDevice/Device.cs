// Stand-in for the P2x transmitter: it is not the device, only plays it on the device end of a
// socat pty pair so that P2x's own serial code runs unchanged. It keeps a table of parameter
// values in device units and answers one line (ending in CR) to each command line (ending in CR LF).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;

namespace P2xDevice
{
    public class Device
    {
        // Plain values of a 2.x device; "NAME=VALUE" arguments override them, "NAME=" removes one.
        private static readonly string[] Defaults = {
            "Rev=P26 Rev: 2.20", "UnitD=0", "DMB=1000", "IP=12.5", "ST=00000000", "OVP=0",
            "ScalU=0", "ScalO=1000", "ScalVS=100", "ScalMF=100", "ScalSG=100",
            "DAC Out=0", "Res=0", "Sound=0", "Lang=2", "AutoNull=0", "Filter=100", "SMU=0", "Code=0",
            "PRelai1=500", "RRelai1=-1", "TRelai1=0", "ARelai1=0", "SRelai1=0", "HRelai1=10", "RFilter1=0",
            "PRelai2=500", "RRelai2=-1", "TRelai2=0", "ARelai2=0", "SRelai2=0", "HRelai2=10", "RFilter2=0",
            "B-Light=1", "Kontrast=16", "Helligk.=8", "C-Change=0",
            "LVF_Stat=00000001", "LVF_Code=1234", "LVF=0", "LVF_Alt=0", "LVF_Unit=1", "Betrieb=0",
            "LVF_Mode=0", "LVF_Inc=1", "LVF_Puls=100", "LVF_Pause=100", "LVF_Filter=0" };

        private readonly Dictionary<string, string> factory = new Dictionary<string, string>();
        private volatile bool stop;

        public readonly Dictionary<string, string> Table = new Dictionary<string, string>();
        public readonly List<string> Log = new List<string>();

        public Device(IEnumerable<string> settings)
        {
            foreach (string s in Defaults.Concat(settings))
            {
                int eq = s.IndexOf('=');
                string name = s.Substring(0, eq), value = s.Substring(eq + 1);
                if (value == "")
                    factory.Remove(name);
                else
                    factory[name] = value;
            }
            FactoryValues();
        }

        private void FactoryValues()
        {
            Table.Clear();
            foreach (KeyValuePair<string, string> entry in factory)
                Table.Add(entry.Key, entry.Value);
        }

        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: P2xDevice.exe PORT [NAME=VALUE ...]");
                return;
            }
            new Device(args.Skip(1)).Run(args[0]);
        }

        // Answers on the port until Stop is called.
        public void Run(string portName)
        {
            using (SerialPort port = new SerialPort(portName, 9600) { NewLine = "\n", ReadTimeout = 200 })
            {
                port.Open();
                while (!stop)
                {
                    string command;
                    try
                    {
                        command = port.ReadLine().Trim();
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    string answer = Answer(command);
                    lock (Log)
                        Log.Add(command);
                    Console.WriteLine(command + " -> " + answer);
                    port.Write(answer + "\r");
                }
            }
        }

        public void Stop()
        {
            stop = true;
        }

        public string Answer(string command)
        {
            lock (Table)
            {
                try
                {
                    return Execute(command);
                }
                catch (KeyNotFoundException)
                {
                    // A value that was set empty at start is unknown to the device.
                    return "Err";
                }
            }
        }

        private string Execute(string command)
        {
            if (command.StartsWith("?"))
                return Read(command.Substring(1));
            if (command.StartsWith(">"))
                return Write(command.Substring(1));
            switch (command)
            {
                case "MZ":
                    Table["IP"] = "0";
                    return "OK";
                case "MTeach":
                    char[] st = Table["ST"].ToCharArray();
                    st[7] = st[7] == '1' ? '0' : '1';
                    Table["ST"] = new string(st);
                    return "ST " + Table["ST"];
                case "RecallWE":
                    FactoryValues();
                    return "OK";
                case "SaveSet":
                    return "OK";
                case "Rev":
                    return Table.ContainsKey("Rev") ? Table["Rev"] : "Err";
            }
            return "Err";
        }

        private string Read(string name)
        {
            string value;
            if (name.StartsWith("LVF_Code"))
            {
                // Entering the code: status character 0 tells whether it was the stored one.
                string code = name.Substring(8).Trim();
                SetStat(code == Table["LVF_Code"]);
                return "LVF " + code;
            }
            if (name == "LVF_Rel")
                return "LVF_Rel " + (Table["RRelai1"] == "2" ? 1 : Table["RRelai2"] == "2" ? 2 : 0);
            // Firmware below 2.18 gives its range only in teach mode (ST character 7 is '1').
            if (name == "DMB" && Revision() < 2.18 && Table["ST"][7] != '1')
                return "Err";
            if (!Table.TryGetValue(name, out value))
                return "Err";
            return name == "Rev" ? value : Reply(name) + " " + value;
        }

        // The number after the colon of Rev, e.g. 2.10 of "P26 Rev: 2.10".
        private double Revision()
        {
            string rev = Table["Rev"];
            return double.Parse(rev.Substring(rev.IndexOf(':') + 1), CultureInfo.InvariantCulture);
        }

        private string Write(string command)
        {
            int space = command.LastIndexOf(' ');
            string name = space < 0 ? command : command.Substring(0, space);
            string value = space < 0 ? null : command.Substring(space + 1);
            switch (name)
            {
                case "LVF_Res":
                    Table["LVF_Alt"] = Table["LVF"];
                    Table["LVF"] = "0";
                    return "OK";
                case "LVF_Rcl":
                    Table["LVF"] = Table["LVF_Alt"];
                    return "OK";
                case "LVF_Code":
                    if (Table["LVF_Stat"][0] != '1')
                        return "Err";
                    break;
            }
            if (value == null || !Table.ContainsKey(name))
                return "Err";
            Table[name] = value;
            return Reply(name) + " " + value;
        }

        private void SetStat(bool codeEntered)
        {
            Table["LVF_Stat"] = (codeEntered ? "1" : "0") + Table["LVF_Stat"].Substring(1);
        }

        private static string Reply(string name)
        {
            return name == "LVF_Stat" ? "LVF" : name;
        }
    }
}
