/*
 * Event argument types that carry a string or a byte array to listeners, with ToString giving the
 * payload as text. The byte-array type keeps its own copy of any array passed in.
 */
namespace Torritix.SystemSoftware.EventHandling
{
    public class EventListenerArgs : System.EventArgs
    {
        public EventListenerArgs()
        {
        }
    }

    public class EventListenerStringArg : EventListenerArgs
    {
        string strArg = "";

        public EventListenerStringArg(string passedString)
        {
            strArg = passedString;
        }

        public override string ToString()
        {
            return strArg;
        }
    }

    public class EventListenerByteArrayArg : EventListenerArgs
    {
        byte[] byteArrayArg = null;

        public EventListenerByteArrayArg()
        {
            // Allocates one zero byte, so ToString and GetByteArray have a buffer to read.
            byteArrayArg = new byte[1];
        }

        public EventListenerByteArrayArg(int size)
        {
            byteArrayArg = new byte[size];
        }

        public EventListenerByteArrayArg(byte[] byteArray)
        {
            this.DeepCopyBytes(byteArray);
        }

        /// <summary>
        /// Replaces the held buffer with a new array of equal length, copied element by element, so
        /// later changes to the caller's array don't reach it; null input throws.
        /// </summary>
        public void DeepCopyBytes(byte[] byteArray)
        {
            int nCountArray = byteArray.Length;

            byteArrayArg = new byte[nCountArray];

            for (int i = 0; i < byteArray.Length; i++)
            {
                byteArrayArg[i] = byteArray[i];
            }
        }

        public override string ToString()
        {
            string strByteArray = "";
            // For bytes {7, 9} the text ends "DataBytes Values =  7 9".
            strByteArray += "\n\t\t DataBytes Length = " + byteArrayArg.Length;
            strByteArray += "\n\t\t DataBytes Values = ";
            for (int i = 0; i < byteArrayArg.Length; i++)
            {
                strByteArray += " " + byteArrayArg[i];
            }

            return strByteArray;
        }

        /// <summary>
        /// Returns the held buffer itself, not a copy.
        /// </summary>
        public byte[] GetByteArray()
        {
            return byteArrayArg;
        }
    }

}
