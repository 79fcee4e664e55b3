// Till stand-in: the host's part only. A point-of-sale till loads the plug-in, registers its
// callback and calls IClassPPTerminal; this console program does the same from commands read one
// per line from standard input, fields separated by '|':
//   register|DEVICE|SETTINGS   row|REF|AMOUNT|QTY|VAT%|ARTICLETEXT|ARTICLENO|VALIDATIONKEY
//   pay|AMOUNT|VAT%|REF   answer|TEXT   command|N[|PARAM]   cancel   stop   settle|ACCOUNT
//   last|MESSAGETYPE   version   close   callback   wait|SECONDS
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using ObbeVan;
using RentaTia;

class Program
{
    static NativeResponseCallback callback = OnCallback;

    static int OnCallback(int command, IntPtr ptrResponseCommand, int size)
    {
        PP_ResponseCommand r = (PP_ResponseCommand)Marshal.PtrToStructure(ptrResponseCommand, typeof(PP_ResponseCommand));
        Console.WriteLine("<< {0}: {1} | options '{2}' ({3})", (CBKMessageType)r.ResponseCommand,
            Marshal.PtrToStringBSTR(r.PtrResponseString), Marshal.PtrToStringBSTR(r.PtrDialogOptionsParameterString), r.DialogOptions);
        if (r.ResponseCommand == (int)CBKMessageType.ResponseOnCommand && r.PtrMessageStruct != IntPtr.Zero)
        {
            PP_MessageStruct m = (PP_MessageStruct)Marshal.PtrToStructure(r.PtrMessageStruct, typeof(PP_MessageStruct));
            Console.WriteLine("   status {0}, message '{1}', amount {2}, reference '{3}', card type '{4}', AID '{5}'",
                m.ResponseStatus, m.ResponseMessage, m.ResponseAmount.ToString(CultureInfo.InvariantCulture), m.ResponseReference, m.ResponseCardType, m.ResponseAID);
            Console.WriteLine("   customer receipt:{0}\n   store receipt:{1}", m.ResponseCustReceiptTxt, m.ResponseStoreReceiptTxt);
        }
        return 1;
    }

    static double Number(string s)
    {
        return double.Parse(s, CultureInfo.InvariantCulture);
    }

    static void Main()
    {
        // Under Mono the payment window would leave its synchronization context on the pool
        // thread that showed it, and later bank calls on that thread would wait for it forever.
        System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
        Resurs terminal = new Resurs();
        Console.WriteLine("RegisterCommandCallBack -> {0}", terminal.RegisterCommandCallBack(callback));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] f = line.Split('|');
            object result;
            switch (f[0].Trim())
            {
                case "register": result = terminal.RegisterTerminal(f[1], 0, 0, f[2]); break;
                case "row": result = terminal.AddRecieptRow(f[1], Number(f[2]), Number(f[3]), 0, Number(f[4]), "", "", f[5], f[6], "", f[7], 0, 0); break;
                case "pay": result = terminal.StartMakePayment(Number(f[1]), Number(f[2]), 0, "SEK", 752, f[3], "Kassa 1", 0, ""); break;
                case "answer": result = terminal.SendResponseOnDialogCommand(f[1]); break;
                case "command": result = f.Length > 2 ? terminal.ExecuteCommandWithParam(int.Parse(f[1]), f[2]) : terminal.ExecuteCommand(int.Parse(f[1])); break;
                case "cancel": result = terminal.TryCancelMakePayment(); break;
                case "stop": result = terminal.TryStopOngoingProcessAtTimeOut(); break;
                case "settle": result = terminal.MakeSettle(f[1]); break;
                case "last": result = terminal.GetLastMessage((CBKMessageType)Enum.Parse(typeof(CBKMessageType), f[1])); break;
                case "version": result = terminal.GetVersionNumber(); break;
                case "close": result = terminal.CloseTerminal(); break;
                case "callback": result = terminal.RegisterCommandCallBack(callback); break;
                case "wait": System.Threading.Thread.Sleep((int)(Number(f[1]) * 1000)); continue;
                case "": continue;
                default: Console.WriteLine("unknown command '{0}'", f[0]); continue;
            }
            Console.WriteLine("{0} -> {1}", f[0].Trim(), result);
        }
        Environment.Exit(0);
    }
}
