/*
 * Sends text commands to a board over one serial channel and turns its replies into results. Login
 * applies the Cache serial settings to the static transport, opens the port and sends a login
 * command. SendDataOK clears the receive buffer, sends a carriage-return-terminated ASCII command
 * and polls until the reply holds "OK" and a colon. VerifyDataOK and ReadDataOK then clean that
 * same reply buffer into text. Logoff sends "EX" and closes the port only when the board
 * acknowledges it.
 */
using System;
using System.Windows.Forms;
using System.Text;
using BrineRex;
using System.Threading;

namespace BrineRex
{
    public static class API
    {
        /// <summary>
        /// One transport instance serves every method, so all calls share its open port and its
        /// receive buffer.
        /// </summary>
        static RS232 _transportRS232 = new RS232();

        private static bool Program()
        {
            return false;
        }

        /// <summary>
        /// Polls about every 10 ms for up to 200 rounds, roughly two seconds plus event handling,
        /// and succeeds once the count is above 1 and the ASCII text contains both "OK" and a
        /// colon.
        /// </summary>
        private static bool WaitForOK()
        {
            bool bOK = false;

            // see if we really connected to a board...
            int i = 0;
            while (i < 200)
            {
                Thread.Sleep(10);
                // DoEvents keeps the form's message loop running, because this wait blocks the
                // calling thread.
                Application.DoEvents();
                if (_transportRS232.GetReceiveBufferCount() > 1)
                {
                    byte[] buffer = _transportRS232.GetBuffer();
                    string sOK = System.Text.Encoding.ASCII.GetString(buffer);
                    if (sOK.Contains("OK") && sOK.Contains(":"))
                    {
                        // Setting i to 200 ends the loop; a reply that is still incomplete only
                        // advances the counter and is checked again next round.
                        i = 200;
                        bOK = true;
                    }
                    else
                        i++;
                }
                else
                    i++;
            }

            return bOK;
        }

        public static bool SendDataOK(string theMessage)
        {
            bool result = false;
            // Clearing first means WaitForOK sees only the reply to this command; any exception
            // leaves result false.
            try
            {
                // clear the buffer...
                _transportRS232.ClearBuffer();
                // A null message concatenates as empty, so only "\r" is sent.
                theMessage = theMessage + "\r";
                // Encode the string to a byte array.
                byte[] buffer = Encoding.ASCII.GetBytes(theMessage);

                // Send the data through the serial port.
                _transportRS232.SendChannelData(buffer, buffer.Length);

                // VerifyDataOK and ReadDataOK call GetBuffer after this returns to parse the same
                // reply.
                if (WaitForOK())
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// True only when the command is acknowledged and the cleaned reply equals verifyMessage
        /// exactly, case included.
        /// </summary>
        public static bool VerifyDataOK(string theMessage, string verifyMessage)
        {
            bool result = false;
            try
            {
                if (SendDataOK(theMessage))
                {
                    // Only the first Cache.BUFFER_SIZE bytes are scanned; a shorter buffer throws,
                    // and the catch returns false.
                    byte[] buffer = _transportRS232.GetBuffer();

                    // remove a few things...
                    for (int i = 0; i < Cache.BUFFER_SIZE; i++)
                    {
                        // Zeroing marks bytes for removal: CR, LF, colons and every 'K', plus any
                        // 'O' from index 4 on, so the leading 'O' of "OK:" survives; data bytes
                        // with those values are dropped as well.
                        if (buffer[i] == 13)//cr
                            buffer[i] = 0;

                        if (buffer[i] == 10)//lf
                            buffer[i] = 0;

                        if (buffer[i] == 58)//colon
                            buffer[i] = 0;

                        if (buffer[i] == 79 && i > 3)//"O" in "OK:" do not remove from ARM-ER
                            buffer[i] = 0;

                        if (buffer[i] == 75)//"K" in "OK:"
                            buffer[i] = 0;
                    }


                    // Zero bytes, including those just zeroed, are skipped when joining.
                    string datareadback = string.Empty;
                    for (int i = 0; i < Cache.BUFFER_SIZE; i++)
                    {
                        if (buffer[i] != 0)
                        {
                            byte[] b = new byte[1];
                            b[0] = buffer[i];
                            datareadback += Encoding.ASCII.GetString(b);
                        }
                    }

                    // For "OK:  ABC \r\n" the joined text is "O  ABC ", cutting three characters
                    // leaves "ABC " and Trim gives "ABC"; fewer than three characters throws and
                    // returns false.
                    datareadback = datareadback.Substring(3, datareadback.Length - 3); // skip the OK and the whitespace
                    datareadback = datareadback.Replace(':', ' ').Trim();

                    // compare...
                    if (datareadback == verifyMessage)
                    {
                        result = true;
                    }
                    else
                        result = false;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Returns the cleaned reply, or empty when the command isn't acknowledged or parsing
        /// throws; unlike VerifyDataOK it scans the whole array GetBuffer returns.
        /// </summary>
        public static string ReadDataOK(string theMessage)
        {
            string result = string.Empty;
            try
            {
                if (SendDataOK(theMessage))
                {
                    byte[] buffer = _transportRS232.GetBuffer();

                    // remove a few things...
                    for (int i = 0; i < buffer.Length; i++)
                    {
                        if (buffer[i] == 13)//cr
                            buffer[i] = 0;

                        if (buffer[i] == 10)//lf
                            buffer[i] = 0;

                        if (buffer[i] == 58)//colon
                            buffer[i] = 0;

                        if (buffer[i] == 79 && i > 3)//"O" in "OK:" should not be any O's in this...
                            buffer[i] = 0;

                        if (buffer[i] == 75)//"K" in "OK:"
                            buffer[i] = 0;
                    }


                    string datareadback = string.Empty;
                    for (int i = 0; i < buffer.Length; i++)
                    {
                        if (buffer[i] != 0)
                        {
                            byte[] b = new byte[1];
                            b[0] = buffer[i];
                            datareadback += Encoding.ASCII.GetString(b);
                        }
                    }
                    // normally becomes "OK: OMMS OK:" so remove the first part
                    result = datareadback.Substring(3, datareadback.Length - 3);
                    result = result.Replace(':', ' ').Trim();
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Returns false and leaves the port open when "EX" gets no OK.
        /// </summary>
        public static bool Logoff()
        {
            bool result = false;

            if (SendDataOK("EX"))
            {
                result = true;

                _transportRS232.CloseChannel();
            }
            return result;
        }

        public static bool Login(string commPort)
        {
            bool result = false;

            // Settings are read from Cache as strings on each call and applied before the port
            // opens.
            _transportRS232.InitChannel(Cache.BaudRate, Cache.DataBits, Cache.StopBits, Cache.Parity, Cache.FlowControl);
            if (_transportRS232.OpenChannel(commPort))
            {
                // True only if the port opens and the board answers the login command with OK;
                // otherwise the port is closed again, so the next Login opens its own.
                if (SendDataOK("RENNETIX"))
                {
                    result = true;
                }
                else
                {
                    _transportRS232.CloseChannel();
                }
            }
            return result;
        }

    } // end class
}
