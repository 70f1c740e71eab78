using System.Text.Json;
using Lantelin.Cloud.Core.Class;
using Lantelin.Cloud.Core.Class.MqttButton;
using Xunit;

namespace Lantelin.Cloud.Core.Tests
{
    public class ClassTests
    {
        [Fact]
        public void ButtonStatusBindsBatteryAndActionStats()
        {
            var info = JsonSerializer.Deserialize<Info>(
                "{\"wifi_sta\":{\"connected\":true,\"rssi\":-61},\"actions_stats\":{\"skipped\":3}," +
                "\"bat\":{\"value\":87,\"voltage\":4.12},\"inputs\":[{\"input\":0,\"event\":\"S\",\"event_cnt\":2}]}");

            Assert.Equal(87, info.Bat.Value);
            Assert.Equal(4.12, info.Bat.Voltage);
            Assert.Equal(3, info.ActionsStats.Skipped);
            Assert.Equal(-61, info.WifiSta.Rssi);
            Assert.Equal(2, info.Inputs[0].EventCnt);
            Assert.Null(info.Cloud);
            Assert.Null(info.ActReasons);
        }

        [Fact]
        public void CallFlowTypeUsesWireNamesAndReadsUnknownAsCallflow()
        {
            Assert.Equal("\"system-diversion\"", JsonSerializer.Serialize(CallFlowType.SystemDiversion));
            Assert.Equal(CallFlowType.OutOfTime, JsonSerializer.Deserialize<CallFlowType>("\"OutOfTime\""));
            Assert.Equal(CallFlowType.Caller, JsonSerializer.Deserialize<CallFlowType>("\"caller\""));
            Assert.Equal(CallFlowType.Callflow, JsonSerializer.Deserialize<CallFlowType>("\"no-such-flow\""));
        }
    }
}
