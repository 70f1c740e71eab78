/*
 * Checks the small helpers in Tools and Request. It covers phone number conversion, MAC checks,
 * Diversion header parsing, JSON diff and pretty printing, random passwords, shallow cloning, the
 * background task queue, and the polling waits with timeouts.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Lantelin.Cloud.Core.Request;
using Lantelin.Cloud.Core.Tools;
using Xunit;

namespace Lantelin.Cloud.Core.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void PhoneNumbersConvertBetweenE164AndNational()
        {
            // A number that already starts with + and another country code is kept as it is. When
            // the third argument is false, the result has no '+'.
            Assert.Equal("+46701234567", PhoneNumber.ConvertToE164("070-123 45 67", "46"));
            Assert.Equal("+49171123", PhoneNumber.ConvertToE164("+49 171 123", "46"));
            Assert.Equal("46701", PhoneNumber.ConvertToE164("0701", "46", false));
            // The country code is removed and 0 is put in front. For "0046701" with false, the
            // result is "701" with no leading zero. A null number gives "".
            Assert.Equal("0701234567", PhoneNumber.ConvertToNational("+46 70-123 45 67", "46"));
            Assert.Equal("701", PhoneNumber.ConvertToNational("0046701", "46", false));
            Assert.Equal("", PhoneNumber.ConvertToNational(null, "46"));
            // An area code that begins with the country code's digits
            Assert.Equal("+4646123456", PhoneNumber.ConvertToE164("046-12 34 56", "46"));
            Assert.Equal("046123456", PhoneNumber.ConvertToNational("046-12 34 56", "46"));
        }

        /// <summary>
        /// A valid MAC is 12 hex digits of either case, bare or grouped with ':' or '-', and the
        /// two separators may be mixed. A non-hex 'G', five groups or 11 digits are rejected.
        /// </summary>
        [Theory]
        [InlineData("001122AABBCC", true)]
        [InlineData("00:11:22:aa:bb:cc", true)]
        [InlineData("00-11:22-33:44-55", true)]
        [InlineData("00112233445G", false)]
        [InlineData("00:11:22:33:44", false)]
        [InlineData("00112233445", false)]
        public void MacAddressIsChecked(string mac, bool valid)
        {
            Assert.Equal(valid, ValidateMac.IsValidMacAddress(mac));
        }

        [Fact]
        public void MacAddressGetsSeparators()
        {
            // A ':' is inserted after every two digits.
            Assert.Equal("00:11:22:33:44:55", ValidateMac.ConvertToMacWithSeperator("001122334455"));
        }

        [Fact]
        public void DiversionHeaderIsRead()
        {
            // The quoted display name becomes Name and the user part of the SIP URI becomes
            // Number. The parameters fill Reason, Counter (as an int), Privacy and Screen.
            var diversion = SIPHelper.GetDiversionHeader("\"Alice\" <sip:+4930123@host>;reason=user-busy;counter=2;privacy=full;screen=no");

            Assert.Equal(("Alice", "+4930123", "user-busy", 2), (diversion.Name, diversion.Number, diversion.Reason, diversion.Counter));
            Assert.Equal(("full", "no"), (diversion.Privacy, diversion.Screen));
            // A counter that is not a number throws FormatException instead of being skipped.
            Assert.Throws<FormatException>(() => SIPHelper.GetDiversionHeader("<sip:1@h>;counter=x"));
        }

        [Fact]
        public void JsonDiffListsOnlyChangedProperties()
        {
            // The diff compares the two inputs property by property. Port is equal and is left
            // out. "Only" exists only in the old value and is not listed either.
            var diff = Newtonsoft.Json.Linq.JArray.Parse(JsonTools.GetJsonDiff("update",
                "{\"Name\":\"a\",\"Port\":5060,\"Only\":1}", "{\"Name\":\"b\",\"Port\":5060}", "Trunk"));

            var entry = Assert.Single(diff);
            Assert.Equal(("Name", "a", "b"), ((string)entry["Field"], (string)entry["OldValue"], (string)entry["NewValue"]));
            Assert.Equal(("update", "Trunk"), ((string)entry["Action"], (string)entry["ObjectType"]));
            // Anonymous objects are accepted as well as JSON strings. Equal inputs give the empty
            // array "[]".
            Assert.Equal("[]", JsonTools.GetJsonDiff("update", new { Name = "a" }, new { Name = "a" }, "Trunk"));
        }

        [Fact]
        public void PrettyJsonIndentsAndReturnsInvalidTextUnchanged()
        {
            var nl = Environment.NewLine;
            // The output is indented by two spaces with Environment.NewLine, and 'å' and '<' stay
            // unescaped. Input that is not valid JSON comes back unchanged.
            Assert.Equal("{" + nl + "  \"a\": \"å<\"" + nl + "}", PrettyPrint.PrettyJson("{\"a\":\"å<\"}"));
            Assert.Equal("not json", PrettyPrint.PrettyJson("not json"));
        }

        [Fact]
        public void RandomPasswordsUseTheirCharacterSets()
        {
            // 200 characters give a large sample for checking the character set. The set leaves
            // out lowercase 'l' and uppercase 'I'. Requiring more than 10 distinct characters
            // rules out a repeated one.
            var password = CreateRandom.Password(200);
            Assert.Equal(200, password.Length);
            Assert.All(password, c => Assert.Contains(c, "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNOPQRSTUVWXYZ0123456789!@$?_-"));
            Assert.True(password.Distinct().Count() > 10);
            var pin = CreateRandom.VMPassword(6);
            Assert.Equal(6, pin.Length);
            Assert.All(pin, c => Assert.InRange(c, '0', '9'));
        }

        [Fact]
        public void CloneObjectMakesShallowCopy()
        {
            var request = new XMLRequest { hostname = "pbx1" };
            // The copy is a new object with the same field values, but Others is the same
            // dictionary instance. A change through the clone's Others is therefore seen by the
            // original.
            var clone = request.CloneObject();

            Assert.NotSame(request, clone);
            Assert.Equal("pbx1", clone.hostname);
            Assert.Same(request.Others, clone.Others);
            Assert.Null(((XMLRequest)null).CloneObject());
        }

        [Fact]
        public async Task BackgroundQueueHandsOutItemsInOrder()
        {
            // Work items come out in the order they were queued, and Count shows how many are
            // waiting. A null item throws ArgumentNullException. Dequeuing from an empty queue
            // waits until the 50 ms token cancels and then throws.
            var queue = new BackgroundTaskQueue();
            Func<CancellationToken, Task> first = _ => Task.CompletedTask, second = _ => Task.CompletedTask;
            queue.QueueBackgroundWorkItem(first);
            queue.QueueBackgroundWorkItem(second);

            Assert.Equal(2, queue.Count);
            Assert.Same(first, await queue.DequeueAsync(CancellationToken.None));
            Assert.Same(second, await queue.DequeueAsync(CancellationToken.None));
            Assert.Throws<ArgumentNullException>(() => queue.QueueBackgroundWorkItem(null));
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => queue.DequeueAsync(new CancellationTokenSource(50).Token));
        }

        [Fact]
        public async Task WaitUntilAndWhileWithTimeout()
        {
            bool done = false;
            // done becomes true on another task after about 50 ms. WaitUntil returns once it sees
            // that, well inside its 5000 ms timeout.
            _ = Task.Delay(50).ContinueWith(_ => done = true);
            await TaskEx.WaitUntil(() => done, timeout: 5000);
            Assert.True(done);

            // A condition that stays true makes WaitWhile throw TimeoutException after 50 ms. With
            // ThrowException false, it returns quietly instead.
            await Assert.ThrowsAsync<TimeoutException>(() => TaskEx.WaitWhile(() => true, timeout: 50));
            await TaskEx.WaitWhile(() => true, timeout: 50, ThrowException: false);

            // An exception thrown by the condition itself reaches the caller of both WaitUntil and
            // WaitWhile.
            Func<bool> failing = () => throw new InvalidOperationException();
            await Assert.ThrowsAsync<InvalidOperationException>(() => TaskEx.WaitUntil(failing, timeout: 5000));
            await Assert.ThrowsAsync<InvalidOperationException>(() => TaskEx.WaitWhile(failing, timeout: 5000));
        }
    }
}
