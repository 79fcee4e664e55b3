using System;
using System.Windows.Forms;
using ObbeVan.AfterShopFlowService;

namespace ObbeVan.Common
{
    /// <summary>
    /// The payment list of the balance job. The user debits or annuls the selected payment; each
    /// action adds its line to the balance receipt text of the session, which Resurs sends when
    /// the window closes.
    /// </summary>
    internal class FormFindPayments : Form
    {
        private ResursBank _rb;
        private ListView _payments = new ListView();
        private Label _message = new Label();

        public FormFindPayments(basicPayment[] payments, ResursBank rb)
        {
            _rb = rb;
            Text = "Resurs Bank betalningar";
            Width = 560;
            Height = 380;

            _payments.Dock = DockStyle.Fill;
            _payments.View = View.Details;
            _payments.FullRowSelect = true;
            _payments.MultiSelect = false;
            _payments.HideSelection = false;
            _payments.Columns.Add("Referens", 180);
            _payments.Columns.Add("Kund", 220);
            _payments.Columns.Add("Belopp", 120);

            _message.Dock = DockStyle.Bottom;
            _message.Height = 40;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            buttons.Controls.Add(NewButton("Debitera", (s, e) => RunOnSelected("Debitera", p => _rb.GetAndFinalizePayment(p))));
            buttons.Controls.Add(NewButton("Annullera", (s, e) => RunOnSelected("Annullera", p => _rb.AnnulPayment(p))));
            buttons.Controls.Add(NewButton("Stäng", (s, e) => Close()));

            Controls.Add(_payments);
            Controls.Add(_message);
            Controls.Add(buttons);
            ShowPayments(payments);
        }

        private Button NewButton(string text, EventHandler onClick)
        {
            Button button = new Button();
            button.Text = text;
            button.Click += onClick;
            return button;
        }

        private void ShowPayments(basicPayment[] payments)
        {
            _payments.Items.Clear();
            foreach (basicPayment p in payments)
            {
                _payments.Items.Add(new ListViewItem(new string[] { p.paymentId, p.fullName, p.totalAmount.ToString("N2") }));
            }
        }

        /// <summary>
        /// Runs the action on the selected payment, fetched again by its id, and then reads the
        /// list again. FindPayments clears the receipt text, so the text is kept across it.
        /// </summary>
        private void RunOnSelected(string action, Action<payment> work)
        {
            if (_payments.SelectedItems.Count == 0)
                return;
            string paymentId = _payments.SelectedItems[0].Text;
            try
            {
                work(_rb.Client.getPayment(paymentId));
                _message.Text = action + " " + paymentId + " OK";
            }
            catch (Exception e)
            {
                _rb.OnNotifyException(action + " " + paymentId, e);
                _message.Text = action + " " + paymentId + " misslyckades: " + e.Message;
            }
            string receiptTxt = _rb.ResponseSaldoReceiptTxt;
            ShowPayments(_rb.FindPayments());
            _rb.ResponseSaldoReceiptTxt = receiptTxt;
        }
    }
}
