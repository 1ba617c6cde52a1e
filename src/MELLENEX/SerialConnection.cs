using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace MELLENEX
{
    /// <summary>
    /// A serial port that a device talks through. Connect opens it (asking the user for the port
    /// when none is given) and raises Opened; DataReceived is raised while received bytes wait.
    /// </summary>
    public class SerialConnection : MELLENEX_CLASS
    {
        protected SerialPort myPort;
        protected Thread myWatcher;

        public event EventHandler Opened;
        public event SerialDataReceivedEventHandler DataReceived;

        public SerialConnection()
            : base()
        {
            myPort = new SerialPort();
            myPort.BaudRate = 9600;
            myWatcher = null;
        }

        /// <summary>
        /// Time in ms that ReadByte waits for a byte
        /// </summary>
        public int ReadTimeout
        {
            get
            {
                return myPort.ReadTimeout;
            }
            set
            {
                myPort.ReadTimeout = value;
            }
        }

        public bool IsOpen
        {
            get
            {
                return myPort.IsOpen;
            }
        }

        #region Connect
        /// <summary>
        /// Opens the port, throwing when it can't be opened, and raises Opened
        /// </summary>
        public void Connect(string PortName, int Baud)
        {
            Disconnect();
            myPort.PortName = PortName;
            myPort.BaudRate = Baud;
            myPort.Open();

            // SerialPort's own DataReceived never fires under Mono, so a thread watches the port.
            myWatcher = new Thread(WatchPort);
            myWatcher.IsBackground = true;
            myWatcher.Start();

            if (Opened != null)
            {
                Opened(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Opens the port at the current baud rate
        /// </summary>
        public void Connect(string PortName)
        {
            Connect(PortName, myPort.BaudRate);
        }

        /// <summary>
        /// Asks the user for the port, then opens it at the given baud rate
        /// </summary>
        public void Connect(int Baud)
        {
            if (ChoosePort(false, ref Baud))
            {
                Connect(myPort.PortName, Baud);
            }
        }

        /// <summary>
        /// Asks the user for the port and the baud rate, then opens it
        /// </summary>
        public void Connect()
        {
            int lBaud = myPort.BaudRate;
            if (ChoosePort(true, ref lBaud))
            {
                Connect(myPort.PortName, lBaud);
            }
        }

        /// <summary>
        /// Shows a dialog listing the serial ports, which also takes a typed path. Returns false
        /// when it is cancelled; otherwise the chosen port becomes the port name.
        /// </summary>
        protected bool ChoosePort(bool lAskBaud, ref int lBaud)
        {
            Form dialog = new Form();
            ComboBox comboBoxPort = new ComboBox();
            ComboBox comboBoxBaud = new ComboBox();
            Button buttonOK = new Button();
            Button buttonCancel = new Button();

            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            comboBoxPort.Text = myPort.PortName;
            comboBoxPort.Location = new System.Drawing.Point(12, 12);
            comboBoxPort.Name = "comboBoxPort";
            comboBoxPort.Size = new System.Drawing.Size(260, 21);
            comboBoxBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            comboBoxBaud.Text = lBaud.ToString();
            comboBoxBaud.Enabled = lAskBaud;
            comboBoxBaud.Location = new System.Drawing.Point(12, 39);
            comboBoxBaud.Name = "comboBoxBaud";
            comboBoxBaud.Size = new System.Drawing.Size(260, 21);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(116, 66);
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "Connect";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(197, 66);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "Cancel";
            dialog.Controls.AddRange(new Control[] { comboBoxPort, comboBoxBaud, buttonOK, buttonCancel });
            dialog.AcceptButton = buttonOK;
            dialog.CancelButton = buttonCancel;
            dialog.ClientSize = new System.Drawing.Size(284, 101);
            dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialog.Name = "SerialConnection";
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.Text = "Serial Port";

            try
            {
                if (dialog.ShowDialog() != DialogResult.OK || comboBoxPort.Text == "")
                {
                    return false;
                }
                myPort.PortName = comboBoxPort.Text;
                lBaud = Convert.ToInt32(comboBoxBaud.Text);
                return true;
            }
            finally
            {
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Closes the port if it is open
        /// </summary>
        public void Disconnect()
        {
            myWatcher = null;
            if (myPort.IsOpen)
            {
                myPort.Close();
            }
        }

        /// <summary>
        /// Raises DataReceived while bytes wait, until the port closes or another Connect starts a
        /// new watcher.
        /// </summary>
        private void WatchPort()
        {
            try
            {
                while (myWatcher == Thread.CurrentThread && myPort.IsOpen)
                {
                    if (myPort.BytesToRead > 0 && DataReceived != null)
                    {
                        DataReceived(this, null);
                    }
                    Thread.Sleep(10);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Status
        /// <summary>
        /// The port chosen, even while it is closed
        /// </summary>
        public string GetPortName()
        {
            return myPort.PortName;
        }

        public string GetMELLENEXtatus()
        {
            if (myPort.IsOpen)
            {
                return "CONNECTED: " + myPort.PortName + " " + myPort.BaudRate.ToString();
            }
            return "DISCONNECTED";
        }
        #endregion

        #region Read and Write
        /// <summary>
        /// Returns the next byte, or -1 when none came within ReadTimeout
        /// </summary>
        public int ReadByte()
        {
            try
            {
                return myPort.ReadByte();
            }
            catch (TimeoutException)
            {
                return -1;
            }
        }

        public void WriteByte(byte value)
        {
            myPort.Write(new byte[] { value }, 0, 1);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            myPort.Write(buffer, offset, count);
        }

        public void Write(string text)
        {
            myPort.Write(text);
        }

        /// <summary>
        /// Sends what is still buffered
        /// </summary>
        public void Flush()
        {
            myPort.BaseStream.Flush();
        }
        #endregion
    }
}
