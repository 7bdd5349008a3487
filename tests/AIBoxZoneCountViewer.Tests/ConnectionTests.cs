/*
 * Checks APIFunc against the stub server. The system info must give a model that validates as
 * single-channel and pass the MAC through. Realtime counts must rise over time, with occupancy
 * equal to entries minus exits. Once the stub is stopped, calls must return status 0. A second
 * test checks that closing the connection alert form runs its close callback.
 */
using AIBoxStub;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace AIBoxZoneCountViewer.Tests {
    public class ConnectionTests {
        /// <summary>
        /// スタンドインに接続：システム情報の機種判定、時間とともに動くカウント、停止後は応答なし（接続監視の切断判定）
        /// </summary>
        [Fact]
        public async Task ConnectsAndCountsMove() {
            // Port 0 gets a free port from the system, which is then released for the stub.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();

            using (var stub = new StubServer(new StubOptions { Port = port, Mac = "00:11:22:AA:BB:CC" })) {
                stub.Start();
                var api = new APIFunc();
                Assert.True(api.InitClient("127.0.0.1", port, false, "", ""));

                var (code, info) = await api.GetSystemInfo();
                Assert.Equal(HttpStatusCode.OK, code);
                Assert.True(CommonFunc.AIBoxValidate(info.model, out bool is4ch));
                Assert.False(is4ch);
                Assert.Equal("00:11:22:AA:BB:CC", info.mac);

                var (code1, c1) = await api.GetRealtimeCount("area-1");
                // The delay gives the stub's counts time to change between the two reads.
                await Task.Delay(2100);
                var (code2, c2) = await api.GetRealtimeCount("area-1");
                Assert.Equal(HttpStatusCode.OK, code2);
                Assert.Equal("area-1", c2.uuid);
                // Entries must have risen between the two reads.
                Assert.True(c2.counts.entry > c1.counts.entry);
                Assert.Equal(c2.counts.entry - c2.counts.exit, c2.counts.occupancy);
                Assert.True(c2.counts.occupancy >= 0);

                stub.Stop();
                // Status 0 is what the call returns when the stopped stub gives no HTTP response.
                Assert.Equal((HttpStatusCode)0, (await api.GetSystemInfo()).code);
            }
        }

        /// <summary>
        /// 接続断フォームを閉じるとOnFormClosedActionが呼ばれる（FormMainが参照を捨てて次の切断で再表示できる）
        /// </summary>
        [Fact]
        public void AlartFormCloseNotifies() {
            bool closed = false;
            // The form is shown and then closed, which is what should run the callback.
            using (var form = new FormConnectionAlart { OnFormClosedAction = () => closed = true }) {
                form.Show();
                form.Close();
            }
            Assert.True(closed);
        }
    }
}
