/*
 * CallbackHandle forwards log text, display text with dialog options, and response structures to a
 * native host through one registered callback delegate. Each send packs its data into a
 * PP_ResponseCommand whose strings are allocated as BSTRs. That struct is copied into unmanaged
 * memory and handed to the callback, which is retried while it answers negative. All of that
 * memory is then freed. A callback must be registered first; until then every send does nothing.
 * DialogOptionsMethods collects key/prompt pairs in ClassTerminalResponse objects, but
 * CallbackHandle reads only its DialogOptions value, and only when options text is non-empty.
 */
using System;
using System.Collections.Generic;
using RentaTia;
using System.Runtime.InteropServices;

namespace RentaTia
{
    internal class ClassTerminalResponse
    {
        public ClassTerminalResponse()
        {

        }
        public String Prompt { get; set; }
        public String KeyValue { get; set; }
        /// <summary>
        /// Returns the prompt text, which is null when Prompt was never set.
        /// </summary>
        public override string ToString()
        {
            return this.Prompt;
        }
    }
}

namespace ObbeVan
{
    internal class DialogOptionsMethods
    {
        public DialogOptionsType DialogOptions { get; set; }
        private List<ClassTerminalResponse> m_MyDialogOptions { get; set; }
        /// <summary>
        /// The list is created on first read, so this getter never returns null and
        /// AddSelectionOption can add without a check.
        /// </summary>
        public List<ClassTerminalResponse> MyDialogOptions
        {
            get
            {
                if (m_MyDialogOptions == null)
                {
                    m_MyDialogOptions = new List<ClassTerminalResponse>();
                }
                return m_MyDialogOptions;
            }
        }
        /// <summary>
        /// The key is stored in KeyValue and the shown text in Prompt; duplicates are kept and
        /// entries stay in insertion order.
        /// </summary>
        public void AddSelectionOption(String sKey, String sValue)
        {
            ClassTerminalResponse Alternative = new ClassTerminalResponse();
            Alternative.Prompt = sValue;
            Alternative.KeyValue = sKey;
            MyDialogOptions.Add(Alternative);
        }
    }

    internal class CallbackHandle : IDisposable
    {
        /// <summary>
        /// Stays null until one of the Register methods sets it; every send checks it first, so
        /// with no callback all logging calls are silent no-ops.
        /// </summary>
        private NativeResponseCallback m_CommandCallBack = null;

        public const int CBKLogToDisplay = 1;
        public const int CBKResponseOneParameter = 5;   // Response data in one int parameter -  Data size 0, add = response
        public DialogOptionsMethods DialogOptions { get; set; }

        public CallbackHandle()
        {
        }

        /// <summary>
        /// Both strings must be non-null because their Length is read.
        /// </summary>
        private void SendCommandCallBack(CBKMessageType cmd,
            String strParam,
            IntPtr intDataPtr,
            int DataSize,
            String sResponseOptions)
        {
            if (m_CommandCallBack != null)
            {
                int intCmd = (int)cmd;
                PP_ResponseCommand s = new PP_ResponseCommand();
                s.ResponseCommand = intCmd;
                s.PtrResponseString = Marshal.StringToBSTR(strParam);
                // The size is a character count, not a byte count.
                s.SizeResponseString = strParam.Length;
                s.PtrMessageStruct = intDataPtr;
                s.SizeMessageStruct = DataSize;

                s.PtrDialogOptionsParameterString = Marshal.StringToBSTR(sResponseOptions);
                // When options text is present the DialogOptions property must already be set, or
                // reading its value throws.
                if (sResponseOptions.Length > 0)
                {
                    s.DialogOptions = DialogOptions.DialogOptions;
                    s.SizeDialogOptionsParameter = sResponseOptions.Length;
                }


                int dataSize = Marshal.SizeOf(s);
                IntPtr ptrIn = Marshal.AllocHGlobal(dataSize);

                try
                {
                    Marshal.StructureToPtr(s, ptrIn, true);
                    // The counter is local and starts at zero on every call. While the host
                    // answers negative, the same message is sent again, up to five more times.
                    int intRetryCounter = 0;
                    int iResult = m_CommandCallBack(intCmd, ptrIn, dataSize); // The result of the method that has been invoked is stored into iResult.
                    // If the host returns -1 twice and then 0, the callback runs three times; if
                    // it never stops returning negative, it runs six times, and the final result
                    // is not reported to the caller.
                    while (iResult < 0 && intRetryCounter < 5)
                    {
                        intRetryCounter += 1;
                        iResult = m_CommandCallBack(intCmd, ptrIn, dataSize);
                    }
                }
                finally
                {
                    // Runs even if the callback throws, so both BSTRs and the struct block are
                    // always released after the call.
                    Marshal.FreeBSTR(s.PtrResponseString);
                    Marshal.FreeBSTR(s.PtrDialogOptionsParameterString);
                    Marshal.FreeHGlobal(ptrIn);
                }
            }
        }

        private void SendCommandCallBack(CBKMessageType cmd,
            String strParam,
            IntPtr intDataPtr,
            int DataSize)
        {
            SendCommandCallBack(cmd, strParam, intDataPtr, DataSize, "");
        }

        public void LogAsInfo(string s, CBKMessageType cmd)
        {
            SendCommandCallBack(cmd, s, IntPtr.Zero, 0);
        }

        public void LogAsInfo(string s)
        {
            LogAsInfo(s, CBKMessageType.LogAsInfo);
        }

        public void LogAsWarning(string s)
        {
            LogAsInfo(s, CBKMessageType.LogAsWarning);
        }

        public void LogAsWarning(String errorMessage, Exception exception)
        {
            // With message "Save failed" and an exception "IO" wrapping "Disk", the text is "Save
            // failed", then "**** Exception: IO", "Disk" on separate lines, followed by the stack
            // trace line.
            string s = errorMessage + "\n**** Exception: " + GetAllInnerExceptionMessages(exception);
            s += string.Format("\n  *** Stacktrace: {0}", exception.StackTrace);
            LogAsWarning(s);
        }

        /// <summary>
        /// Walks the chain from outer to inner exception, adding one line per message; a null
        /// argument yields just one newline, because a null message concatenates as empty.
        /// </summary>
        public String GetAllInnerExceptionMessages(Exception e)
        {
            String sMessage = "";
            do
            {
                sMessage = sMessage + e?.Message + Environment.NewLine;
                e = e?.InnerException;
            } while (e != null);
            return sMessage;
        }

        public void LogAsStatus(string s)
        {
            LogAsInfo(s, CBKMessageType.LogAsStatus);
        }
        public void LogToStatusRow(string s)
        {
            LogAsInfo(s, CBKMessageType.LogToStatusRow);

        }

        /// <summary>
        /// Recorded before sending, so it holds the latest text even when no callback is
        /// registered.
        /// </summary>
        public string LastDisplayMessage { get; private set; }

        public void LogAsDisplayInfo(string s, string sResponseOption)
        {
            LastDisplayMessage = s;
            SendCommandCallBack(CBKMessageType.LogToDisplay, s, IntPtr.Zero, 0, sResponseOption);
        }

        public void LogAsDisplayInfo(string s)
        {
            LogAsDisplayInfo(s, "");
        }


        /// <summary>
        /// The struct is copied into its own unmanaged block, which stays valid only while
        /// SendCommandCallBack runs and is freed right after.
        /// </summary>
        public void SendResponseMessage(string s, PP_MessageStruct msgData)
        {
            if (m_CommandCallBack != null)
            {
                int dataSize = Marshal.SizeOf(msgData);
                IntPtr ptrIn = Marshal.AllocHGlobal(dataSize);

                try
                {
                    Marshal.StructureToPtr(msgData, ptrIn, true);
                    SendCommandCallBack(
                        CBKMessageType.ResponseOnCommand,
                        s,
                        ptrIn,
                        dataSize);
                }
                finally
                {
                    Marshal.FreeHGlobal(ptrIn);
                }
            }
        }

        /// <summary>
        /// Only drops the delegate; the handle can be registered again, and IsNull reports true
        /// until then.
        /// </summary>
        public void Dispose()
        {
            m_CommandCallBack = null;
        }

        public Boolean IsNull()
        {
            return m_CommandCallBack == null;
        }

        /// <summary>
        /// Returns 1 when a delegate is now registered and 0 when null was passed, which also
        /// clears any earlier registration.
        /// </summary>
        public Int32 RegisterCommandCallBack(NativeResponseCallback CommandCallBack)
        {
            m_CommandCallBack = CommandCallBack;
            if (m_CommandCallBack != null)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// A zero pointer clears the registration; any other value is wrapped as a
        /// NativeResponseCallback delegate, and the result is 1 or 0 as in RegisterCommandCallBack.
        /// </summary>
        public Int32 RegisterNativeCallBack(Int32 callbackPointer)
        {
            if (callbackPointer != 0)
            {
                m_CommandCallBack = (NativeResponseCallback)Marshal.GetDelegateForFunctionPointer(
                new IntPtr(callbackPointer), typeof(NativeResponseCallback));

            }
            else
            {
                m_CommandCallBack = null;
            }

            if (m_CommandCallBack != null)
                return 1;
            else
                return 0;

        }
    }
}
