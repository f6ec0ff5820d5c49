/*
 * Drives a device over a serial line at 9600 baud, 8 data bits, no parity and one stop bit, and
 * keeps each parameter's text value, number and error in Parameter.Parameter. Init opens the port
 * and may start a thread-pool timer whose TimerRefresh pass re-reads the parameters marked
 * refresh, while the public read and write calls run on the caller's thread. The two share the
 * port through timerActive, which a running pass sets, and timerWait, which a foreground call sets
 * so that passes skip until it is done. Each exchange sends a command with WriteLine, reads one
 * reply line and then drops leftover input. Init must succeed first, otherwise exchanges fail with
 * NoInit.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;






namespace P2x
{
    #region class clsHWserial

    public class clsHWserial
    {


        
        private SerialPort serPort = new SerialPort();
        public clsParameter Parameter = new clsParameter();
        private System.Threading.Timer tRefresh;
        public bool timerActive;
        /// <summary>
        /// Set by the foreground calls for the length of their exchange; TimerRefresh returns at
        /// once while it is true.
        /// </summary>
        private bool timerWait;
        // Held while a refresh pass is claimed, and by a foreground call from its wait until it
        // has set timerWait, so that only one of them talks on the port.
        private readonly object flagLock = new object();
        /// <summary>
        /// Upper bound on the characters sent per command; see WriteLine.
        /// </summary>
        private int bufferSize;
        public bool InitOK;
        public bool ConnectionLost;
        /// <summary>
        /// Last overall result; Init, DeInit, a failed refresh pass, the bulk methods and NoInit
        /// failures overwrite it.
        /// </summary>
        public parameterError Error;
        /// <summary>
        /// Index of the parameter the bulk read or write is handling, for a progress display that
        /// DoEvents lets repaint.
        /// </summary>
        public int Progress_Cnt;
        /// <summary>
        /// Its first character gates LVF parameters in WriteAllParameter: only '1' lets them be
        /// written.
        /// </summary>
        public char[] LVF_Stat_arr;
        /// <summary>
        /// When true, refresh passes are skipped but the timer keeps firing.
        /// </summary>
        public bool No_Refresh;

        // init serial port
        public bool Init(string ComPort, int RefreshTime, int Timeout, int BufferSize)
        {
            // set flags

            bufferSize = BufferSize;

            // Result of Init, false only when opening the port throws. If the port is already open
            // under the same name, nothing is reopened and true is returned.
            bool bEx=true;

            // Set Com Port
             if (this.serPort.PortName != ComPort)
             {
                // DeInit clears InitOK, so the block below reopens the port under the new name; on
                // the same name an open port is kept as it is and the new Timeout is not applied.
                this.DeInit();

            }

            // create and open Port...
            if (!this.InitOK)
            {
                // set serial port parameters
                this.serPort.BaudRate = 9600;
                this.serPort.DataBits = 8;
                this.serPort.Parity = Parity.None;
                this.serPort.StopBits = StopBits.One;
                this.serPort.PortName = ComPort;
                

                // ReadTimeout is in milliseconds; a slower reply makes ReadLine throw
                // TimeoutException, which the read and write methods turn into ReadTimeout.
                this.serPort.ReadTimeout = Timeout;
                // ReadLine returns the text up to a carriage return; outgoing lines don't use this
                // setting, because WriteLine appends its own terminator.
                this.serPort.NewLine = "\r";

                
                try
                {
                    this.serPort.Open();
                }

                catch (Exception ex)
                {
                    bEx = false;
                    // The failure is shown to the user and InitOK is set to false below.
                    MessageBox.Show(ex.Message);
                }

                
            }
           
            // The timer is created once, so a later Init keeps the first period, and RefreshTime 0
            // means no cyclic refresh. Its callback runs on a thread-pool thread, first after
            // RefreshTime ms and then every RefreshTime ms.
            if (this.tRefresh == null && RefreshTime != 0)
            {

                // open timer refresh
                this.tRefresh = new System.Threading.Timer(
                             new TimerCallback(this.TimerRefresh),
                             null, RefreshTime, RefreshTime);
            
            }

            // Cleared on every Init, even one whose open fails.
            ConnectionLost = false;
            this.InitOK = bEx;

            if (bEx)
            {
                Error = parameterError.None;
            }

            else
            {
                Error = parameterError.NoInit;
            }

            return bEx;
        }

        // DeInit serial port
        public void DeInit()
        {
            // close Port
            if (this.serPort.IsOpen)
            {
                // A refresh pass may be using the port on another thread; messages are pumped
                // while waiting so the form keeps painting.
                while (this.timerActive == true)
                {
                    Application.DoEvents();
                }
                this.serPort.Close();
            }

            // Error is reset after closing, so a caller that wants a failure code must set it
            // afterwards, as TimerRefresh does.
            this.InitOK = false;
            Error = parameterError.None;

        }

        // cyclic reading of parameters to update
        // display
        private void TimerRefresh(object state)
        {
            bool bEx = true;

            // don't run if active or wait flag set
            if ((this.timerActive == true) || (this.timerWait == true) || No_Refresh)
            {
                // A cheap early check without the lock; it is repeated under flagLock below.
                return;
            }

            // read parameters
            if (this.serPort.IsOpen && this.InitOK)
            {
                // set timer flags; checked again under flagLock in case a foreground call has
                // just set timerWait
                lock (this.flagLock)
                {
                    if ((this.timerActive == true) || (this.timerWait == true) || No_Refresh)
                    {
                        return;
                    }
                    // From here on, foreground calls and DeInit wait until this pass clears
                    // timerActive.
                    this.timerActive = true;
                }
              
                // read parameters
                for (int i = 0; i < this.Parameter.Parameter.Count; i++)
                {
                    // Only parameters flagged refresh are polled, and polling goes on after a
                    // failed read.
                    if (this.Parameter.Parameter[i].refresh)
                    {
                        bEx = ReadParameter(i);
                    }
                }

                if (!bEx)
                {
                    // Cleared before DeInit, which would otherwise wait forever for this same pass
                    // to end.
                    timerActive = false;
                    DeInit();
                    // Set after DeInit because DeInit resets Error to None. With the port closed
                    // and InitOK false, later passes skip the port until Init is called again.
                    Error = parameterError.ReadTimeout;
                    
                }

                // Set when this pass's bEx is false and cleared when it is true.
                ConnectionLost = !bEx;

                // reset flags
                this.timerActive = false;

            }
        }





        #region read functions

        // write one line
        private void WriteLine(string Line)
        {
            // Stale bytes, such as a late reply to an earlier command, are dropped so that the
            // next ReadLine gets the answer to this command.
            this.serPort.DiscardInBuffer();

            // Every command ends with a carriage return and a line feed.
            Line = Line + "\r\n";
            if(Line.Length >= bufferSize)
            {
                // Keeps bufferSize-1 characters: with bufferSize 16 a 20-character line is sent as
                // its first 15 characters.
                Line=Line.Remove(bufferSize-1);
            }

            char[]LineArr=Line.ToCharArray();

            // Characters go out one at a time with a busy spin after each, which paces the device;
            // how long the spin lasts depends on the CPU.
            for (int i = 0; i < Line.Length; i++)
            {
                // write element
                this.serPort.Write(LineArr, i, 1);

                // Wait (400000 CPU-cycles)
                System.Threading.Thread.SpinWait(400000);
            }
        }

        // read parameter from LADE system
        private bool ReadParameter(int ParameterIndex)
        {

            // True only when a reply arrived and was accepted and converted; every failure also
            // sets the parameter's error.
            bool bEx = true;
            
            string readStr = "";
            int index = 0;

            // Without a successful Init nothing is sent.
            if (!this.InitOK)
            {
                this.Error = parameterError.NoInit;
                Parameter.Parameter[ParameterIndex].error = parameterError.NoInit;
                return false;
            }

            // The parameter's read command is sent as the query.
            WriteLine(this.Parameter.Parameter[ParameterIndex].nameRead);
            try
            {
                readStr = serPort.ReadLine();
            }
            catch (Exception ex)
            {
                bEx = false;
                // Any exception counts as ReadErr, narrowed to ReadTimeout for a timeout; other
                // exceptions are also shown in a message box, which blocks the calling thread
                // until it is closed.
                Parameter.Parameter[ParameterIndex].error = parameterError.ReadErr;

                // exception timeout
                if (ex is TimeoutException)
                {
                    Parameter.Parameter[ParameterIndex].error = parameterError.ReadTimeout;
                }

                // display other exceptions
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Extra reply lines are dropped whether or not the read succeeded.
            serPort.DiscardInBuffer();

            if (bEx)
            {
                // Command OK
                if (readStr.IndexOf("Err") != 0 && readStr.IndexOf("Na") != 0)
                {
                    // delete name answer
                    index = readStr.IndexOf(Parameter.Parameter[ParameterIndex].nameResponse);
                    if (index >= 0)
                    {
                        // The first occurrence of the response name is cut out and the rest
                        // trimmed: with nameResponse "U", the reply "U 12.5" leaves "12.5".
                        readStr = readStr.Remove(index, Parameter.Parameter[ParameterIndex].nameResponse.Length);
                        readStr = readStr.Trim();

                        // apply scale values
                        try
                        {
                            switch (Parameter.Parameter[ParameterIndex].type)
                            {
                                case dataType.Int:
                                case dataType.UInt:
                                case dataType.Float:
                                case dataType.UFloat:
                                    // Both '.' and ',' become the current culture's separator so
                                    // that either form parses: under a comma culture "12.5"
                                    // becomes "12,5". A reply holding both, like "1,234.5", ends
                                    // with two separators and fails to convert.
                                    readStr = readStr.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    readStr = readStr.Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    // dValue keeps the number as received, before ScaleIn.
                                    this.Parameter.Parameter[ParameterIndex].dValue = System.Convert.ToDouble(readStr);
                                    break;
                                default:
                                    break;
                            }

                            switch (Parameter.Parameter[ParameterIndex].type)
                            {
                                case dataType.Int:
                                    // value gets ScaleIn's result, passed through Convert.ToInt32
                                    // or ToUInt32 for Int and UInt; a conversion that throws, such
                                    // as a UInt result of -1, ends in the catch below as ReadErr.
                                    readStr = System.Convert.ToString(System.Convert.ToInt32(Parameter.ScaleIn(readStr, ParameterIndex)));
                                    break;
                                case dataType.UInt:
                                    readStr = System.Convert.ToString(System.Convert.ToUInt32(Parameter.ScaleIn(readStr, ParameterIndex)));
                                    break;
                                case dataType.Float:
                                case dataType.UFloat:
                                    readStr = System.Convert.ToString(Parameter.ScaleIn(readStr, ParameterIndex));
                                    break;
                                default:
                                    break;
                            }

                            // Other types keep the trimmed reply text as value.
                            this.Parameter.Parameter[ParameterIndex].value = readStr;
                            this.Parameter.Parameter[ParameterIndex].error = parameterError.None;


                        }
                        catch (Exception)
                        {
                            bEx = false;
                            this.Parameter.Parameter[ParameterIndex].error = parameterError.ReadErr;
                        }
                    }
                    else
                    {
                        bEx = false;
                        // When the response name is missing from the reply, the value is cleared.
                        this.Parameter.Parameter[ParameterIndex].value = "";
                        this.Parameter.Parameter[ParameterIndex].error = parameterError.ReadErr;
                    }
                }
                else
                {
                    bEx = false;
                    // After an Err or Na reply, value keeps its previous text.
                    this.Parameter.Parameter[ParameterIndex].error = parameterError.ReadErr;

                }
            }
            
            return bEx;
        }

        // read parameter from LADE system
        public bool ReadParameter(string Name)
        {
            // wait until cyclic timer is ready
            lock (this.flagLock)
            {
                // Waits for a running refresh pass while holding flagLock, so that no new pass can
                // start between the wait and setting timerWait.
                while (this.timerActive)
                {
                    Application.DoEvents();
                }

                // suspend cyclic timer
                this.timerWait = true;
            }

            // read parameter
            bool b=ReadParameter(this.Parameter.GetIndex(Name));

            // restart timer
            this.timerWait = false;


            return b;
        }

        // read all parameter marked in 
        public bool ReadAllParameter()
        {

            // Becomes false at the first failed read and stays false.
            bool ok = true;

            Cursor.Current = Cursors.WaitCursor;

            // wait until cyclic timer is ready
            lock (this.flagLock)
            {
                while (this.timerActive)
                {
                    Application.DoEvents();
                }

                // suspend cyclic timer
                this.timerWait = true;
            }

            // read parameters
            for (int i = 0; i < this.Parameter.Parameter.Count; i++)
            {
                // Progress_Cnt and DoEvents let the form show progress while this runs on its
                // thread.
                Progress_Cnt = i;
                Application.DoEvents();


                // Only sync parameters are touched; those with a read command are read in list
                // order.
                if (Parameter.Parameter[i].nameRead != "" && Parameter.Parameter[i].isSyncParameter == true)
                {
                    // After the first failure no more commands are sent; the remaining readable
                    // parameters just get ReadErr.
                    if (ok == true)
                    {
                        // read parameter
                        ok=ReadParameter(i);
                        // A failing command whose name contains LVF still stops further reads but
                        // leaves Error unchanged.
                        if (!ok && !Parameter.Parameter[i].nameRead.Contains("LVF"))
                        {
                            this.Error = Parameter.Parameter[i].error;
                        }


                    }
                    else
                    {
                        this.Parameter.Parameter[i].error = parameterError.ReadErr;
                    }
                }
                else if( Parameter.Parameter[i].isSyncParameter==true)
                {
                    // Sync parameters without a read command get an empty value.
                    this.Parameter.Parameter[i].value = "";
                }
            }

            // restart timer
            this.timerWait = false;

            Cursor.Current = Cursors.Default;

            return ok;
        }

        #endregion

        #region write functions

        // write all paramter enabled in GUI
        public parameterError WriteAllParameter()
        {

            
            // Stays None unless a parameter fails both write attempts; then it holds that
            // parameter's error.
            parameterError b = parameterError.None;

            Cursor.Current = Cursors.WaitCursor;

            // wait until cyclic timer is ready
            lock (this.flagLock)
            {
                while (this.timerActive)
                {
                    Application.DoEvents();
                }

                // suspend cyclic timer
                this.timerWait = true;
            }

            // write parameters
            for (int i = 0; i < this.Parameter.Parameter.Count; i++)
            {
                Progress_Cnt = i;
                Application.DoEvents();

                // Only sync parameters with a write command are written.
                if (Parameter.Parameter[i].nameWrite != "" && Parameter.Parameter[i].isSyncParameter == true)
                {
                    // LVF Filterung
                    if ((Parameter.Parameter[i].isLVFParameter == false) || 
                        (Parameter.Parameter[i].isLVFParameter == true && LVF_Stat_arr[0]=='1' ))
                    {

                        // After a timeout the rest are not tried and get its error.
                        if (b == parameterError.ReadTimeout)
                        {
                            Parameter.Parameter[i].error = b;
                        }

                        else
                        {
                            // write parameter
                            if (!WriteParameter(i))
                            {
                                // A failed write is retried once after 20 ms; if that fails too,
                                // its error is the result.
                                System.Threading.Thread.Sleep(20);
                                if (!this.WriteParameter(i))
                                {
                                    // A failure other than a timeout doesn't stop later writes, so
                                    // b ends as the error of the last parameter that failed twice;
                                    // once it is ReadTimeout it no longer changes.
                                    b = Parameter.Parameter[i].error;
                                }
                            }
                        }
                    }

                }
            }

            // restart timer
            this.timerWait = false;

            Cursor.Current = Cursors.Default;

            // Error is overwritten even when all writes succeed, with None.
            this.Error = b;
            return b;

        }

        // write value to LADE system
        private bool WriteParameter(int ParameterIndex)
        {
            // True when the command was sent and its echo accepted.
            bool bEx = true;

            // Answer Index
            int index = 0;

            // Write scaling factor
            int scaleFactorWrite = 1;

            // Write Value
            string writeValue = "";
            // writeValue starts as the stored text, which non-numeric types send unchanged.
            if (ParameterIndex >= 0 && ParameterIndex < Parameter.GetParameterCount())
            {
                writeValue = this.Parameter.Parameter[ParameterIndex].value;
            }

            
            // Answer
            string answer = "";

            // decimal separator
            char decimalSeparator = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            
            if (!this.InitOK)
            {
                this.Error = parameterError.NoInit;
                // A negative index only sets Error before returning.
                if (ParameterIndex >= 0)
                {
                    this.Parameter.Parameter[ParameterIndex].error = parameterError.NoInit;
                }
                return false;
            }

            // apply scaling factor
            if (this.Parameter.Parameter[ParameterIndex].nameWrite != "")
            {
                // A non-empty value is sent as the argument of the write command; numeric types
                // first go through SetDoubleValue, and a false result there stops the write
                // without sending.
                if (this.Parameter.Parameter[ParameterIndex].value != "")
                {
                    switch (this.Parameter.Parameter[ParameterIndex].type)
                    {
                        case dataType.Int:
                        case dataType.UInt:
                        case dataType.Float:
                        case dataType.UFloat:
                            bEx = Parameter.SetDoubleValue(ParameterIndex);
                            break;
                        default:
                            break;
                    }

                    if (bEx)
                    {
                        switch (this.Parameter.Parameter[ParameterIndex].type)
                        {
                            case dataType.Int:
                                // Convert.ToInt32 rounds to the nearest whole number with ties to
                                // even, so a dValue of 2.5 is sent as "2" and 3.5 as "4".
                                writeValue = System.Convert.ToString(
                                        System.Convert.ToInt32(this.Parameter.Parameter[ParameterIndex].dValue)
                                        ).Replace(",", ".");
                                break;
                            case dataType.UInt:
                                writeValue = System.Convert.ToString(
                                        System.Convert.ToUInt32(this.Parameter.Parameter[ParameterIndex].dValue)
                                        ).Replace(",", ".");
                                break;
                            case dataType.Float:
                            case dataType.UFloat:
                                // The number is formatted in the current culture and commas become
                                // dots for the device: 3,5 under a comma culture is sent as "3.5".
                                writeValue = System.Convert.ToString(
                                        this.Parameter.Parameter[ParameterIndex].dValue
                                        ).Replace(",", ".");
                                break;

                            default:
                                break;
                        }

                        // Only decimals are cut: 3.14159265 is sent as "3.141592", while a
                        // longer whole part or an exponent form is sent as it is.
                        if (writeValue.Length > 8 && writeValue.IndexOf('.') >= 0 && writeValue.IndexOf('.') < 8 && !writeValue.Contains("E"))
                        {
                            writeValue = writeValue.Substring(0, 8);
                        }

                        // Sent as name, space, value; for example a command "S" with 12.5 goes out
                        // as "S 12.5" plus the line end.
                        WriteLine(this.Parameter.Parameter[ParameterIndex].nameWrite + " " + writeValue);
                    }
                }

                else
                {
                    // With an empty value a sync parameter fails with NaNErr and nothing is sent;
                    // other parameters send the bare command.
                    if (this.Parameter.Parameter[ParameterIndex].isSyncParameter == true)
                    {
                        bEx = false;
                        this.Parameter.Parameter[ParameterIndex].error = parameterError.NaNErr;
                    }
                    else
                    {
                        WriteLine(this.Parameter.Parameter[ParameterIndex].nameWrite);
                    }
           
                }

            }
            else
            {
                // Without a write command nothing is sent and the parameter's error is left as it
                // was.
                bEx = false;
            }

            if (bEx)
            {
                try
                {
                    // The device's echo of the command is read as the answer.
                    answer = serPort.ReadLine();
                }
                catch (Exception ex)
                {
                    bEx = false;
                    // Handled as in ReadParameter, except that a non-timeout failure counts as
                    // WriteErr.
                    this.Parameter.Parameter[ParameterIndex].error = parameterError.WriteErr;

                    // exception timeout
                    if (ex is TimeoutException)
                    {
                        this.Parameter.Parameter[ParameterIndex].error = parameterError.ReadTimeout;
                    }

                    // display other exceptions
                    else
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

                serPort.DiscardInBuffer();

                if (bEx)
                {
                    //Answer received
                    index = answer.IndexOf(this.Parameter.Parameter[ParameterIndex].nameResponse);

                    // Accepted only if the response name occurs and Err appears nowhere in the
                    // reply, a stricter test than the read path's check of the reply start.
                    if (index >= 0 && !answer.Contains("Err"))
                    {

                        // remove nameresponse string
                        answer = answer.Remove(index, this.Parameter.Parameter[ParameterIndex].nameResponse.Length);

                        // read back is only checked when! solid write attribute
                        // and when the data value is not empty.
                        if (
                            writeValue != ""
                            && Parameter.Parameter[ParameterIndex].checkWriteAnswer)
                        {
                            try
                            {
                                // apply scaling factor (divide)
                                switch (this.Parameter.Parameter[ParameterIndex].type)
                                {
                                    case dataType.Int:
                                    case dataType.UInt:
                                    case dataType.Float:
                                    case dataType.UFloat:
                                        // The echo is trimmed, normalized to the culture's
                                        // separator and round-tripped through double, so "12.50"
                                        // becomes "12.5" and the scale below counts one decimal.
                                        answer = answer.Trim();
                                        answer = answer.Replace(",", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                        answer = answer.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                        answer = System.Convert.ToString(System.Convert.ToDouble(answer));
                                        break;
                                    default:
                                        break;
                                }
                    
                                // write back checking
                                if (answer.IndexOf(decimalSeparator) >= 0)
                                {
                                    // 10 to the power of the echo's decimal count: "12.34" gives
                                    // 100, while a whole number keeps 1.
                                    scaleFactorWrite = System.Convert.ToInt32(
                                                Math.Pow(10, answer.Length - answer.IndexOf(decimalSeparator) - 1));
                                }
                                // The echo must match dValue rounded to the echo's decimals within
                                // two units of its last digit: with dValue 12.3 an echo of 12.31
                                // passes and 12.33 fails; with dValue 10 and a whole echo, 12
                                // passes and 13 fails.
                                if (Math.Abs(System.Convert.ToDouble(answer) -
                                            Math.Round((this.Parameter.Parameter[ParameterIndex].dValue * scaleFactorWrite)) / scaleFactorWrite) >
                                            2.0 / scaleFactorWrite)
                                {
                                    bEx = false;
                                }

                                switch (this.Parameter.Parameter[ParameterIndex].type)
                                {
                                    case dataType.Int:
                                        answer = System.Convert.ToString(System.Convert.ToInt32(Parameter.ScaleIn(answer, ParameterIndex)));                                    
                                        break;
                                    case dataType.UInt:
                                        answer = System.Convert.ToString(System.Convert.ToUInt32(Parameter.ScaleIn(answer, ParameterIndex)));
                                        break;
                                    case dataType.Float:
                                    case dataType.UFloat:
                                        answer = System.Convert.ToString(Parameter.ScaleIn(answer, ParameterIndex));
                                        break;
                                    default:
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                                // An echo that is no number fails the write.
                                bEx = false;
                            }
                        }

                        
                        if (!bEx)
                        {
                            // A failed read-back check, including an echo that isn't a number, is
                            // stored as WriteErr.
                            this.Parameter.Parameter[ParameterIndex].error = parameterError.WriteErr;
                        }


                    }
                    else
                    {
                        // A reply without the response name, or one containing Err, is a WriteErr.
                        this.Parameter.Parameter[ParameterIndex].error = parameterError.WriteErr;
                       bEx = false;
                   }
                }
            }
            return bEx;

        }
        
        // write to LADE system by Name
        public bool WriteParameter(string Name)
        {
            // wait until cyclic timer is ready
            lock (this.flagLock)
            {
                // The same wait and timerWait hand-off as in ReadParameter(string).
                while (this.timerActive)
                {
                    Application.DoEvents();
                }

                // suspend cyclic timer
                this.timerWait = true;
            }

            // write parameter
            bool b = WriteParameter(this.Parameter.GetIndex(Name));

            // restart timer
            this.timerWait = false;

            


            return b;

        }

        #endregion
    }
    #endregion
}
