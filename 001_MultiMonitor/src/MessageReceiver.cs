using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MultiMonitor
{
    /// <summary>
    /// Reads the string another program sends with WM_COPYDATA.
    /// </summary>
    public class MessageReceiver
    {
        [StructLayout( LayoutKind.Sequential )]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Returns the Unicode text at the message's COPYDATASTRUCT, or an empty string when it
        /// holds none.
        /// </summary>
        public string ReceiveMsg( Message m )
        {
            if ( m.LParam == IntPtr.Zero )
            {
                return "";
            }

            COPYDATASTRUCT data = (COPYDATASTRUCT)Marshal.PtrToStructure( m.LParam, typeof( COPYDATASTRUCT ) );
            if ( data.lpData == IntPtr.Zero || data.cbData <= 0 )
            {
                return "";
            }

            return Marshal.PtrToStringUni( data.lpData, data.cbData / 2 ).TrimEnd( '\0' );
        }
    }
}
