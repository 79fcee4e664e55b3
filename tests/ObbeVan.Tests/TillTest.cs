using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using RentaTia;
using Xunit;

// Resurs keeps its bank settings in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObbeVan.Tests
{
    /// <summary>
    /// One callback as a native till decodes it.
    /// </summary>
    public class Received
    {
        public CBKMessageType Type;
        public string Text;
        /// <summary>
        /// Size fields are kept as sent, so tests can compare them with the decoded strings.
        /// </summary>
        public int TextSize;
        public string Options;
        public int OptionsSize;
        public DialogOptionsType OptionsType;
        public int MessageSize;
        /// <summary>
        /// This stays the default struct when the callback had no message pointer.
        /// </summary>
        public PP_MessageStruct Response;
    }

    /// <summary>
    /// Starts the bank's stand-in with a fresh store on a free port and plays the till: a Resurs
    /// with a registered callback that records every message.
    /// </summary>
    public abstract class TillTest : IDisposable
    {
        protected const string User = "kassa";
        /// <summary>
        /// Passed both to the stub and in the settings; RuleTests replaces it to open with a wrong
        /// password.
        /// </summary>
        protected const string Password = "hemligt";
        /// <summary>
        /// Title of FormFindPayments, used to find that window among the open forms.
        /// </summary>
        protected const string PaymentWindow = "Resurs Bank betalningar";

        private Process _stub;
        /// <summary>
        /// Kept in a field so the same delegate instance stays referenced for the test's life and
        /// is the one RegisterCallback registers again.
        /// </summary>
        private NativeResponseCallback _callback;
        protected string Url;
        protected Resurs Terminal = new Resurs();
        protected List<Received> Messages = new List<Received>();
        /// <summary>
        /// OnCallback returns this to Resurs for every message. Tests set it negative to make
        /// Resurs send the message again.
        /// </summary>
        protected Func<int> HostAnswer = () => 1;

        static TillTest()
        {
            // As the till stand-in does: see example/Program.cs.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        protected TillTest()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries one folder at a time. TrimEnd removes a trailing
            // slash so that GetDirectoryName drops a folder and not only the slash.
            while (!File.Exists(Path.Combine(root, "stubs", "aftershopflow_stub.py")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            string stubs = Path.Combine(root, "stubs");
            // The stub gets port 0, then the user, the password and the payments file as its
            // store.
            ProcessStartInfo start = new ProcessStartInfo("python3", string.Format("\"{0}/aftershopflow_stub.py\" 0 {1} {2} \"{0}/payments.json\"", stubs, User, Password));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            _stub = Process.Start(start);
            // Standard error is drained and discarded, so the stub can't block on a full pipe.
            _stub.ErrorDataReceived += (s, e) => { };
            _stub.BeginErrorReadLine();
            // Only the first line is read: the start line, which holds the service base URL.
            string started = _stub.StandardOutput.ReadLine();
            Url = started.Substring(started.IndexOf("https://")) + "ws/V4/AfterShopFlowService";
            _callback = OnCallback;
            RegisterCallback();
        }

        protected void RegisterCallback()
        {
            Terminal.RegisterCommandCallBack(_callback);
        }

        public void Dispose()
        {
            // Forms still open are closed on their own threads with BeginInvoke, which doesn't
            // wait for them.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.BeginInvoke(new MethodInvoker(form.Close));
            Terminal.Dispose();
            // Killing the stub ends its store, so the next test starts a new one from
            // payments.json.
            _stub.Kill();
        }

        private int OnCallback(int command, IntPtr ptrResponseCommand, int size)
        {
            // Strings are BSTRs, and the message struct is read only when its pointer is set.
            PP_ResponseCommand r = (PP_ResponseCommand)Marshal.PtrToStructure(ptrResponseCommand, typeof(PP_ResponseCommand));
            Received m = new Received();
            m.Type = (CBKMessageType)r.ResponseCommand;
            m.Text = Marshal.PtrToStringBSTR(r.PtrResponseString);
            m.TextSize = r.SizeResponseString;
            m.Options = Marshal.PtrToStringBSTR(r.PtrDialogOptionsParameterString);
            m.OptionsSize = r.SizeDialogOptionsParameter;
            m.OptionsType = r.DialogOptions;
            m.MessageSize = r.SizeMessageStruct;
            if (r.PtrMessageStruct != IntPtr.Zero)
                m.Response = (PP_MessageStruct)Marshal.PtrToStructure(r.PtrMessageStruct, typeof(PP_MessageStruct));
            // The lock and PulseAll together wake any WaitFor blocked on Messages.
            lock (Messages)
            {
                Messages.Add(m);
                Monitor.PulseAll(Messages);
            }
            // The answer is returned after recording, so a refused message is still in Messages;
            // this is how the resend test counts tries.
            return HostAnswer();
        }

        protected string Settings(string extra = "")
        {
            // Semicolon-separated key=value pairs with store id 4711. The extra settings go last,
            // after the closing ';'.
            return string.Format("config.serviceUrl={0};config.wsdlUrl={0}?wsdl;config.userName={1};config.passWord={2};config.storeId=4711;{3}", Url, User, Password, extra);
        }

        /// <summary>
        /// Registers the terminal and forgets what the opening sent.
        /// </summary>
        protected void Open(string extra = "")
        {
            Assert.Equal(PPTerminalCodes.RSSuccess, Terminal.RegisterTerminal("COM1", 0, 0, Settings(extra)));
            // Waiting for the opening response before clearing keeps it from matching a later
            // WaitForResponse.
            WaitForResponse();
            lock (Messages)
                Messages.Clear();
        }

        protected int Row(string reference, double amount, double quantity, string text = "Vara", string validationKey = "")
        {
            // Passes 1 as the fourth argument and 25 as the VAT percent. The text defaults to
            // "Vara" and the validation key to empty.
            return Terminal.AddRecieptRow(reference, amount, quantity, 1, 25, "", "", text, "", "", validationKey, 0, 0);
        }

        protected int Pay(double amount, string reference)
        {
            // Uses VAT 25, currency SEK with code 752 and till name "Kassa 1". Amount 0 starts the
            // balance job, and a negative amount starts a refund.
            return Terminal.StartMakePayment(amount, 25, 0, "SEK", 752, reference, "Kassa 1", 0, "");
        }

        protected Received WaitFor(Func<Received, bool> match)
        {
            // One deadline covers the whole wait: 20 seconds from the call.
            DateTime end = DateTime.Now.AddSeconds(20);
            lock (Messages)
            {
                while (true)
                {
                    // Searches every message recorded so far, not only new ones, so the first
                    // match wins. Tests clear Messages when an older message could match.
                    Received found = Messages.FirstOrDefault(match);
                    if (found != null)
                        return found;
                    TimeSpan left = end - DateTime.Now;
                    // On time-out, the failure lists the type and text of every message received.
                    Assert.True(left > TimeSpan.Zero, "Not received. Got: " + string.Join(" | ", Messages.Select(x => x.Type + " " + x.Text)));
                    // Wait releases the lock until a PulseAll comes or the time left runs out;
                    // then the search runs again.
                    Monitor.Wait(Messages, left);
                }
            }
        }

        protected PP_MessageStruct WaitForResponse()
        {
            return WaitFor(m => m.Type == CBKMessageType.ResponseOnCommand).Response;
        }

        protected Received WaitForPrompt(string text)
        {
            return WaitFor(m => m.Type == CBKMessageType.LogToDisplay && m.Text == text);
        }

        /// <summary>
        /// Starts a sale or refund and answers the prompt for the payment reference.
        /// </summary>
        protected PP_MessageStruct PayWith(double amount, string reference, string paymentId)
        {
            Assert.Equal(PPTerminalCodes.RSSuccess, Pay(amount, reference));
            // Negative amounts prompt for the order reference; other amounts prompt for the
            // payment reference.
            WaitForPrompt(amount < 0 ? "Ange Resurs Bank Orderreferens" : "Ange Resurs Bank Referens");
            Assert.Equal(PPTerminalCodes.RSSuccess, Terminal.SendResponseOnDialogCommand(paymentId));
            return WaitForResponse();
        }

        /// <summary>
        /// The payment as the bank's stand-in now holds it.
        /// </summary>
        protected XElement Payment(string paymentId)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            // Basic authentication uses the same user and password the stub was started with.
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(User + ":" + Password)));
            // paymentId is put into the XML as is.
            byte[] body = Encoding.UTF8.GetBytes("<S:Envelope xmlns:S=\"http://schemas.xmlsoap.org/soap/envelope/\"><S:Body><getPayment xmlns=\"http://ecommerce.resurs.com/v4/msg/aftershopflow\"><paymentId>" + paymentId + "</paymentId></getPayment></S:Body></S:Envelope>");
            using (Stream s = request.GetRequestStream())
                s.Write(body, 0, body.Length);
            using (WebResponse response = request.GetResponse())
                return XDocument.Load(response.GetResponseStream()).Descendants("return").Single();
        }

        protected XElement[] Diffs(string paymentId, string type)
        {
            // The diff types these tests ask for are DEBIT, CREDIT and ANNUL.
            return Payment(paymentId).Elements("paymentDiffs").Where(d => (string)d.Element("type") == type).ToArray();
        }

        protected Form WaitForWindow()
        {
            // The balance job logs this prompt before showing its window. The window is then
            // polled for, because no callback reports it.
            WaitForPrompt("Kontrollerar Resurs Bank Referenser ");
            Form form = null;
            // Assigning inside the condition keeps the form that was found.
            WaitUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == PaymentWindow && f.Visible)) != null, "The payment window did not open");
            return form;
        }

        /// <summary>
        /// Polls what no event tells of, such as the state of the payment window.
        /// </summary>
        protected static void WaitUntil(Func<bool> condition, string what)
        {
            // Polls every 50 ms for up to 20 seconds.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, what);
                Thread.Sleep(50);
            }
        }

        protected static IEnumerable<Control> All(Control parent)
        {
            // Depth first, each control followed by its descendants. The buttons sit in a
            // FlowLayoutPanel, so looking at direct children alone would miss them.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        protected static T OnWindow<T>(Form form, Func<T> work)
        {
            // Invoke runs the work on the thread that created the form and waits for its result,
            // since Windows Forms controls must be used from that thread.
            return (T)form.Invoke(work);
        }

        protected static string[] Listed(Form form)
        {
            // Each item's text is its first column, the payment id.
            return OnWindow(form, () => All(form).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        }

        /// <summary>
        /// Selects the payment (when given) and clicks the button, as the user does.
        /// </summary>
        protected static void Click(Form form, string paymentId, string button)
        {
            OnWindow(form, () =>
            {
                if (paymentId != null)
                    All(form).OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(i => i.Text == paymentId).Selected = true;
                ((Button)All(form).Single(c => c is Button && c.Text == button)).PerformClick();
                // The return value only serves to make the lambda a Func<T>.
                return 0;
            });
        }
    }
}
