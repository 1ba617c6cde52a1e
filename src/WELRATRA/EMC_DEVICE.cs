/*
 * Describes a metering device to the rest of the program. The constructor fills every register
 * address with -1 and the capability flags with their defaults, then calls the virtual
 * InitAddresses so a part can lay its own map over them. The Supports* queries read that map and
 * num_phases, while the Get*, Set* and Connect calls return false, 0 or nothing until a subclass
 * overrides them. The widget overloads of the getters wrap the virtual ones with a status argument
 * they then drop. CreateForm builds the device's window, and myiOpened refreshes it once a
 * connection opens.
 */
using System;
using MELLENEX;

namespace WELRATRA
{
    /// <summary>
    /// Base of every metering device: its address map, its capabilities and the calls the widgets
    /// make. It has no transport and no conversions of its own, so every device call here reports
    /// failure or 0; a subclass overrides what its part can do.
    /// </summary>
    public class EMC_DEVICE : MELLENEX_CLASS
    {
        /// <summary>
        /// Phases the Supports* queries accept: a phase index must be below this, so with the
        /// default of 1 only index 0 can be reported as supported.
        /// </summary>
        public int num_phases;
        public bool supports_dc;
        public bool supports_minmax;
        public int response_delay_max; //Time in ms to wait for each byte of a response
        public int retries_allowed; //Number of times a request is sent before it fails

        /// <summary>
        /// Details of the latest failure, read back through GetErrorText; nothing in this class
        /// writes them after the constructor, so GetErrorText returns an empty string until a
        /// subclass records an error.
        /// </summary>
        public string last_error_text;
        public Exception last_error_exc;
        public DateTime last_error_time;

        /// <summary>
        /// The constructor never assigns these, so each one stays false unless a subclass sets it.
        /// </summary>
        public bool AllowGetRegister8;
        public bool AllowGetRegister16;
        public bool AllowGetRegister24;
        public bool AllowGetRegister32;
        public bool AllowGetRegister64;
        public bool AllowGetRegisterD;
        public bool AllowSetRegister8;
        public bool AllowSetRegister16;
        public bool AllowSetRegister24;
        public bool AllowSetRegister32;
        public bool AllowSetRegister64;
        public bool AllowSetRegisterD;

        // Register addresses; a negative address means the quantity is not available.
        public int T_ADDR;
        public int LF_ADDR;
        /// <summary>
        /// Arrays are indexed by phase, so their length bounds the phases SupportsAddress can
        /// check: with the three slots the constructor makes, a num_phases above 3 lets phase 3
        /// reach laddr[3] and throw IndexOutOfRangeException.
        /// </summary>
        public int[] I_ADDR;
        public int[] V_ADDR;
        public int[] P_ADDR;
        public int[] S_ADDR;
        public int[] Q_ADDR;
        public int[] EPI_ADDR;
        public int[] EPE_ADDR;
        public int[] EQI_ADDR;
        public int[] EQE_ADDR;
        public int[] PF_ADDR;
        public int[] CF_ADDR;
        public int[] PH_ADDR;
        public int[] MIN_V_ADDR;
        public int[] MIN_I_ADDR;
        public int[] MIN_P_ADDR;
        public int[] MIN_Q_ADDR;
        public int[] MIN_S_ADDR;
        public int[] MAX_V_ADDR;
        public int[] MAX_I_ADDR;
        public int[] MAX_P_ADDR;
        public int[] MAX_Q_ADDR;
        public int[] MAX_S_ADDR;

        #region Constructors
        /// <summary>
        /// This runs before any subclass constructor body, so an InitAddresses override sees only
        /// these defaults and the subclass's field initializers, and anything a subclass
        /// constructor assigns afterwards replaces what InitAddresses set.
        /// </summary>
        public EMC_DEVICE()
            : base()
        {
            num_phases = 1;
            supports_dc = false;
            supports_minmax = false;
            response_delay_max = 1000;
            // A request is sent once unless a caller allows more attempts.
            retries_allowed = 1;
            last_error_text = "";
            last_error_exc = null;
            // Starts at construction time, so last_error_time holds a real time even before any
            // error is recorded.
            last_error_time = DateTime.Now;

            // Three slots per quantity: phases 1 and 2 and the management processor's reading.
            T_ADDR = -1;
            LF_ADDR = -1;
            I_ADDR = new int[] { -1, -1, -1 };
            V_ADDR = new int[] { -1, -1, -1 };
            P_ADDR = new int[] { -1, -1, -1 };
            S_ADDR = new int[] { -1, -1, -1 };
            Q_ADDR = new int[] { -1, -1, -1 };
            EPI_ADDR = new int[] { -1, -1, -1 };
            EPE_ADDR = new int[] { -1, -1, -1 };
            EQI_ADDR = new int[] { -1, -1, -1 };
            EQE_ADDR = new int[] { -1, -1, -1 };
            PF_ADDR = new int[] { -1, -1, -1 };
            CF_ADDR = new int[] { -1, -1, -1 };
            PH_ADDR = new int[] { -1, -1, -1 };
            MIN_V_ADDR = new int[] { -1, -1, -1 };
            MIN_I_ADDR = new int[] { -1, -1, -1 };
            MIN_P_ADDR = new int[] { -1, -1, -1 };
            MIN_Q_ADDR = new int[] { -1, -1, -1 };
            MIN_S_ADDR = new int[] { -1, -1, -1 };
            MAX_V_ADDR = new int[] { -1, -1, -1 };
            MAX_I_ADDR = new int[] { -1, -1, -1 };
            MAX_P_ADDR = new int[] { -1, -1, -1 };
            MAX_Q_ADDR = new int[] { -1, -1, -1 };
            MAX_S_ADDR = new int[] { -1, -1, -1 };

            // Called after the defaults, so a part's override is the map the device uses.
            InitAddresses();
        }

        /// <summary>
        /// Sets the part's address map, phase count and supports_* flags over the defaults.
        /// </summary>
        protected virtual void InitAddresses()
        {
        }
        #endregion

        #region CreateForm
        protected override void CreateForm()
        {
            // Passes this device to the form; the Disposed hook lets myForm_Disposed run when the
            // window goes away.
            myForm = new FORM_EMC_DEVICE(this);
            myForm.Disposed += new EventHandler(myForm_Disposed);
        }

        /// <summary>
        /// Raised by the connection once it is open: the open form shows the new status.
        /// </summary>
        protected virtual void myiOpened(object sender, EventArgs e)
        {
            // The window may not exist or may already be gone, and then only the connection
            // changes; the cast needs myForm to be a FORM_EMC_DEVICE, as CreateForm makes it, and
            // any other form type throws InvalidCastException.
            if (myForm != null)
            {
                ((FORM_EMC_DEVICE)myForm).myDeviceOpened();
            }
        }
        #endregion

        #region Connection
        public virtual bool IsOpen
        {
            get
            {
                // The base device has no port, so it never reports being open.
                return false;
            }
        }

        /// <summary>
        /// The four Connect overloads and Disconnect do nothing here; a device with a transport
        /// supplies them.
        /// </summary>
        public virtual void Connect(string PortName, int Baud)
        {
        }

        public virtual void Connect(string PortName)
        {
        }

        public virtual void Connect(int Baud)
        {
        }

        public virtual void Connect()
        {
        }

        public virtual void Disconnect()
        {
        }

        public virtual string GetMELLENEXtatus()
        {
            // Same text SerialConnection returns for a closed port, so the status line reads alike
            // whether or not the device has a port.
            return "DISCONNECTED";
        }

        public virtual bool SendCommand(byte[] cmd, int len)
        {
            return false;
        }

        public virtual bool GetResponse(ref byte[] cmd, ref int len)
        {
            // Clears len, so a caller that ignores the false result sees no response bytes rather
            // than the old request length.
            len = 0;
            return false;
        }

        /// <summary>
        /// Sends the first len bytes of cmd, then reads the response into cmd; len becomes its length.
        /// </summary>
        public bool SendCommandGetResponse(ref byte[] cmd, ref int len)
        {
            // A failed send returns before GetResponse, so cmd and len still hold the request; in
            // the base class this is the only path taken, because SendCommand always returns
            // false.
            if (SendCommand(cmd, len) == false)
            {
                return false;
            }
            return GetResponse(ref cmd, ref len);
        }

        public string GetErrorText()
        {
            return last_error_text;
        }
        #endregion

        #region Get IC parameters
        /// <summary>
        /// Each getter gives its reading as the return value and here leaves retu as the caller
        /// passed it; the base versions return 0 for every phase, including phases the Supports*
        /// queries reject.
        /// </summary>
        public virtual double GetT(ref uint retu)
        {
            return 0;
        }

        public virtual double GetLF(ref uint retu)
        {
            return 0;
        }

        public virtual double GetCF(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetPF(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetPH(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetV(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetI(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetP(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetQ(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetS(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetEP(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetEQ(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetES(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetESI(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetESE(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetEPI(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetEPE(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetEQI(int phase, ref uint retu)
        {
            return 0;
        }

        public virtual double GetEQE(int phase, ref uint retu)
        {
            return 0;
        }

        /// <summary>
        /// No device here reads DC.
        /// </summary>
        public virtual double GetDCI(int phase)
        {
            // Unlike the other getters there is no retu argument, so a DC read carries no status;
            // SupportsGetDCI and SupportsGetDCV return false to match.
            return 0;
        }

        public virtual double GetDCV(int phase)
        {
            return 0;
        }
        #endregion

        #region Get IC parameters for the widgets
        public double GetT()
        {
            // These widget overloads start retu at 0 and drop whatever the virtual getter leaves
            // in it, so a widget sees only the number and a failed read looks like a true 0.
            // GetES, GetESI and GetESE have no such overload.
            uint retu = 0;
            return GetT(ref retu);
        }

        public double GetLF()
        {
            uint retu = 0;
            return GetLF(ref retu);
        }

        public double GetCF(int phase)
        {
            uint retu = 0;
            return GetCF(phase, ref retu);
        }

        public double GetPF(int phase)
        {
            uint retu = 0;
            return GetPF(phase, ref retu);
        }

        public double GetPH(int phase)
        {
            uint retu = 0;
            return GetPH(phase, ref retu);
        }

        public double GetV(int phase)
        {
            uint retu = 0;
            return GetV(phase, ref retu);
        }

        public double GetI(int phase)
        {
            uint retu = 0;
            return GetI(phase, ref retu);
        }

        public double GetP(int phase)
        {
            uint retu = 0;
            return GetP(phase, ref retu);
        }

        public double GetQ(int phase)
        {
            uint retu = 0;
            return GetQ(phase, ref retu);
        }

        public double GetS(int phase)
        {
            uint retu = 0;
            return GetS(phase, ref retu);
        }

        public double GetEP(int phase)
        {
            uint retu = 0;
            return GetEP(phase, ref retu);
        }

        public double GetEQ(int phase)
        {
            uint retu = 0;
            return GetEQ(phase, ref retu);
        }

        public double GetEPI(int phase)
        {
            uint retu = 0;
            return GetEPI(phase, ref retu);
        }

        public double GetEPE(int phase)
        {
            uint retu = 0;
            return GetEPE(phase, ref retu);
        }

        public double GetEQI(int phase)
        {
            uint retu = 0;
            return GetEQI(phase, ref retu);
        }

        public double GetEQE(int phase)
        {
            uint retu = 0;
            return GetEQE(phase, ref retu);
        }

        /// <summary>
        /// Resets the energy accumulators; the base device has none.
        /// </summary>
        public virtual bool ClearEnergyAccumulators()
        {
            // The base device keeps no accumulators, so it reports the reset as not done.
            return false;
        }
        #endregion

        #region Supports
        /// <summary>
        /// A quantity is supported on a phase below num_phases whose address is set.
        /// </summary>
        public bool SupportsAddress(int[] laddr, int phase)
        {
            // The && order matters: with num_phases 1 and phase 1 the first test is false and
            // laddr[1] is never read; with phase 0 and laddr[0] = -1 the result is false. A
            // negative phase passes the first test and throws IndexOutOfRangeException from the
            // array.
            return phase < num_phases && laddr[phase] >= 0;
        }

        public bool SupportsGetT()
        {
            // T and LF have one address each, so they ignore num_phases.
            return T_ADDR >= 0;
        }

        public bool SupportsGetLF()
        {
            return LF_ADDR >= 0;
        }

        public bool SupportsGetCF(int phase)
        {
            return SupportsAddress(CF_ADDR, phase);
        }

        public bool SupportsGetPF(int phase)
        {
            return SupportsAddress(PF_ADDR, phase);
        }

        public bool SupportsGetPH(int phase)
        {
            return SupportsAddress(PH_ADDR, phase);
        }

        public bool SupportsGetV(int phase)
        {
            return SupportsAddress(V_ADDR, phase);
        }

        public bool SupportsGetI(int phase)
        {
            return SupportsAddress(I_ADDR, phase);
        }

        public bool SupportsGetP(int phase)
        {
            return SupportsAddress(P_ADDR, phase);
        }

        public bool SupportsGetQ(int phase)
        {
            return SupportsAddress(Q_ADDR, phase);
        }

        public bool SupportsGetS(int phase)
        {
            return SupportsAddress(S_ADDR, phase);
        }

        public bool SupportsGetEP(int phase)
        {
            // EP is supported only where both EPI_ADDR and EPE_ADDR are set for the phase; either
            // one alone gives false.
            return SupportsGetEPI(phase) && SupportsGetEPE(phase);
        }

        public bool SupportsGetEQ(int phase)
        {
            // Same rule for EQ, with EQI_ADDR and EQE_ADDR.
            return SupportsGetEQI(phase) && SupportsGetEQE(phase);
        }

        public bool SupportsGetEPI(int phase)
        {
            return SupportsAddress(EPI_ADDR, phase);
        }

        public bool SupportsGetEPE(int phase)
        {
            return SupportsAddress(EPE_ADDR, phase);
        }

        public bool SupportsGetEQI(int phase)
        {
            return SupportsAddress(EQI_ADDR, phase);
        }

        public bool SupportsGetEQE(int phase)
        {
            return SupportsAddress(EQE_ADDR, phase);
        }

        public virtual bool SupportsGetDCI(int phase)
        {
            // DC support does not come from an address, and supports_dc is not consulted here, so
            // a subclass has to override these to report DC.
            return false;
        }

        public virtual bool SupportsGetDCV(int phase)
        {
            return false;
        }
        #endregion

        #region Get Register raw explicit
        public virtual bool GetRegister(int addr, ref double data)
        {
            // Raw register reads fail in the base class and leave data as the caller passed it;
            // the Allow* flags are not checked here.
            return false;
        }

        public virtual bool GetRegister64(int addr, ref ulong data)
        {
            return false;
        }

        public virtual bool GetRegister32(int addr, ref uint data)
        {
            return false;
        }

        public virtual bool GetRegister24(int addr, ref uint data)
        {
            return false;
        }

        public virtual bool GetRegister16(int addr, ref uint data)
        {
            return false;
        }

        public virtual bool GetRegister8(int addr, ref uint data)
        {
            return false;
        }
        #endregion

        #region Set Registers
        public virtual bool SetRegister(int addr, double data)
        {
            // Writes fail as well and change nothing.
            return false;
        }

        public virtual bool SetRegister64(int addr, ulong data)
        {
            return false;
        }

        public virtual bool SetRegister32(int addr, uint data)
        {
            return false;
        }

        public virtual bool SetRegister24(int addr, uint data)
        {
            return false;
        }

        public virtual bool SetRegister16(int addr, uint data)
        {
            return false;
        }

        public virtual bool SetRegister8(int addr, uint data)
        {
            return false;
        }
        #endregion
    }
}
