// Stand-in for the Wialon IPS telematics receiver (TCP, "\n"-ended lines): logs in a known driver
// device and stores the points of its extended data packets in ServerState.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Stubs.Servers
{
    public sealed class WialonReceiver
    {
        private readonly ServerState _state;
        private readonly TcpListener _listener;

        public WialonReceiver(ServerState state, int port)
        {
            _state = state;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            _listener.Start();
            _ = AcceptAsync();
        }

        public void Stop() => _listener.Stop();

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }

                _ = ServeAsync(client);
            }
        }

        /// <summary>One connection is one session: a login, then data packets; each line gets one reply in one write.</summary>
        private async Task ServeAsync(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.UTF8);
                string device = null;
                try
                {
                    for (string line; (line = await reader.ReadLineAsync()) != null;)
                    {
                        if (line.Length == 0)
                        {
                            continue;
                        }

                        string reply;
                        // Any line but a login gets #AD#, so #P# pings and #B# black-box packets
                        // get 0 here; Wialon IPS answers them with #AP# and #AB#.
                        if (line.StartsWith("#L#"))
                        {
                            // Only the id before the first ';' is read and the password is
                            // ignored; Wialon IPS also checks the password and answers #AL#01 to a
                            // wrong one.
                            var id = line.Substring(3).Split(';')[0];
                            device = _state.IsDevice(id) ? id : null;
                            reply = device != null ? "#AL#1" : "#AL#0";
                        }
                        else
                        {
                            // 0 also stands for a broken packet, since this client reads no -1.
                            reply = "#AD#" + (device != null && line.StartsWith("#D#") ? Store(device, line.Substring(3)) : 0);
                        }

                        Console.WriteLine($"Wialon {device ?? "-"} {line.Substring(0, Math.Min(3, line.Length))} -> {reply}");
                        await stream.WriteAsync(Encoding.ASCII.GetBytes(reply + "\r\n"));
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Parses date;time;lat;N;lon;E;speed;course;height;sats;hdop;inputs;outputs;adc;ibutton;params
        /// and returns the Wialon IPS answer code: 1 stored, 0 bad time or structure, 10 coordinates,
        /// 11 speed/course/height, 12 satellites/hdop, 13 inputs/outputs, 15 parameters.
        /// </summary>
        private int Store(string device, string body)
        {
            var f = body.Split(';');
            if (f.Length != 16 || !DateTime.TryParseExact(f[0] + f[1], "ddMMyyHHmmss", ServerState.Inv,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var time))
            {
                return 0;
            }

            if (!Coordinate(f[2], f[3], "N", "S", 90, out var lat) || !Coordinate(f[4], f[5], "E", "W", 180, out var lon))
            {
                return 10;
            }

            if (!Int(f[6], out var speed) || !Int(f[7], out _) || !Int(f[8], out _))
            {
                return 11;
            }

            if (!Int(f[9], out _) || !(f[10] == "NA" || double.TryParse(f[10].Replace(',', '.'), NumberStyles.Float, ServerState.Inv, out _)))
            {
                return 12;
            }

            if (!Int(f[11], out _) || !Int(f[12], out _))
            {
                return 13;
            }

            // name:type:value, type 1 integer, 2 double, 3 text.
            var parameters = new Dictionary<string, string>();
            // ADC f[13] and iButton f[14] go unchecked, so 14, the Wialon IPS answer to a bad ADC
            // field, never comes from this stub.
            foreach (var parameter in f[15].Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                var p = parameter.Split(':', 3);
                if (p.Length != 3 || !(p[1] == "3" || p[1] == "1" && long.TryParse(p[2], NumberStyles.Integer, ServerState.Inv, out _)
                        || p[1] == "2" && double.TryParse(p[2], NumberStyles.Float, ServerState.Inv, out _)))
                {
                    return 15;
                }

                parameters[p[0]] = p[2];
            }

            _state.AddPoint(device, new TrackPoint { Time = time, Lat = lat, Lon = lon, Speed = speed, Params = parameters });
            return 1;
        }

        private static bool Int(string text, out int? value)
        {
            value = null;
            if (text == "NA")
            {
                return true;
            }

            var ok = int.TryParse(text, NumberStyles.Integer, ServerState.Inv, out var v);
            value = v;
            return ok;
        }

        /// <summary>(D)DDMM.MMMMM with its hemisphere letter, or NA.</summary>
        private static bool Coordinate(string text, string hemisphere, string plus, string minus, int max, out double? degrees)
        {
            degrees = null;
            if (text == "NA")
            {
                return true;
            }

            if (!double.TryParse(text, NumberStyles.Float, ServerState.Inv, out var v) || v < 0 || v % 100 >= 60 || hemisphere != plus && hemisphere != minus)
            {
                return false;
            }

            var d = Math.Floor(v / 100) + v % 100 / 60;
            degrees = hemisphere == minus ? -d : d;
            return d <= max;
        }
    }
}
