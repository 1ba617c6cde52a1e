using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using MELLENEX;

namespace WELRATRA
{
    /// <summary>
    /// This class is different from the existing DEVICE_COM in that it supports 3 modes (bootloader, interactive
    /// serial, and auto-reporting).
    /// 
    /// It automatically determines the state: data arriving unrequested while the queues are being cleared
    /// means auto-reporting, otherwise the device is treated as interactive.
    /// 
    /// </summary>
    public class EMC_DEVICE_COM : EMC_DEVICE
    {
        public const int UNKNOWN = 0;
        public const int BOOTLOADER = 1;
        public const int INTERACTIVE = 2;
        public const int AUTOREPORT = 3;

        protected SerialConnection myConnection;

        protected Queue<Byte> myAutoQueue;
        protected Queue<Byte> myReadQueue;
        protected Queue<Char> myMonitorQueue;
        protected bool monitorRxHeader;
        public int MaxAutoQueueLength = 1000;

        public bool protocol_is_text_based;

        public bool supports_bootloader; //True if device supports bootloader mode, false otherwise
        public bool supports_auto_reporting; //True if device supports auto-reporting mode, fase otherwise
        public int myMELLENEXtate; //Indicates current state of the device
        public uint inter_character_delay; //Imposes a forced delay in ms during writes between each character (default 0, use if device needs a slower TX)

        public EMC_DEVICE_COM()
            : base()
        {
            myConnection = null;
            myReadQueue = new Queue<Byte>();
            myAutoQueue = new Queue<Byte>();
            myMonitorQueue = new Queue<char>();
            supports_bootloader = false;
            supports_auto_reporting = false;
            myMELLENEXtate = UNKNOWN;
            monitorRxHeader = true;
            protocol_is_text_based = false;
            inter_character_delay = 0;
        }


        /// <summary>
        /// Call this function after constructing the class to create the GUI for the class.
        /// (Cannot be done in the constructor, derived class variables are not yet set)
        /// </summary>
        protected override void CreateForm()
        {
            myForm = new FORM_EMC_DEVICE_COM();
            ((FORM_EMC_DEVICE_COM)myForm).SetDevice(this);
            myForm.Disposed += new EventHandler(myForm_Disposed);
        }


        /// <summary>
        /// If the comm port is open and the device has been recognized
        /// </summary>
        public override bool IsOpen
        {
            get
            {
                if (myConnection == null)
                {
                    return false;
                }
                else
                {
                    return myConnection.IsOpen;
                }
            }
        }

        /// <summary>
        /// Attempt to connect to the device specified by the COM port name and baud rate
        /// </summary>
        /// <param name="PortName"></param>
        /// <param name="Baud"></param>
        public override void Connect(string PortName, int Baud)
        {
            if (myConnection == null)
            {
                myConnection = new SerialConnection();
                myConnection.ReadTimeout = 1;
                myConnection.Opened += new EventHandler(myiOpened);
                myConnection.DataReceived += new SerialDataReceivedEventHandler(serialDataReceived);
                myConnection.SetID(myID);
            }

            // The connection object is created only once. Later calls reuse it and its event
            // handlers, so the handlers are never attached twice.
            SetMELLENEXtate(UNKNOWN);

            try
            {
                myConnection.Connect(PortName, Baud);
            }
            catch (Exception e)
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + "Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                myConnection.Disconnect();
            }
            myID = GetType().ToString() + ":" + myConnection.GetPortName();
            // The state is detected only on a port that opened; a closed one stays UNKNOWN.
            if (IsOpen)
            {
                DetermineMELLENEXtate();
            }
        }

        public override void Connect(string PortName)
        {
            if (myConnection == null)
            {
                myConnection = new SerialConnection();
                myConnection.ReadTimeout = 1;
                myConnection.Opened += new EventHandler(myiOpened);
                myConnection.DataReceived += new SerialDataReceivedEventHandler(serialDataReceived);
                myConnection.SetID(myID);
            }

            SetMELLENEXtate(UNKNOWN);

            try
            {
                myConnection.Connect(PortName);
            }
            catch (Exception e)
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + "Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                myConnection.Disconnect();
            }
            myID = GetType().ToString() + ":" + myConnection.GetPortName();
            if (IsOpen)
            {
                DetermineMELLENEXtate();
            }
        }

        public override void Connect(int Baud)
        {
            if (myConnection == null)
            {
                myConnection = new SerialConnection();
                myConnection.ReadTimeout = 1;
                myConnection.Opened += new EventHandler(myiOpened);
                myConnection.DataReceived += new SerialDataReceivedEventHandler(serialDataReceived);
                myConnection.SetID(myID);
            }

            SetMELLENEXtate(UNKNOWN);

            try
            {
                myConnection.Connect(Baud);
            }
            catch (Exception e)
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + "Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                myConnection.Disconnect();
            }
            myID = GetType().ToString() + ":" + myConnection.GetPortName();
            if (IsOpen)
            {
                DetermineMELLENEXtate();
            }
        }

        public override void Connect()
        {
            if (myConnection == null)
            {
                myConnection = new SerialConnection();
                myConnection.ReadTimeout = 1;
                myConnection.Opened += new EventHandler(myiOpened);
                myConnection.DataReceived += new SerialDataReceivedEventHandler(serialDataReceived);
                myConnection.SetID(myID);
            }

            SetMELLENEXtate(UNKNOWN);

            try
            {
                myConnection.Connect();
            }
            catch (Exception e)
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + "Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                myConnection.Disconnect();
            }
            myID = GetType().ToString() + ":" + myConnection.GetPortName();
            if (IsOpen)
            {
                DetermineMELLENEXtate();
            }
        }

        /// <summary>
        /// Disconnect from the device (closing the COM port)
        /// </summary>
        public override void Disconnect()
        {
            if (myConnection != null)
            {
                myConnection.Disconnect();
            }

            //Cause the GUI to clean up
            if (myForm != null)
            {
                ((FORM_EMC_DEVICE)myForm).myDeviceClosed();
            }
        }

        /// <summary>
        /// Return the status of the connection
        /// </summary>
        /// <returns>Status message</returns>
        public override string GetMELLENEXtatus()
        {
            if (myConnection != null)
            {
                return myConnection.GetMELLENEXtatus();
            }
            return "DISCONNECTED";
        }

        /// <summary>
        /// Sets the identification on the device for display
        /// </summary>
        /// <param name="lID">String name to use</param>
        public override void SetID(string lID)
        {
            myID = lID;
            if (myConnection != null)
            {
                myConnection.SetID(myID);
            }
        }

        /// <summary>
        /// For advanced use, retrieves the connection for custom code
        /// </summary>
        /// <returns>connection</returns>
        public SerialConnection GetConnection()
        {
            try
            {
                return myConnection;
            }
            catch
            {
                return null;
            }
        }

        public virtual void serialDataReceived(object sender, EventArgs e)
        {
            CheckConnectionForData();
        }


        public void CheckConnectionForData()
        {
            int tx_now;
            try
            {
                if (IsOpen == false)
                {
                    return;
                }
                // Locking on the connection keeps DataReceived-thread reads and polling reads from
                // interleaving bytes. ReadTimeout of 1 ms lets this loop end quickly once no data
                // is left.
                lock (myConnection)
                {
                    while ((tx_now = myConnection.ReadByte()) >= 0)
                    {
                        ProcessByte((Byte)tx_now);
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// When a byte has been received from the device (in mONE one or two places)
        /// use this function to process it correct - it will depend on the protocol mode
        /// 
        /// bootloader - add to received queue
        /// interactive - add to received queue
        /// auto report - flag presence of auto data
        /// 
        /// </summary>
        /// <param name="ldata"></param>
        protected virtual void ProcessByte(byte ldata)
        {
            try
            {
                // The monitor log records every received byte in all modes, before any mode
                // filtering is applied.
                lock (myMonitorQueue)
                {
                    string logged_text;
                    if (protocol_is_text_based)
                    {
                        // The "RX:" header is written only on the first byte after a TX entry;
                        // AddTxLog sets monitorRxHeader back to true. Text protocols log the raw
                        // character, and binary protocols log two hex digits followed by a space.
                        logged_text = monitorRxHeader ? "\r\nRX:" : "";
                        monitorRxHeader = false;
                        logged_text += (char)ldata;
                    }
                    else
                    {
                        logged_text = monitorRxHeader ? "\r\nRX:0x" : "";
                        monitorRxHeader = false;
                        logged_text += String.Format("{0,2:X2} ", ldata);
                    }
                    foreach (Char tx_data in logged_text)
                    {
                        myMonitorQueue.Enqueue(tx_data);
                    }
                    // The log is not trimmed but discarded whole once it passes 1024 characters,
                    // so a reader that polls too slowly loses everything queued so far.
                    if (myMonitorQueue.Count > 1024)
                    {
                        myMonitorQueue.Clear();
                    }
                }
            }
            catch { }

            //If device is in AUTOREPORT we are only interested in those characters, so skip
            if (myMELLENEXtate == AUTOREPORT)
            {
                // myAutoQueue is locked both here and by the Auto readers. Old bytes are dropped
                // so the queue never holds more than MaxAutoQueueLength.
                lock (myAutoQueue)
                {
                    myAutoQueue.Enqueue(ldata);
                    while (myAutoQueue.Count > MaxAutoQueueLength)
                    {
                        myAutoQueue.Dequeue();
                    }
                }
                return;
            }

            //If we are in INTERWACTIVE or BOOTLOADER mode we want the char
            //and add it to the read queue
            //otherwise, ignore as the MELLENEXtate is UNKNOWN
            if (myMELLENEXtate == INTERACTIVE || myMELLENEXtate == BOOTLOADER)
            {
                lock (myReadQueue)
                {
                    myReadQueue.Enqueue(ldata);
                }
            }
            else
            {
                myMELLENEXtate = AUTOREPORT;
            }
        }


        /// <summary>
        /// Determines the current state of the device
        /// </summary>
        /// <returns>current state (AUTOREPORT or INTERACTIVE)</returns>
        public virtual int DetermineMELLENEXtate()
        {
            // This blocks the caller for at least 1.5 s by busy-waiting. Locking this serialises
            // concurrent detections on one instance.
            lock (this)
            {
                DateTime startTime;
                //wait for some time before checking what kind of data is available
                startTime = DateTime.Now;
                // The first 500 ms gives the device time to settle after the port opens. Bytes
                // that arrive during this wait are still processed by the DataReceived handler.
                while (DateTime.Now.Subtract(startTime).TotalMilliseconds < 500)
                {
                    /* Just do a delay */
                }

                // The state must be UNKNOWN while the queues are drained, so that any byte that
                // turns up unrequested marks the device as AUTOREPORT.
                myMELLENEXtate = UNKNOWN;
                startTime = DateTime.Now;
                // The loop keeps draining for up to 1 s and stops early as soon as a byte flips
                // the state. Silence for the whole second means INTERACTIVE.
                while (DateTime.Now.Subtract(startTime).TotalMilliseconds < 1000)
                {
                    try
                    {
                        ClearConnection();
                        ClearConnectionAuto();
                    }
                    catch { }
                    if (myMELLENEXtate == AUTOREPORT)
                    {
                        break;
                    }
                }
                // The result is always AUTOREPORT or INTERACTIVE, and supports_auto_reporting is
                // not checked here.
                if (myMELLENEXtate != AUTOREPORT)
                {
                    myMELLENEXtate = INTERACTIVE;
                }

                return myMELLENEXtate;
            }
        }

        /// <summary>
        /// Allows to set the state (used to put device in auto-report mode or possibly manually determine mode)
        /// </summary>
        /// <param name="lMELLENEXtate"></param>
        /// <returns></returns>
        public virtual int SetMELLENEXtate(int lMELLENEXtate)
        {
            // A request for a mode the device does not support is ignored, and the unchanged
            // current state is returned so the caller can see this.
            if (supports_auto_reporting == false)
            {
                if (lMELLENEXtate == AUTOREPORT)
                {
                    return GetMELLENEXtate();
                }
            }
            if (supports_bootloader == false)
            {
                if (lMELLENEXtate == BOOTLOADER)
                {
                    return GetMELLENEXtate();
                }
            }
            myMELLENEXtate = lMELLENEXtate;
            return GetMELLENEXtate();
        }

        /// <summary>
        /// Retrieves the device current state
        /// </summary>
        /// <returns>The current state of the device (AUTOREPORT, BOOTLOADER, INTERACTIVE, UNKNOWN)</returns>
        public virtual int GetMELLENEXtate()
        {
            return myMELLENEXtate;
        }

        /// <summary>
        /// Adds a TX indicator and string to the monitor queue
        /// </summary>
        /// <param name="llog"></param>
        /// <returns></returns>
        public virtual bool AddTxLog(string llog)
        {
            try
            {
                lock (myMonitorQueue)
                {
                    string logged_text = "\r\nTX:" + llog;
                    foreach (Char tx_data in logged_text)
                    {
                        myMonitorQueue.Enqueue(tx_data);
                    }
                    monitorRxHeader = true;
                    // The threshold here is 1023, while ProcessByte uses 1024.
                    if (myMonitorQueue.Count > 1023)
                    {
                        myMonitorQueue.Clear();
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a TX indicator and byte (hex) to the monitor queue
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual bool AddTxLog(byte value)
        {
            try
            {
                if (IsOpen == false)
                {
                    return false;
                }
                AddTxLog("0x" + String.Format("{0,2:X2} ", value));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a TX indicator and array of hex chars to the monitor queue
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="cmd_len"></param>
        /// <returns></returns>
        public virtual bool AddTxLog(byte[] cmd, int cmd_len)
        {
            return AddTxLog(cmd, 0, cmd_len);
        }

        /// <summary>
        /// Adds a TX indicator and array of hex chars to the monitor queue
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="offset"></param>
        /// <param name="cmd_len"></param>
        /// <returns></returns>
        public virtual bool AddTxLog(byte[] cmd, int offset, int cmd_len)
        {
            try
            {
                string lout;
                int i;
                if (IsOpen == false)
                {
                    return false;
                }
                lout = "0x";
                for (i = 0; i < cmd_len; i++)
                {
                    lout += String.Format("{0,2:X2} ", cmd[offset + i]);
                }
                AddTxLog(lout);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a byte to the comm buffer, if open
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual bool WriteByte(byte value)
        {
            try
            {
                if (IsOpen == false)
                {
                    return false;
                }
                AddTxLog(value);
                return WriteByte_NoLog(value);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a byte to the comm buffer, if open (NO LOGGING TO THE MONITOR)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual bool WriteByte_NoLog(byte value)
        {
            try
            {
                if (IsOpen == false)
                {
                    return false;
                }
                myConnection.WriteByte(value);
                myConnection.Flush();
                // When inter_character_delay is 0, the call to Wait is made with 0 ms.
                Wait((int)inter_character_delay);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes an array of bytes (starting at index 0) to the comm port, if open
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="cmd_len"></param>
        /// <returns></returns>
        public virtual bool Write(byte[] cmd, int cmd_len)
        {
            return Write(cmd, 0, cmd_len);
        }


        /// <summary>
        /// Writes an array of bytes (starting at index 0) to the comm port, if open  (NO LOGGING TO THE MONITOR)
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="cmd_len"></param>
        /// <returns></returns>
        public virtual bool Write_NoLog(byte[] cmd, int cmd_len)
        {
            return Write_NoLog(cmd, 0, cmd_len);
        }


        /// <summary>
        /// Writes an array of bytes starting at offset to the comm port, if open
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="offset"></param>
        /// <param name="cmd_len"></param>
        /// <returns></returns>
        public virtual bool Write(byte[] cmd, int offset, int cmd_len)
        {
            try
            {
                if (IsOpen == false)
                {
                    return false;
                }
                AddTxLog(cmd, offset, cmd_len);
                return Write_NoLog(cmd, offset, cmd_len);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes an array of bytes starting at offset to the comm port, if open   (NO LOGGING TO THE MONITOR)
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="offset"></param>
        /// <param name="cmd_len"></param>
        /// <returns></returns>
        public virtual bool Write_NoLog(byte[] cmd, int offset, int cmd_len)
        {
            try
            {
                if (IsOpen == false)
                {
                    return false;
                }
                int i = 0;
                // With a delay set, bytes are sent one at a time and flushed each time, which
                // slows the device's receive rate. With no delay, the whole block goes in one
                // write.
                if (inter_character_delay == 0)
                {
                    myConnection.Write(cmd, offset, cmd_len);
                }
                else
                {
                    for (i = 0; i < cmd_len; i++)
                    {
                        myConnection.WriteByte(cmd[offset + i]);
                        myConnection.Flush();
                        Wait((int)inter_character_delay);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a string (all chars will be written multi bytes chars get the low byte)
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public virtual bool Write(string cmd)
        {
            try
            {
                if (IsOpen == false)
                {
                    return false;
                }
                AddTxLog(cmd);
                return Write_NoLog(cmd);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a string (all chars will be written multi bytes chars get the low byte)  (NO LOGGING TO THE MONITOR)
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public virtual bool Write_NoLog(string cmd)
        {
            try
            {
                if (IsOpen == false)
                {
                    return false;
                }
                int i = 0;
                if (inter_character_delay == 0)
                {
                    myConnection.Write(cmd);
                }
                else
                {
                    for (i = 0; i < cmd.Length; i++)
                    {
                        // Casting to byte keeps only the low 8 bits of each char. The bulk path
                        // above instead uses the port's string encoding, so non-ASCII text can
                        // differ between the two paths.
                        myConnection.WriteByte((byte)cmd[i]);
                        myConnection.Flush();
                        Wait((int)inter_character_delay);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the next character from the comm port (same as bytes, if read encoding is none
        /// </summary>
        /// <returns></returns>
        public virtual int ReadChar()
        {
            return ReadByte();
        }

        /// <summary>
        /// Returns the next byte from the comm port
        /// </summary>
        /// <returns>byte (as an int) or -1 if timed out or error</returns>
        public virtual int ReadByte()
        {
            if (IsOpen == false)
            {
                return -1;
            }
            int tx_now = -1;
            DateTime st = DateTime.Now;
            // This polls the port itself rather than relying only on DataReceived, and spins
            // without sleeping until a byte is queued or response_delay_max ms pass. In AUTOREPORT
            // mode nothing reaches myReadQueue, so the wait always runs to the full timeout.
            while (DateTime.Now.Subtract(st).TotalMilliseconds < response_delay_max)
            {
                try
                {
                    CheckConnectionForData();
                    lock (myReadQueue)
                    {
                        if (myReadQueue.Count > 0)
                        {
                            tx_now = myReadQueue.Dequeue();
                            break;
                        }
                    }
                }
                catch { continue; }
            }
            return tx_now;
        }

        /// <summary>
        /// Reads requested number of bytes with delay timeout
        /// </summary>
        /// <param name="lbuf">Buffer into which to read bytes</param>
        /// <param name="offset">Offset within buffer to start</param>
        /// <param name="count">Count of bytes to transfer into buffer</param>
        /// <returns></returns>
        public virtual int Read(byte[] lbuf, int offset, int count)
        {
            int readCount = 0;
            int rxnow = 0;
            for (readCount = 0; readCount < count; readCount++)
            {
                // The bound is checked against lbuf.Length rather than offset + readCount, so a
                // nonzero offset can still run past the end of the buffer.
                if (readCount >= lbuf.Length)
                {
                    break;
                }
                if ((rxnow = ReadByte()) < 0) break;
                lbuf[offset + readCount] = (byte)rxnow;
            }
            return readCount;
        }

        /// <summary>
        /// Reads existing byte without delay timeout
        /// </summary>
        /// <returns></returns>
        public virtual int ReadExistingByte()
        {
            int tx_now = -1;
            try
            {
                lock (myReadQueue)
                {
                    if (myReadQueue.Count > 0)
                    {
                        tx_now = myReadQueue.Dequeue();
                    }
                    else
                    {
                        tx_now = -1;
                    }
                }
            }
            catch
            {
                tx_now = -1;
            }
            return tx_now;
        }

        /// <summary>
        /// Reads existing bytes without delay timeout
        /// </summary>
        /// <param name="lbuf">Buffer into which to read bytes</param>
        /// <param name="offset">Offset into array to start</param>
        /// <param name="count">Count of bytes to transfer into buffer</param>
        /// <returns></returns>
        public virtual int ReadExisting(byte[] lbuf, int offset, int count)
        {
            int readCount = 0;
            int rxnow = 0;
            for (readCount = 0; readCount < count; readCount++)
            {
                if (readCount >= lbuf.Length)
                {
                    break;
                }
                if ((rxnow = ReadExistingByte()) < 0) break;
                lbuf[offset + readCount] = (byte)rxnow;
            }
            return readCount;
        }

        /// <summary>
        /// Clears the comm buffer of all data
        /// </summary>
        public void ClearConnection()
        {
            try
            {
                CheckConnectionForData();
                lock (myReadQueue)
                {
                    myReadQueue.Clear();
                }
            }
            catch
            {
            }
        }

        /*********************************************************************************
         * 
         * Auto report data read / clearing functions - the device may not be in this mode
         * 
         * 
         * ********************************************************************************/

        /// <summary>
        /// Reads byte (with delay time out) from auto-report queue in comm port
        /// </summary>
        /// <returns></returns>
        public virtual int ReadByteAuto()
        {
            DateTime s = DateTime.Now;
            int lresult = -1;
            // Seconds is the seconds component of the TimeSpan, giving about a 1 s wait. Dequeue
            // on an empty queue throws, and the catch turns that into another poll.
            while (DateTime.Now.Subtract(s).Seconds < 1)
            {
                try
                {
                    CheckConnectionForData();
                    lock (myAutoQueue)
                    {
                        lresult = myAutoQueue.Dequeue();
                    }
                }
                catch
                {
                    continue;
                }
                break;
            }
            return lresult;
        }

        /// <summary>
        /// Reads bytes (starting at offset) from the auto-report queue (with delay time out) in the comm port
        /// </summary>
        /// <param name="lbuf"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public virtual int ReadAuto(byte[] lbuf, int offset, int count)
        {
            int readCount = 0;
            int rxnow = 0;
            for (readCount = 0; readCount < count; readCount++)
            {
                if (readCount >= lbuf.Length)
                {
                    break;
                }
                if ((rxnow = ReadByteAuto()) < 0) break;
                lbuf[offset + readCount] = (byte)rxnow;
            }
            return readCount;
        }

        /// <summary>
        /// Reads byte from the auto-report queue without delay time out
        /// </summary>
        /// <returns>byte or -1 if none</returns>
        public virtual int ReadExistingByteAuto()
        {
            try
            {
                lock (myAutoQueue)
                {
                    if (myAutoQueue.Count > 0)
                    {
                        return myAutoQueue.Dequeue();
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Read existing bytes from the auto-report queue and store int eh buffer starting at offset
        /// </summary>
        /// <param name="lbuf">Buffer</param>
        /// <param name="offset">Offset into buffer</param>
        /// <param name="count">Number of bytes to read</param>
        /// <returns>Number of bytes read and stored</returns>
        public virtual int ReadExistingAuto(byte[] lbuf, int offset, int count)
        {
            int readCount = 0;
            int rxnow = 0;
            for (readCount = 0; readCount < count; readCount++)
            {
                if (readCount >= lbuf.Length)
                {
                    break;
                }
                if ((rxnow = ReadExistingByteAuto()) < 0) break;
                lbuf[offset + readCount] = (byte)rxnow;
            }
            return readCount;
        }

        /// <summary>
        /// If in auto-report mode retrieves the line of text as hex chars
        /// </summary>
        /// <returns></returns>
        public virtual string ReadExistingLineAuto()
        {
            // At most 256 queued bytes are taken per call and returned as uppercase hex pairs with
            // no separator. A newline is added only when something was read, so an empty queue
            // gives "".
            byte[] tmp = new byte[256];
            int numRead = ReadExistingAuto(tmp, 0, 256);
            string result = "";
            int i = 0;
            for (i = 0; i < numRead; i++)
            {
                result += String.Format("{0:X2}", tmp[i]);
            }
            if (numRead > 0)
            {
                result += "\n";
            }
            return result;
        }

        /// <summary>
        /// Clears the auto-report queue
        /// </summary>
        public void ClearConnectionAuto()
        {
            CheckConnectionForData();
            lock (myAutoQueue)
            {
                myAutoQueue.Clear();
            }
        }

        /// <summary>
        ///  Read existing char's from the monitor queue in the comm port
        /// </summary>
        /// <returns></returns>
        public virtual string ReadExistingLineMonitor()
        {
            string returnValue = "";
            try
            {
                lock (myMonitorQueue)
                {
                    char tx_now;
                    while (myMonitorQueue.Count > 0)
                    {
                        tx_now = myMonitorQueue.Dequeue();
                        returnValue += tx_now;
                        // This returns one logged line per call. Entries start with "\r\n", so a
                        // call often returns just the text up to that newline.
                        if (tx_now == '\n')
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return returnValue;
        }

        /// <summary>
        ///  Read existing char's from the monitor queue in the comm port
        /// </summary>
        /// <returns></returns>
        public virtual string ReadExistingMonitor()
        {
            string returnValue = "";
            try
            {
                lock (myMonitorQueue)
                {
                    char tx_now;
                    while (myMonitorQueue.Count > 0)
                    {
                        tx_now = myMonitorQueue.Dequeue();
                        returnValue += tx_now;
                    }
                }
            }
            catch
            {
            }
            return returnValue;
        }
        /// <summary>
        /// Clears the monitor queue
        /// </summary>
        public void ClearConnectionMonitor()
        {
            try
            {
                CheckConnectionForData();
                lock (myMonitorQueue)
                {
                    myMonitorQueue.Clear();
                }
            }
            catch
            {
            }
        }

        /*********************************************************************************
         * 
         * Bootloader functions - the device may not be in this mode
         * 
         * 
         * ********************************************************************************/

        /// <summary>
        /// Sends a prepared Bootloader file to the device - The file MUST have been selected and ready for reading
        /// 
        /// </summary>
        /// <param name="lfile">File to send</param>
        public virtual bool SendBootLoaderFile(StreamReader lfile)
        {
            if (lfile != null)
            {
                try
                {
                    if (lfile.BaseStream.CanRead == true)
                    {
                        //Indicate download state
                        myMELLENEXtate = BOOTLOADER;

                        //Step 1 - must use 60s timeout on first character until success is achieved
                        int numGood = 0;
                        int numPasses = 1;
                        lfile.BaseStream.Position = 0;
                        bool lresult = false;
                        while ((lfile.EndOfStream == false))
                        {
                            string line = lfile.ReadLine();
                            // Until a record is accepted, the read timeout is 60 s, so the device
                            // has time to enter its bootloader. After each record the timeout goes
                            // back to 1000 ms.
                            if (numGood == 0)
                            {
                                response_delay_max = 60000;       //# seconds Timeout
                            }
                            lresult = SendHexRecord(line);
                            response_delay_max = 1000;       //# seconds Timeout
                            if (lresult == true)
                            {
                                numGood++;
                            }
                            else
                            {
                                numGood = 0;
                                // A failed record sends the file again from its first line, until
                                // the file has been sent retries_allowed times.
                                if (numPasses >= retries_allowed)
                                {
                                    break;
                                }
                                numPasses++;
                                lfile.BaseStream.Position = 0;
                                lfile.DiscardBufferedData();
                            }
                        }
                        // The result reflects only the last record sent, which is normally the
                        // end-of-file record.
                        return lresult;
                    }
                }
                catch
                {
                    response_delay_max = 1000;       //# seconds Timeout
                }
            }
            return false;
        }

        /// <summary>
        /// Parses and sends a hex record, verifying the response
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public virtual bool SendHexRecord(string line)
        {
            // Hex Format: Ignore spaces/return
            // : LL HHHH TT D1 D2 ... Dn CC
            // Where:
            // LL = number of data bytes (n)
            // HH = Address
            // TT = Record Type (00 = Data, 01=End of file)
            // Dw = data bytes
            // CC = checksum of bytes (!= 0) mod 255

            // EXAMPLES
            // :100400700C9415042C0411241124112411241124113090
            // :0104000125D6
            // :00000001FF

            if (line[0] != ':')
            {
                return false;
            }

            //Process checksum - intial correction for check, since we add the checksum as the last "byte"
            byte checksum = 0;

            //Parse byte count
            byte bytecount = 0;
            try
            {
                bytecount = Convert.ToByte(line.Substring(1, 2), 16);
                checksum -= bytecount;
            }
            catch
            {
                return false;
            }

            //Make sure string is long enough
            //(termination char + checksum + address + bytecount) 
            if (line.Length != (1 + 2 + 4 + 2 + (bytecount * 2) + 2))
            {
                return false;
            }

            //Parse address
            ushort address = 0;
            try
            {
                address = Convert.ToUInt16(line.Substring(3, 4), 16);
                checksum -= (byte)(address & 0xFF);
                checksum -= (byte)((address >> 8) & 0xFF);
            }
            catch
            {
                return false;
            }

            //Parse record type
            byte rtype = 0;

            try
            {
                rtype = Convert.ToByte(line.Substring(7, 2), 16);
                checksum -= rtype;
            }
            catch
            {
                return false;
            }

            //Parse each byte of data
            byte[] data = new byte[bytecount];
            int i = 0;
            for (i = 0; i < bytecount; i++)
            {
                try
                {
                    data[i] = Convert.ToByte(line.Substring(9 + 2 * i, 2), 16);
                    checksum -= data[i];
                }
                catch
                {
                    return false;
                }
            }

            // Parse the checksum
            byte parsedChecksum = 0;
            try
            {
                parsedChecksum = Convert.ToByte(line.Substring(9 + 2 * bytecount, 2), 16);
                if (checksum != parsedChecksum)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            //Send record to device (retry if device sends "F")
            int rx = 'F';
            // The device answers each record with a single byte. 'F' makes the same line be sent
            // again after clearing the read queue, 'P' is success, and 'R' or any other byte is
            // failure. There is no limit on how many times 'F' can repeat.
            while (rx == 'F')
            {
                // Stale bytes left in the read queue would otherwise be taken as the answer to
                // this record.
                ClearConnection();
                Write(line);
                rx = ReadByte();
                if (rx < 0)
                {
                    response_delay_max = 1000;       //# seconds Timeout
                    return false;
                }
            }

            // Validate response > if "R"
            // return false;
            // If "P"
            //  return true;
            if (rx == 'R')
            {
                return false;
            }
            if (rx == 'P')
            {
                return true;
            }

            //otherwise, invalid state
            return false;
        }

        public override bool SendCommand(byte[] cmd, int len)
        {
            try
            {
                // A zero-length command counts as sent without touching the port, and a negative
                // length fails.
                if (len == 0)
                {
                    return true;
                }
                if (len < 0)
                {
                    return false;
                }
                if (IsOpen)
                {
                    return Write(cmd, len);
                }
                return false;
            }
            catch (Exception e)
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + "Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }

        public override bool GetResponse(ref byte[] cmd, ref int len)
        {
            len = 0;
            int maxLen = cmd.Length;
            int read = 0;
            if (IsOpen == false)
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + "Device Not Open";
                last_error_exc = null;
                last_error_time = DateTime.Now;
                return false;
            }
            // This reads until the buffer is full or a single byte times out. Hitting the timeout
            // is still success, so len is the only sign of how much arrived, and 0 is possible.
            while (len < maxLen)
            {
                try
                {
                    read = ReadByte();
                    if (read == -1)
                    {
                        break;
                    }
                    cmd[len] = (byte)read;
                    len++;
                }
                catch (Exception e)
                {
                    last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + "Exception:" + e.Message;
                    last_error_exc = e;
                    last_error_time = DateTime.Now;
                    return false;
                }
            }
            return true;
        }

    }
}
