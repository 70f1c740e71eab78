/*
 * Checks that JSON payloads bind to the MqttButton, Lora and ClickToCall classes, and that
 * ClickToCall messages and CallFlowType write back to JSON. Each test deserializes or serializes a
 * literal and compares fields.
 */
using System;
using System.Text.Json;
using Lantelin.Cloud.Core.Class;
using Lantelin.Cloud.Core.Class.ClickToCall;
using Lantelin.Cloud.Core.Class.MqttButton;
using Lantelin.Cloud.Core.Class.MqttButton.Lora;
using Xunit;

namespace Lantelin.Cloud.Core.Tests
{
    public class ClassTests
    {
        [Fact]
        public void ButtonStatusBindsBatteryAndActionStats()
        {
            // The payload uses the snake_case names from the JsonPropertyName attributes, such as
            // "value", "voltage" and "skipped". It leaves out the keys for Cloud and ActReasons.
            var info = JsonSerializer.Deserialize<Info>(
                "{\"wifi_sta\":{\"connected\":true,\"rssi\":-61},\"actions_stats\":{\"skipped\":3}," +
                "\"bat\":{\"value\":87,\"voltage\":4.12},\"inputs\":[{\"input\":0,\"event\":\"S\",\"event_cnt\":2}]}");

            Assert.Equal(87, info.Bat.Value);
            Assert.Equal(4.12, info.Bat.Voltage);
            Assert.Equal(3, info.ActionsStats.Skipped);
            Assert.Equal(-61, info.WifiSta.Rssi);
            Assert.Equal(2, info.Inputs[0].EventCnt);
            // Both properties have no key in the payload, so they stay null rather than getting an
            // empty object.
            Assert.Null(info.Cloud);
            Assert.Null(info.ActReasons);
        }

        [Fact]
        public void LoraUplinkBindsKeys()
        {
            var uplink = JsonSerializer.Deserialize<Uplink>("{\"devEUI\":\"a1b2\",\"rssi\":-90,\"battery\":95,\"deviceName\":\"Knapp\"}");

            // A single tuple compares all four fields at once. rssi binds as short and battery as
            // a nullable byte.
            Assert.Equal(("a1b2", (short)-90, (byte?)95, "Knapp"), (uplink.devEUI, uplink.rssi, uplink.battery, uplink.deviceName));
            Assert.Null(uplink.button);
        }

        [Fact]
        public void ClickToCallMessageAsJson()
        {
            // 'Å' and '<' in Sender are expected unescaped in the output. The enums Type and
            // Progress are expected as numbers, 4 and 3.
            var json = new MessagePayLoad { Sender = "Åsa <x>", Type = MessageType.Error, Progress = ProgressType.DialOut, CallId = Guid.Empty }.ToJson();

            Assert.Contains("\"Sender\":\"Åsa <x>\"", json);
            Assert.Contains("\"Type\":4,\"Progress\":3", json);
            Assert.Contains("\"CallId\":\"00000000-0000-0000-0000-000000000000\"", json);
        }

        [Fact]
        public void CallFlowTypeUsesWireNamesAndReadsUnknownAsCallflow()
        {
            // Writing uses the wire name "system-diversion". Reading accepts both a member name
            // ("OutOfTime") and a wire name ("caller"). An unknown string gives Callflow instead
            // of throwing.
            Assert.Equal("\"system-diversion\"", JsonSerializer.Serialize(CallFlowType.SystemDiversion));
            Assert.Equal(CallFlowType.OutOfTime, JsonSerializer.Deserialize<CallFlowType>("\"OutOfTime\""));
            Assert.Equal(CallFlowType.Caller, JsonSerializer.Deserialize<CallFlowType>("\"caller\""));
            Assert.Equal(CallFlowType.Callflow, JsonSerializer.Deserialize<CallFlowType>("\"no-such-flow\""));
        }
    }
}
