// カウント装置（AI BOX）のスタンドインの起動部。ここでビューアを動かしてテストするためのもの。
// mono AIBoxStub.exe --port 8080 [--4ch] [--mac 00:11:22:33:44:55] [--zones uuidA,uuidB]
//   [--post http://127.0.0.1:80/Temporary_Listen_Addresses/] [--interval 5]
using System;
using System.Linq;
using System.Threading;

namespace AIBoxStub {
    public static class Program {
        public static int Main(string[] args) {
            var o = new StubOptions();
            try {
                for (int i = 0; i < args.Length; i++) {
                    switch (args[i]) {
                        case "--port": o.Port = int.Parse(args[++i]); break;
                        case "--4ch": o.FourCh = true; break;
                        case "--mac": o.Mac = args[++i]; break;
                        case "--zones": o.Zones = args[++i].Split(',').Where(z => z != "").ToList(); break;
                        case "--post": o.PostUrl = args[++i]; break;
                        case "--interval": o.IntervalSec = int.Parse(args[++i]); break;
                        default: throw new ArgumentException(args[i]);
                    }
                }
            }
            catch (Exception) {
                Console.Error.WriteLine("usage: AIBoxStub.exe --port 8080 [--4ch] [--mac 00:11:22:33:44:55] [--zones uuidA,uuidB] [--post URL] [--interval 5]");
                return 2;
            }
            var server = new StubServer(o);
            server.Start();
            Console.WriteLine($"AIBoxStub listening on http://127.0.0.1:{o.Port}/ ({(o.FourCh ? 4 : 8)}ch, mac {o.Mac})");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
