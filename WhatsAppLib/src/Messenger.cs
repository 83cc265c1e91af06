/*
 * Drives a browser session of the web chat service to send a list of messages one at a time. Each
 * outcome is reported through MessageProcessed on the captured synchronization context.
 * Start(messages) opens the browser and waits for the sidebar, which shows the session is logged
 * in. It then calls Delay with the previous outcome, SendMessage, posts the event and clicks back,
 * once per message. The async starters create the shared CancellationTokenSource and auto-reset
 * wait handle that CheckInterrupt, Pause, Resume and Stop rely on. CheckNumbers and ScrapeChats
 * reuse the same login wait and synchronization context for batch number checks and chat listing.
 */
namespace WhatsAppLib {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Text.RegularExpressions;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Threading.Tasks;
	using System.ComponentModel.Design;
	using OpenQA.Selenium;

	public class Messenger {
		/// <summary>
		/// Fallback key used by the constructor when it is given a null key.
		/// </summary>
		private static string licenseKey;

		public static void AddLicense(string licenseKey) => Messenger.licenseKey = licenseKey;

#region Constants

		/// <summary>
		/// Element locators; the XPaths are absolute positions in the page tree, so they match only
		/// while the page keeps that exact layout.
		/// </summary>
		private const string WHATSAPP_URL = "http://web.whatsapp.com";
		private const string ID_SIDEBAR = "side";
		/// <summary>
		/// Combined with the message textbox XPath in one union query, so whichever of the two
		/// appears first tells SendMessage whether the number was rejected.
		/// </summary>
		private const string XPATH_Invalid_PHONE_NUMBER_OK_BUTTON = "//*[@id=\"app\"]/div/span[2]/div/span/div/div/div/div/div/div[2]/div/button";
		private const string CLASS_ERROR_OK_BUTTON = "_2vB9T _2QSxG";
		/// <summary>
		/// Matches the anchor that SendMessage injects into the page before clicking it.
		/// </summary>
		private const string ID_NEW_MESSAGE_BUTTON = "sender";
		private const string CSSSELECTOR_SEND_MESSAGE_BUTTON = "span[data-icon='send']";
		private const string XPATH_MESSAGE_TEXTBOX = "//*[@id=\"main\"]/footer/div[1]/div/span[2]/div/div[2]/div[1]/div/div[1]";
		private const string XPATH_PHOTO_CAPTION_TEXTBOX = "//*[@id=\"app\"]/div/div[2]/div[2]/div[2]/span/div/span/div/div/div[2]/div/div[1]/div[3]/div/div/div[2]/div[1]/div[1]";
		private const string XPATH_FILE_CAPTION_TEXTBOX = "//*[@id=\"app\"]/div/div[2]/div[2]/div[2]/span/div/span/div/div/div[2]/div/div[1]/div[3]/div/div/div[1]/div[1]";
		private const string CSSSELECTOR_ATTACH_FILE_BUTTON = "span[data-icon='attach-menu-plus']";
		private const string CSSSELECTOR_ATTACHMENT_PATH_TEXTBOX = "input[type='file']";
		/// <summary>
		/// Two alternative file inputs; SendMessage tries this one first and falls back to the
		/// second when it is not found.
		/// </summary>
		private const string XPATH_ATTACHMENT_IMAGE = "//*[@id=\"main\"]/footer/div[1]/div/span[2]/div/div[1]/div[2]/div/span/div/ul/div/div[2]/li/div/input";
		private const string XPATH_ATTACHMENT_IMAGE2 = "//*[@id=\"main\"]/footer/div[1]/div/span[2]/div/div[1]/div/div/span/div/ul/div/div[2]/li/div/input";
		private const string CSSSELECTOR_CHAT_CLOCK_ICON = "span[data-icon='msg-time']";
		private const string CSSSELECTOR_CHAT_CHECK_ICON = "span[data-icon='msg-check']";
		private const string CSSSELECTOR_CHAT_DOUBLE_CHECK_ICON = "span[data-icon='msg-dblcheck']";
		/// <summary>
		/// Outgoing message bubbles; the last one found is treated as the message just sent.
		/// </summary>
		private const string CSSSELECTOR_CHAT_CONTAINER = "div.message-out";
		private const string CSSSELECTOR_BACK = "span[data-icon='back']";
		private const string CSSSELECTOR_SIDEBAR_CLOCK_ICON = "span[data-icon='status-time']";
		private const string XPATH_MESSAGE_LIST = "//*[@id='main']/div[3]/div/div/div[3]";
		private const string CSSSELECTOR_TEMPLATE_LAST_MESSAGE = "div.message-out:not(._21bY5)";
		private const string XPATH_CHAT_MENU = "//*[@id=\"main\"]/header/div[3]/div/div[2]/div/div"; //menu button in chat
		private const string XPATH_DELETE_CHAT_ITEM = "//*[@id=\"app\"]/div/span[5]/div/ul/div/div/li[7]/div"; // "Delete chat" item
		private const string XPATH_DELETE_CHAT_BUTTON = "//*[@id=\"app\"]/div/span[2]/div/div/div/div/div/div/div[3]/div/button[2]";
		private const string XPATH_LINK_PREVIEW_CONTAINER = "//*[@id='main']/footer/div[2]/div";
		private const string XPATH_NOTIFICATION_CONTAINER = "//*[@id='app']/div[1]/span[1]";
		#endregion

		/// <summary>
		/// Raised once per processed message, posted through syncContext rather than invoked on the
		/// worker thread.
		/// </summary>
		public event MessageEventHandler MessageProcessed;
		private string apiLicenseKey = "YOUR-LICENSE-KEY";
		/// <summary>
		/// Captured when the Messenger is constructed, so event handlers run on that thread's
		/// context.
		/// </summary>
		private SynchronizationContext syncContext = AsyncOperationManager.SynchronizationContext;
		private Random random = new Random();
		/// <summary>
		/// Created anew by each async starter; CheckInterrupt treats a null source as never
		/// cancelled and never paused.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource;
		private EventWaitHandle eventWaitHandle;
		public Browser browser;
		/// <summary>
		/// Remembers the last accepted number and its textbox, so SendMessage can tell a freshly
		/// opened chat from one still showing.
		/// </summary>
		private string lastValidMobile;
		private IWebElement lastMessageTextBox;

		/// <summary>
		/// Called with SW_HIDE (0) to hide the browser window when HideBrowser is set.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "ShowWindow")]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
		public const int SW_FORCEMINIMIZE = 11;
		public const int SW_HIDE = 0;
		public const int SW_MAXIMIZE = 3;
		public const int SW_MINIMIZE = 6;
		public const int SW_RESTORE = 9;
#region Properties
		public string ProfilePath { get; set; }
		public string ProxyAddress { get; set; }
		/// <summary>
		/// Seconds to wait for a check icon on the sent message; 0 skips confirmation, leaving the
		/// status Pending.
		/// </summary>
		public int SendTimeout { get; set; } = 0;
		public int LoginTimout { get; set; } = 300;
		/// <summary>
		/// Seconds waited before the next message after a Sent or Pending result.
		/// </summary>
		public int SentWait { get; set; }
		public bool IsStarted { get; private set; } = false;
		
		public int InvalidMobileWait { get; set; }

		/// <summary>
		/// Adds up to this percent of the base wait at random; see Delay.
		/// </summary>
		public int WaitTolerancePercent { get; set; }
		public bool HideBrowser { get; set; } = false;
		public int LinkPreviewTimeout { get; set; } = 10;

		public int SendTimeMin { get; set; } = 0;
		public int SendTimeMax { get; set; } = 0;

		/// <summary>
		/// Only applied when SendTimeout is positive and the send was confirmed.
		/// </summary>
		public bool DeleteChat { get; set; }
		#endregion
		/// <summary>
		/// Throws unless the given key, or the static one when null, equals apiLicenseKey.
		/// </summary>
		public Messenger(string licenseKey, string profilePath, string proxyAddress = null) {
			if ((licenseKey ?? Messenger.licenseKey) != apiLicenseKey)
				throw new Exception("Invalid License Key");

			ProfilePath = profilePath;
			ProxyAddress = proxyAddress;
		}

		public Messenger(string profilePath, string proxyAddress = null) : this(null, profilePath, proxyAddress) {
		}

		/// <summary>
		/// Opens this messenger's profile in a WhatsappWrapper and waits for the login, so the
		/// wrapper's calls (auto-replies, contacts, number checks) can run; browser is the
		/// wrapper's browser.
		/// </summary>
		public void Setup(bool hideBrowser = false)
		{
			whatsapp = new WhatsappWrapper(ProfilePath, ProxyAddress) { LoginTimeout = LoginTimout };
			whatsapp.Setup(hideBrowser);
			browser = whatsapp.browser;
		}

		/// <summary>
		/// Opens the browser, loads the service and waits up to LoginTimout seconds for the
		/// sidebar; any exception is printed rather than thrown, and the browser is left open.
		/// </summary>
		public void Start() {
			try
			{
				browser = new Browser(ProfilePath, ProxyAddress) { Interrupt = CheckInterrupt };
				if (HideBrowser)
				{
					ShowWindow(browser.Process?.MainWindowHandle ?? IntPtr.Zero, SW_HIDE);
				}
				waitStopwatch = new Stopwatch();
				browser.Driver.Navigate().GoToUrl(WHATSAPP_URL);
				browser.Find(By.Id(ID_SIDEBAR), timeoutInSeconds: LoginTimout);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
            }
		}
		public void Start(params Message[] messages) { 
			if (IsStarted)
				throw new Exception("Messenger has already started.");
			IsStarted = true;
			isActive = true;
			
			// Resets every message not already Sent, so a rerun with the same array resends only
			// the unsent ones.
			messages.Where(i => i.Status != MessageStatus.Sent).ToList().ForEach(i => i.Status = MessageStatus.NotProcessed);
			bool pageReady = false;
			// Starting from NotProcessed means Delay waits 0 before the first message.
			MessageStatus previousStatus = MessageStatus.NotProcessed;
			waitStopwatch = new Stopwatch();
			try
			{
                try
                {
                    browser = new Browser(ProfilePath, ProxyAddress) { Interrupt = CheckInterrupt };
                    if (HideBrowser)
                    {
                        ShowWindow(browser.Process?.MainWindowHandle ?? IntPtr.Zero, SW_HIDE);
                    }

                    foreach (Message currentMessage in messages)
                    {
                        // Reloads the page and waits for the sidebar before the first message and
                        // after one whose SendMessage returned false, i.e. a Failed status.
                        if (!pageReady)
                        {
                            browser.Driver.Navigate().GoToUrl(WHATSAPP_URL);
                            browser.Find(By.Id(ID_SIDEBAR), timeoutInSeconds: LoginTimout);
                        }
                        Delay(previousStatus);
                        pageReady = SendMessage(currentMessage);
                        previousStatus = currentMessage.Status;
                        // Posts a snapshot of the message in new event args; the handler runs
                        // later on the captured context.
                        syncContext.Post(e =>
                        {
                            MessageProcessed?.Invoke(this, (MessageEventArgs)e);
                        }, new MessageEventArgs(currentMessage));
                        try
                        {
                            // A missing back button is only printed, so the loop moves on to the
                            // next message.
                            browser.Click(By.CssSelector(CSSSELECTOR_BACK), 10);

                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);

                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
			}
			finally
            {
                browser?.Dispose();
                IsStarted = false;
                isActive = false;
            }
		}
		/// <summary>
		/// The token only stops the task from starting if already cancelled; cancellation during
		/// the run surfaces through CheckInterrupt.
		/// </summary>
		public Task StartSendingMessagesAsync(params Message[] messages)
		{
			eventWaitHandle = new EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
			cancellationTokenSource = new CancellationTokenSource();
			return Task.Factory.StartNew(() => Start(messages), cancellationTokenSource.Token);
		}
        public Task StartSendingMessagesAsync(bool OpenChatOnly, int delaysec, params Message[] messages)
        {
            eventWaitHandle = new EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
			cancellationTokenSource = new CancellationTokenSource();
			return Task.Factory.StartNew(() => Start(messages), cancellationTokenSource.Token);
        }
        Stopwatch waitStopwatch;
		/// <summary>
		/// When a pause was requested and no cancellation is pending, blocks on the wait handle
		/// until Resume or Stop sets it. It then throws OperationCanceledException if Stop was
		/// called.
		/// </summary>
		private void CheckInterrupt() {
			if (cancellationTokenSource?.Token.IsCancellationRequested == false) {
				if (pauseRequested) {
					pauseRequested = false;
					paused = true;
					eventWaitHandle.WaitOne();
				}
			}
			cancellationTokenSource?.Token.ThrowIfCancellationRequested();
		}

		/// <summary>
		/// Counts down one second per step, showing "caption: Wait for Ns" in the page title and
		/// restoring the original title at 0. For example, waitTime 3 sleeps four times (3, 2, 1,
		/// 0), so it waits about 4 seconds and can be paused or stopped between steps.
		/// </summary>
		void WaitFor(int waitTime, string caption= null) {
			var title = browser.Driver.Title;
			
			for (int i = waitTime; i >= 0; i--) {
				Thread.Sleep(1000);
				CheckInterrupt();
				var text = i == 0? title: $"{(string.IsNullOrEmpty(caption) ? "" : caption + ": ")}Wait for {i}s";
				browser.JSExecutor.ExecuteScript("document.title=arguments[0]", text);
			}
		}
		/// <summary>
		/// Example: with SentWait 10 and WaitTolerancePercent 20, random.Next(0, 20) gives 0 to 19;
		/// with 15 the total is 10 + 0.15 * 10 = 11.5, truncated to 11 seconds. Statuses other than
		/// Sent, Pending and InvalidMobile wait 0.
		/// </summary>
		private void Delay(MessageStatus status) {
			int waitTime = 0;
            
			if (status == MessageStatus.Sent ||
				status == MessageStatus.Pending) {
				waitTime = SentWait;
			}
            
			else if (status == MessageStatus.InvalidMobile) {
				waitTime = InvalidMobileWait;
			}
			
			int totalWaitTime = (int) (waitTime + (WaitTolerancePercent > 0 ? random.Next(0, WaitTolerancePercent) / 100.0 * waitTime : 0));
			if (totalWaitTime > 0)
				WaitFor(totalWaitTime);
		}
		private bool pauseRequested;
		private bool paused;
		/// <summary>
		/// Stops sending messages
		/// </summary>
		public void Stop() {
			// Resuming after cancelling wakes a paused WaitOne, so the worker reaches
			// ThrowIfCancellationRequested instead of blocking forever.
			cancellationTokenSource.Cancel();
			if(paused)
				Resume();
		}
		/// <summary>
		/// Takes effect at the next CheckInterrupt call, not immediately.
		/// </summary>
		public void Pause() => pauseRequested = true;
		public void Resume() {
			paused = false;
			// Auto-reset, so one Set releases exactly one waiting thread.
			eventWaitHandle.Set();
		}

		public bool isActive { get; private set; } = false;

        /// <summary>
        /// Used as a loop condition to sleep 200 ms per check while still yielding the given
        /// result.
        /// </summary>
        private static bool WaitAndReturn(int milliseconds, bool result = true)
		{
			Thread.Sleep(milliseconds);
			return result;
		}

		private static bool ContainLink(string text) {
			Regex regex = new Regex(@"http(s)?://([\w-]+.)+[\w-]+(/[\w- ./?%&=])?");
			return regex.IsMatch(text);
		}
		
		/// <summary>
		/// Opens the chat by injecting and clicking a send link for the number, detects a rejected
		/// number, then types the text or attaches the file and sends. It marks the message
		/// Pending, and Sent once a check icon appears. Returns false only when an unexpected
		/// exception sets Failed, and rethrows cancellation.
		/// </summary>
		private bool SendMessage(Message message) {
			// Invalid when there is neither text nor attachment, or when the attachment path does
			// not exist; these return before the try, so the chat-closing finally does not run.
			if ((string.IsNullOrWhiteSpace(message.Text) &&
				string.IsNullOrEmpty(message.Attachment)) ||
				!string.IsNullOrEmpty(message.Attachment) && !File.Exists(message.Attachment)) {
				message.Status = MessageStatus.InvalidMessage;
				return true;
			}
			Thread.Sleep(1000);
            try
			{
				try
				{
					// Replaces the "New chat" element's content with the injectable anchor; if the
					// script fails, the catch retries with the other title string.
					browser.JSExecutor.ExecuteScript("let element = document.querySelector('[title=\"New chat\"'); element.innerHTML=\"<a href='#' id='sender' class='executor'>.</a>\"");
				}
				catch
				{
					browser.JSExecutor.ExecuteScript("let element = document.querySelector('[title=\"دردشة جديدة\"'); element.innerHTML=\"<a href='#' id='sender' class='executor'>.</a>\"");
				}
                // Points the injected anchor at the send link for this number, so the click below
                // opens that chat.
                browser.JSExecutor.ExecuteScript("document.getElementsByClassName('executor')[0].setAttribute(arguments[0], arguments[1]);", "href", "https://api.whatsapp.com/send?phone=" + message.Mobile);
				browser.Click(By.Id(ID_NEW_MESSAGE_BUTTON), 10);

                IWebElement textbox;
				for (int i = 0;;) {
					try {
						// Finds either the invalid-number OK button or the message textbox; when
						// Find throws, neither appeared and the number is treated as invalid.
						textbox = browser.Find(By.XPath($"{XPATH_Invalid_PHONE_NUMBER_OK_BUTTON}|{XPATH_MESSAGE_TEXTBOX}"), null, 300, false);
						Console.WriteLine(textbox);
					}
					catch(Exception)
					{
						message.Status = MessageStatus.InvalidMobile;
						return true;
					}
					// A different number whose found element matches the previous textbox means
					// the old chat is still shown; retries up to 5 more times, 1 second apart.
					if (message.FormattedMobile != lastValidMobile && textbox.ToString() == lastMessageTextBox?.ToString()) {
						if (i++ < 5) {
							Thread.Sleep(1000);
							continue;
						}
					}
					break;
				}
				// The message textbox is contenteditable and the OK button is not, so a null
				// attribute means the invalid-number dialog matched and is dismissed.
				if (textbox.GetAttribute("contenteditable") == null) {
					browser.Click(By.XPath(XPATH_Invalid_PHONE_NUMBER_OK_BUTTON), 10);
					message.Status = MessageStatus.InvalidMobile;
					return true;
				}
				lastMessageTextBox = textbox;
				lastValidMobile = message.FormattedMobile;
				if (string.IsNullOrEmpty(message.Attachment)) {
					browser.SetText(textbox, message.Text);
					if (ContainLink(message.Text)) {
						try {
							// Waits up to LinkPreviewTimeout seconds for the preview so it is sent
							// with the text; a timeout is ignored and the text is sent anyway.
							browser.Find(By.XPath(XPATH_LINK_PREVIEW_CONTAINER), timeoutInSeconds: LinkPreviewTimeout);
						}
						catch {
						}
					}
					textbox.SendKeys(Keys.Enter);
				}
				else {
					var extension = Path.GetExtension(message.Attachment);
					browser.Click(By.CssSelector(CSSSELECTOR_ATTACH_FILE_BUTTON), 10);
					try
					{
                        browser.Find(By.XPath(XPATH_ATTACHMENT_IMAGE), null, 300, false)
	                    .SendKeys(message.Attachment);
                    }
					catch
					{
                        browser.Find(By.XPath(XPATH_ATTACHMENT_IMAGE2), null, 300, false)
	                    .SendKeys(message.Attachment);
                    }
					
					// Extensions compare case-insensitively. Media with text uses the photo
					// caption box and media without text needs no box; other files look up the
					// file caption box even when there is no text, so a missing box ends as Failed.
					if (photoAndMovieExtention.Contains(extension, StringComparer.OrdinalIgnoreCase) && !string.IsNullOrEmpty(message.Text)) {
						var photoCaptionTextBox = browser.Find(By.XPath(XPATH_PHOTO_CAPTION_TEXTBOX), null, 300, false);
						browser.SetText(photoCaptionTextBox, message.Text);
					}
					else if (!photoAndMovieExtention.Contains(extension, StringComparer.OrdinalIgnoreCase)) {

						var fileCaptionTextBox = browser.Find(By.XPath(XPATH_FILE_CAPTION_TEXTBOX), null, 300, false);
						if(!string.IsNullOrEmpty(message.Text))
							browser.SetText(fileCaptionTextBox, message.Text);
					}

                    browser.Click(By.CssSelector(CSSSELECTOR_SEND_MESSAGE_BUTTON), 10);

                }
				// Pending until confirmed; with SendTimeout 0 it stays Pending.
				message.Status = MessageStatus.Pending;
				if (SendTimeout > 0) {
					try {
						Thread.Sleep(1000);
						var lastMessage = browser.Driver.FindElements(By.CssSelector(CSSSELECTOR_CHAT_CONTAINER)).Last();
						browser.JSExecutor.ExecuteScript("arguments[0].style.backgroundColor='#E0B0FF'", lastMessage);
						// Waits up to SendTimeout for a single or double check inside the last
						// outgoing bubble; any failure here leaves Pending and still returns true.
						browser.Find(By.CssSelector($"{CSSSELECTOR_CHAT_CHECK_ICON},{CSSSELECTOR_CHAT_DOUBLE_CHECK_ICON}"), lastMessage, SendTimeout, false);
						message.Status = MessageStatus.Sent;

						if (DeleteChat) {
							// Records the current notification text before deleting, so the wait
							// below can recognise the new notification.
							var notificationElement = browser.Driver.FindElements(By.XPath(XPATH_NOTIFICATION_CONTAINER)).First();
							string previousDeleteNotification = notificationElement.Text;
							browser.Click(By.XPath(XPATH_CHAT_MENU), 10);
							browser.Click(By.XPath(XPATH_DELETE_CHAT_ITEM), 10);
							browser.Click(By.XPath(XPATH_DELETE_CHAT_BUTTON), 10);
							// Returns the first line of the notification once it is non-empty and
							// differs from the earlier text; the wait allows 5.
							var notification = browser.WaitUntil(driver =>
							{
								var text = notificationElement.Text;
								return !string.IsNullOrEmpty(text) && previousDeleteNotification != text ? text.Split(new[] { '\r', '\n' }).FirstOrDefault() : null;
							}, 5);
							// Then polls up to 5 times, 200 ms apart, while that notification is
							// still showing.
							for (int i = 0; notificationElement.Text.Contains(notification) && i++ < 5 && WaitAndReturn(200);) ;
						}

                        return true;
					}
					catch(Exception) {
                    }
				}
				return true;
			}
			catch (OperationCanceledException) {
				// Cancellation must escape so Start's loop stops; all other errors become Failed.
				throw;
			}
			catch (Exception) {
				
				message.Status = MessageStatus.Failed;
				return false;
			}
			finally {
				// Runs on every path inside the try, including invalid numbers, trying to close
				// the chat through its menu and ignoring any failure.
				try {
					browser.Click(By.XPath(XPATH_CHAT_MENU), 10);
					browser.Click(By.XPath(XPATH_CLOSE_CHAT_ITEM), 10);
				}
				catch {
				}
			}
		}

		private static readonly string[] photoAndMovieExtention = new[] { ".tiff", ".pjp", ".jfif", ".pjpeg", ".avif", ".tif", ".gif", ".svg", ".bmp", ".png", ".webp", ".svgz", ".jpg", ".jpeg", ".ico", ".xbm", ".dib", ".m4v", ".mp4", ".3gpp", ".mov" };
		private const string XPATH_CLOSE_CHAT_ITEM = "//*[@id=\"app\"]/div/span[5]/div/ul/div/div/li[3]/div";
		/// <summary>
		/// Opens its own browser, which is not given CheckInterrupt. After the login wait it
		/// repeatedly reads the rendered chat rows, keyed by vertical translate offset, and scrolls
		/// the lowest row into view. It stops once the lowest offset no longer grows, then returns
		/// the names in offset order, i.e. list order, and disposes the browser.
		/// </summary>
		public IList<string> ScrapeChats() {
			try {
				browser = new Browser(ProfilePath, ProxyAddress, false, true, false);
				browser.Driver.Navigate().GoToUrl(WHATSAPP_URL);
				browser.Find(By.Id(ID_SIDEBAR), timeoutInSeconds: LoginTimout);
				SortedDictionary<long, string> chatDictionary = new SortedDictionary<long, string>();
				IEnumerable<IWebElement> chatListPanel = null;
				IWebElement lastValidElement = null;

				long previousTransformYValue = 0;
				while (true) {
					var chatElements = browser.Driver.FindElements(By.XPath("//*[@id='pane-side']/div[1]/div/div/*"));
					chatListPanel = chatElements;
					// Picks the row with the largest translateY, counting unreadable offsets as 0.
					var element = chatElements.Any() ? chatElements.Aggregate((e1, e2) => GetTranslateY(e1).GetValueOrDefault() > GetTranslateY(e2).GetValueOrDefault() ? e1 : e2) : null;
					lastValidElement = element;
					
					// With no rows the element is null, which gives 0.
					long? transformYValue = GetTranslateY(element);
					if (transformYValue == null)
						continue;
					try
					{
                        foreach (var innerElement in chatListPanel)
	                    {
                            // Keying by offset means rows seen again after scrolling overwrite
                            // their entry instead of duplicating it; two XPath shapes for the name
                            // span are accepted.
                            // A row of another shape, or one whose offset cannot be read, is
                            // skipped, so the pass still scrolls on.
                            try
                            {
                                chatDictionary[GetTranslateY(innerElement).Value] = innerElement.FindElement(By.XPath("div/div/div[2]/div[1]/div[1]/span|div/div/div/div[2]/div[1]/div[1]/span")).Text;
                            }
                            catch (Exception)
                            {
                            }
                        }
						// The rows in view are read first; a lowest offset not above the previous
						// one (0 for no row or a single row) means the end of the list.
						if (transformYValue <= previousTransformYValue)
							break;
						browser.JSExecutor.ExecuteScript("arguments[0].scrollIntoView(true);", lastValidElement);
						previousTransformYValue = transformYValue.Value;
					}
					catch (Exception)
					{
					}
				}
                return chatDictionary.Values.ToList();
			}
			finally {
				browser?.Dispose();
			}
		}
		long? GetTranslateY(IWebElement element) {
			try {
				// m42 of the computed transform matrix is its Y translation, rounded to whole
				// pixels; a null element gives 0 and any exception gives null.
				return (element == null ? 0 : Convert.ToInt64(browser.JSExecutor.ExecuteScript("return new DOMMatrixReadOnly(window.getComputedStyle(arguments[0]).transform).m42", element)));
			}
			catch (Exception) {
				return null;
			}
		}
#region CheckNumbers
		public WhatsappWrapper whatsapp { get; private set; }
		public event NumberEventHandler NumberChecked;
		/// <summary>
		/// Time delay in milliseconds between two bulk index number call.
		/// </summary>
		public int CheckNumberDelay { get; set; } = 100;
		/// <summary>
		/// Splits numbers into batches of 150 by index, so 320 numbers become batches of 150, 150
		/// and 20. Each batch is one getBulkPhoneInfo call whose results are paired with numbers by
		/// position. After each batch it sleeps CheckNumberDelay ms and calls CheckInterrupt, so
		/// pausing or stopping acts between batches.
		/// </summary>
		public void CheckNumbers(params string[] numbers) {
			var splitIntoBatches = numbers.Select((s, i) => new { Value = s, Index = i })
				   .GroupBy(x => x.Index / 150)
				   .Select(grp => grp.Select(x => x.Value).ToArray())
				   .ToArray();
			foreach (var numberSet in splitIntoBatches) {
				var bulkResult = whatsapp.getBulkPhoneInfo(numberSet);
				for (int i = 0; i < bulkResult.Length; i++) {
					var eventInfo = new NumberCheckEventArgs(bulkResult[i].isValid, bulkResult[i].isBusinessAccount, numberSet[i]);
					syncContext.Post(ee => NumberChecked?.Invoke(this, eventInfo), eventInfo);
				}
				Thread.Sleep(CheckNumberDelay);
				CheckInterrupt();
			}
		}
		/// <summary>
		/// Prepares the token source and wait handle first, since CheckNumbers' CheckInterrupt
		/// depends on them.
		/// </summary>
		public Task StartCheckingNumbersAsync(params string[] numbers) {
			cancellationTokenSource = new CancellationTokenSource();
			eventWaitHandle = new EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
			return Task.Factory.StartNew(() => CheckNumbers(numbers), cancellationTokenSource.Token);
		}
#endregion
	}
}
