/*
 * Exercises WhatsAppLib's Messenger and WhatsappWrapper directly against a WhatsApp Web page whose
 * state StandIn.Reset seeds from JSON, StandIn.Merge extends and StandIn.State reads back, chiefly
 * its list of sent records. Most tests reset that state and register the key with
 * Messenger.AddLicense before building a Messenger. They then make a call and compare statuses,
 * events or records with expected arrays. Events arrive while sends run, so handlers lock their
 * lists and asserts poll with Ui.WaitFor. Wrappers that were set up are discarded in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WhatsAppLib;
using Xunit;

namespace EvroTo.Tests
{
    /// <summary>
    /// The WhatsApp library on its own, against the stand-in page. The key the Messenger
    /// checks is registered here.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// Three messages cover the three outcomes: a registered number, an unregistered one, and a
        /// registered one whose text is a single space.
        /// </summary>
        [Fact]
        public void Messenger_reports_each_message_with_its_status()
        {
            StandIn.Reset("{\"registered\": [\"966500000001\"]}");
            Messenger.AddLicense("YOUR-LICENSE-KEY");
            var messenger = new Messenger(@"Channel\Library") { SendTimeout = 10 };
            var results = new List<Message>();
            // MessageProcessed is expected once per message; the list is locked because the
            // handler and the test's polling can touch it at the same time.
            messenger.MessageProcessed += (s, e) => { lock (results) results.Add(e.Message); };
            var messages = new[] { new Message("966500000001", "Hello"), new Message("966500000002", "Hi"), new Message("966500000001", " ") };

            // Wait returns false after two minutes instead of blocking, so a send that never
            // finishes fails the assert.
            Assert.True(messenger.StartSendingMessagesAsync(messages).Wait(TimeSpan.FromMinutes(2)));
            // Events can trail the task's end, so the count of 3 is polled for up to 10 seconds
            // rather than read once.
            Assert.True(Ui.WaitFor(() => { lock (results) return results.Count == 3; }, 10));
            Assert.False(messenger.isActive);

            // Results keep the input order: Sent, then InvalidMobile for the unregistered number,
            // then InvalidMessage for the blank text.
            Assert.Equal(new[] { MessageStatus.Sent, MessageStatus.InvalidMobile, MessageStatus.InvalidMessage }, results.Select(m => m.Status).ToArray());
            Assert.Equal(new[] { "966500000001:Hello" }, StandIn.State()["sent"].Select(s => s["to"] + ":" + s["text"]));
        }

        [Fact]
        public void A_messenger_without_the_key_is_refused()
        {
            // AddLicense sets process-wide state, which is why every other test that builds a
            // Messenger registers the key again first.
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

            // The "Archived" row at the top holds no chat name; it is passed over.
            StandIn.Reset("{\"chats\": [\"Ali\", \"Sara\"], \"archived\": true}");
            // Run on a worker task with a one-minute limit, so a scrape that does not end fails
            // the test instead of hanging it.
            var scrape = System.Threading.Tasks.Task.Run(() => new Messenger(@"Channel\Library").ScrapeChats());
            Assert.True(scrape.Wait(TimeSpan.FromMinutes(1)), "the scrape did not end");
            Assert.Equal(new[] { "Ali", "Sara" }, scrape.Result);
        }

        private const string Account = "{\"registered\": [\"966500000001\", \"966500000002\"], \"business\": [\"966500000002\"]," +
            "\"contacts\": [{\"name\": \"Ali\", \"mobile\": \"966500000001\"}]," +
            "\"groups\": [{\"name\": \"Family\", \"id\": \"1203@g.us\", \"participants\": [\"966500000001@c.us\", \"966500000002\"]}]}";

        /// <summary>
        /// Flattens each record to kind:to:text:file; a missing field adds nothing to the string,
        /// as in delete_chat:966500000001::.
        /// </summary>
        private static string[] Sent() => StandIn.State()["sent"].Select(s => s["kind"] + ":" + s["to"] + ":" + s["text"] + ":" + s["file"]).ToArray();

        [Fact]
        public void WhatsappWrapper_calls_send_read_and_answer_through_the_client_module()
        {
            StandIn.Reset(Account);
            var wa = new WhatsappWrapper(@"Channel\Library");
            wa.Setup(false);
            try
            {
                Assert.True(wa.IsLoggedIn);
                Assert.True(wa.IsWhatsappNumber("966500000001"));
                Assert.False(wa.IsWhatsappNumber("966500000009"));
                // Results keep the input order: isValid follows the registered list and
                // isBusinessAccount the business list, so the unregistered 966500000009 is false
                // for both.
                var info = wa.getBulkPhoneInfo(new[] { "966500000001", "966500000002", "966500000009" });
                Assert.Equal(new[] { true, true, false }, info.Select(i => i.isValid).ToArray());
                Assert.Equal(new[] { false, true, false }, info.Select(i => i.isBusinessAccount).ToArray());

                string id = wa.SendMessage("966500000001", "Hello");
                Assert.Equal(1, wa.GetMessageStatus(id));
                Assert.Equal(-1, wa.GetMessageStatus("no such id"));
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "list.pdf");
                System.IO.File.WriteAllBytes(file, new byte[300]);
                // With true the text goes as the file's caption in one record; the overload on the
                // next line is expected to send text and file as two records, text first.
                wa.SendMessage("966500000002", "The list", true, file);
                wa.SendMessage("966500000002", "Before the file", file);
                // An unregistered number returns an empty id and adds no record, so six records
                // come from these six calls, one of which makes two.
                Assert.Equal("", wa.SendMessage("966500000009", "nobody"));
                wa.SendGroupMessage("Family", "To all", false);
                wa.DeleteChat("966500000001");
                Assert.True(Ui.WaitFor(() => Sent().Length == 6, 10));
                Assert.Equal(new[] { "message:966500000001:Hello:", "message:966500000002:The list:list.pdf", "message:966500000002:Before the file:",
                    "message:966500000002::list.pdf", "message:1203@g.us:To all:", "delete_chat:966500000001::" }, Sent());

                Assert.Equal("Ali", wa.GetContacts().Single().name);
                Assert.Equal(new[] { "Family" }, wa.GetGroupList());
                Assert.Equal(new[] { "966500000001@c.us", "966500000002@c.us" }, wa.GetGroupParticipants("Family"));

                var replies = new List<Reply>();
                wa.onReply += (s, r) => { lock (replies) replies.Add(r); };
                // Keywords match without regard to case, as the expected answer to "Order 5 boxes"
                // shows.
                wa.AddAutoreply(new ReplyTrigger(AutoReplyMode.startWith, "order"), new ReplyMessage("Thanks, noted"));
                wa.AddAutoreply(new ReplyTrigger(AutoReplyMode.like, "status*"), new ReplyMessage("On the way"));
                // Removing by an equal mode and keyword succeeds once; the second attempt returns
                // false because the trigger is gone.
                Assert.True(wa.RemoveAutoreply(new ReplyTrigger(AutoReplyMode.like, "status*")));
                Assert.False(wa.RemoveAutoreply(new ReplyTrigger(AutoReplyMode.like, "status*")));
                // Both incoming messages raise onReply, but only the first matches the remaining
                // startWith trigger and gets an automatic answer.
                StandIn.Merge("{\"incoming\": [{\"id\": \"m1\", \"from\": \"966500000002\", \"text\": \"Order 5 boxes\", \"time\": \"10:00\"}," +
                    "{\"id\": \"m2\", \"from\": \"966500000001\", \"text\": \"status please\", \"time\": \"10:01\"}]}");
                Assert.True(Ui.WaitFor(() => { lock (replies) return replies.Count == 2; }, 20));
                Assert.Equal(new[] { "966500000002:Order 5 boxes", "966500000001:status please" }, replies.Select(r => r.customerPhone + ":" + r.reply).ToArray());
                Assert.True(Ui.WaitFor(() => Sent().Length == 7, 10));
                // Two more seconds confirm that no eighth record appears, that is, no answer for
                // the removed status trigger.
                Ui.WaitFor(() => false, 2);
                Assert.Equal(new[] { "message:966500000002:Thanks, noted:" }, Sent().Skip(6).ToArray());
                Assert.Equal(new[] { "966500000002:Order 5 boxes", "966500000001:status please" }, wa.GetLastMessages().Select(m => m.sender + ":" + m.message).ToArray());

                // Open the chat only: the page is opened on the number's link.
                Assert.True(System.Threading.Tasks.Task.Run(() => wa.SendMessage(true, "966500000001", 1)).Wait(TimeSpan.FromMinutes(1)), "the chat did not open");
                Assert.Equal("Ali", wa.browser.Driver.FindElement(OpenQA.Selenium.By.CssSelector("#main .name")).Text);
            }
            finally
            {
                wa.Discard();
            }
        }

        [Fact]
        public void A_single_chat_is_scraped_and_a_caption_with_a_break_and_quotes_goes_with_the_file_also_to_a_group()
        {
            StandIn.Reset("{\"chats\": [\"Ali\"]}");
            Messenger.AddLicense("YOUR-LICENSE-KEY");
            Assert.Equal(new[] { "Ali" }, new Messenger(@"Channel\Library").ScrapeChats());

            StandIn.Reset(Account);
            var wa = new WhatsappWrapper(@"Channel\Library");
            wa.Setup(false);
            try
            {
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "list.pdf");
                System.IO.File.WriteAllBytes(file, new byte[300]);
                // A caption with a line break and double quotes must reach the page unchanged,
                // together with the file in one record.
                Assert.NotEqual("", wa.SendMessage("966500000002", "Line 1\n\"Line 2\"", true, file));
                wa.SendGroupMessage("Family", "To all", true, file);
                Assert.True(Ui.WaitFor(() => Sent().Length == 2, 10));
                Assert.Equal(new[] { "message:966500000002:Line 1\n\"Line 2\":list.pdf", "message:1203@g.us:To all:list.pdf" }, Sent());
            }
            finally
            {
                wa.Discard();
            }
        }

        [Fact]
        public void CheckNumbers_raises_NumberChecked_for_each_number()
        {
            StandIn.Reset(Account);
            Messenger.AddLicense("YOUR-LICENSE-KEY");
            var messenger = new Messenger(@"Channel\Library");
            messenger.Setup();
            var checkedNumbers = new List<NumberCheckEventArgs>();
            messenger.NumberChecked += (s, e) => { lock (checkedNumbers) checkedNumbers.Add(e); };
            try
            {
                Assert.True(messenger.StartCheckingNumbersAsync("966500000001", "966500000002", "966500000003").Wait(TimeSpan.FromSeconds(30)));
                Assert.True(Ui.WaitFor(() => { lock (checkedNumbers) return checkedNumbers.Count == 3; }, 10));
                // NumberChecked may fire in any order, so events are sorted by number before they
                // are compared with the Account data.
                Assert.Equal(new[] { "966500000001:True:False", "966500000002:True:True", "966500000003:False:False" },
                    checkedNumbers.OrderBy(c => c.Number).Select(c => c.Number + ":" + c.IsValid + ":" + c.IsBusinessAccount).ToArray());
            }
            finally
            {
                messenger.whatsapp.Discard();
            }
        }

        [Fact]
        public void ReplyTrigger_serializes_its_mode_and_keyword()
        {
            Assert.Equal("{\"mode\": \"endWith\", \"keyword\": \"thanks\"}", new ReplyTrigger(AutoReplyMode.endWith, "thanks").serialize());
            string keyword = "say \"hi\" \\ now\n";
            // A keyword with quotes, a backslash and a newline must come back intact from a
            // Json.NET parse, so serialize has to escape each of them.
            Assert.Equal(keyword, (string)Newtonsoft.Json.Linq.JObject.Parse(new ReplyTrigger(AutoReplyMode.equal, keyword).serialize())["keyword"]);
        }
    }
}
