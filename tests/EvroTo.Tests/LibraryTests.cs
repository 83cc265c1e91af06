using System;
using System.Collections.Generic;
using System.Linq;
using WhatsAppLib;
using Xunit;

namespace EvroTo.Tests
{
    /// <summary>
    /// Jobs 27 and 28: the library's Messenger on its own, against the stand-in page. The key
    /// the Messenger checks is registered here.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void Messenger_reports_each_message_with_its_status()
        {
            StandIn.Reset("{\"registered\": [\"966500000001\"]}");
            Messenger.AddLicense("YOUR-LICENSE-KEY");
            var messenger = new Messenger(@"Channel\Library") { SendTimeout = 10 };
            var results = new List<Message>();
            messenger.MessageProcessed += (s, e) => { lock (results) results.Add(e.Message); };
            var messages = new[] { new Message("966500000001", "Hello"), new Message("966500000002", "Hi"), new Message("966500000001", " ") };

            Assert.True(messenger.StartSendingMessagesAsync(messages).Wait(TimeSpan.FromMinutes(2)));
            Assert.True(Ui.WaitFor(() => { lock (results) return results.Count == 3; }, 10));
            Assert.False(messenger.isActive);

            Assert.Equal(new[] { MessageStatus.Sent, MessageStatus.InvalidMobile, MessageStatus.InvalidMessage }, results.Select(m => m.Status).ToArray());
            Assert.Equal(new[] { "966500000001:Hello" }, StandIn.State()["sent"].Select(s => s["to"] + ":" + s["text"]));
        }

        [Fact]
        public void A_messenger_without_the_key_is_refused()
        {
            Messenger.AddLicense(null);
            Assert.Throws<Exception>(() => new Messenger(@"Channel\Library"));
            Assert.Throws<Exception>(() => new Messenger("wrong key", @"Channel\Library"));
        }

        [Fact]
        public void ScrapeChats_returns_the_chat_list_names_in_order()
        {
            StandIn.Reset("{\"chats\": [\"Ali\", \"Sara\", \"Omar\"]}");
            Messenger.AddLicense("YOUR-LICENSE-KEY");
            Assert.Equal(new[] { "Ali", "Sara", "Omar" }, new Messenger(@"Channel\Library").ScrapeChats());
        }
    }
}
