/*
 * Talks to a device over a binary serial protocol, layered on EMC_DEVICE_COM, which supplies the
 * port, the retry count, the reply timeout and the read, auto-report and monitor queues. Each
 * request method builds a frame, sends it through SendCommandGetResponse up to retries_allowed
 * times and accepts only an ACK of the expected length whose checksum verifies. A frame is a start
 * byte, a command, an optional device address, a length, a payload and a checksum that brings the
 * byte sum to zero modulo 256. The measurement getters look up a per-phase register address, read
 * it with GetRegister8 to GetRegister64 and scale the fixed-point result. The energy getters
 * combine import and export registers. ProcessByte is fed received bytes one at a time, cuts the
 * stream into ACK, fault and auto-report frames, routes them to myReadQueue or myAutoQueue and
 * records the protocol mode; SetMELLENEXtate turns device auto-reporting on or off before changing
 * that mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELRATRA
{
    /// <summary>
    /// Adds framing, reply parsing, value scaling and stream splitting to the inherited connection.
    /// Fields such as response_delay_max, retries_allowed, last_error_text, myReadQueue and
    /// myAutoQueue are not declared here, so they come from the base class and are shared with it.
    /// </summary>
    public class EMC_DEVICE_TORVAVO : EMC_DEVICE_COM
    {
        /// <summary>
        /// First byte of every request frame built in this class. It has the same value, 0xA5, as
        /// AUTO_PMBUS_CODE, so in the receive stream a byte of this value is classed as an
        /// auto-report header.
        /// </summary>
        const byte START_CODE = 0xA5;
        /// <summary>
        /// Header of a negative reply. It uses the same layout as an ACK, [code, length, data...,
        /// checksum], so GetResponse and CheckErrorResponse size it the same way.
        /// </summary>
        const byte FAULT_CODE = 0xA0;
        /// <summary>
        /// Header of a positive reply. Every request method below requires this byte at rsp[0]
        /// before it looks at the payload.
        /// </summary>
        const byte ACKNO_CODE = 0xAA;
        /// <summary>
        /// Headers of unsolicited auto-report frames. ProcessByte sends these frames to myAutoQueue
        /// rather than myReadQueue, and sets the mode from which code was seen.
        /// </summary>
        const byte AUTO_FULL_CODE = 0xA4;
        const byte AUTO_PMBUS_CODE = 0xA5;
        /// <summary>
        /// Register access commands. In multi-point mode each is OR'd with 0x80 before sending, so
        /// READ_XRAM_CMD 0x00 goes out as 0x80 and WRITE_XRAM_CMD 0x10 as 0x90.
        /// </summary>
        const byte READ_XRAM_CMD = 0x00;
        const byte WRITE_XRAM_CMD = 0x10;
        const byte READ_FLASH_CMD = 0x20;
        const byte WRITE_FLASH_CMD = 0x30;
        const byte READ_EEPROM_CMD = 0x40;
        const byte WRITE_EEPROM_CMD = 0x50;
        /// <summary>
        /// Device address commands. GetDeviceAddress and SetDeviceAddress send them without the
        /// 0x80 flag, whatever multi_point holds.
        /// </summary>
        const byte READ_DEV_ADDR_CMD = 0xE0;
        const byte WRITE_DEV_ADDR_CMD = 0xE1;
        /// <summary>
        /// Control commands for the single-purpose request methods further down. In multi-point
        /// mode they also gain 0x80, so AUTO_CMD 0x6A goes out as 0xEA.
        /// </summary>
        const byte RESET_CMD = 0x62;
        const byte PAYLOAD_CMD = 0x63;
        const byte VER_CMD = 0x64;
        const byte BOOTLOADER_CMD = 0x65;
        const byte FLASH_CMD = 0x66;
        const byte REPEAT_CMD = 0x67;
        const byte CAL_CMD = 0x68;
        const byte ACCUM_CMD = 0x69;
        const byte AUTO_CMD = 0x6A;
        const byte CLEAR_ACCUM_CMD = 0x6B;
        const byte SAVE_EEPROM_CMD = 0x6C;
        const byte RESTORE_EEPROM_CMD = 0x6D;
        const byte MINMAX_CMD = 0x6E;
        const byte RELAY_CMD = 0x6F;

        public const int AUTOREPORT_PMBUS = 0x04;

        /// <summary>
        /// Selects the frame layout. When false, every builder writes device_address at index 2 and
        /// then overwrites it with the length byte, so the frame carries no address. When true, the
        /// command gets 0x80, the address stays at index 2, and every later byte shifts up by one,
        /// which adds one to req_len.
        /// </summary>
        public bool multi_point;
        /// <summary>
        /// Target address placed in multi-point frames and in GetDeviceAddress requests. It starts
        /// at 0xFF and is changed here only by SetDeviceAddress, and only after a verified ACK.
        /// </summary>
        public byte device_address;
        /// <summary>
        /// Holding area for received bytes that ProcessByte has not yet classed. A partial frame
        /// waits here until enough bytes arrive to check it. Only the constructor and ProcessByte
        /// touch it in this class.
        /// </summary>
        private Queue<byte> serial_scratch;

        #region Constructors
        /// <summary>
        /// Sets the defaults for a single-point link: no multi-point framing, address 0xFF, binary
        /// protocol, and bootloader and auto-reporting support. It also enables register reads and
        /// writes of every width, since each width has a method in this class.
        /// </summary>
        public EMC_DEVICE_TORVAVO()
            : base()
        {
            serial_scratch = new Queue<byte>();

            multi_point = false;
            device_address = 0xFF;
            // Default reply wait used by SendCommandGetResponse. Calibrate raises it for the
            // duration of its request and puts this value back on every exit path.
            response_delay_max = 1500;
            supports_bootloader = true;
            supports_auto_reporting = true;

            // Binary framing. Replies are sized from their length byte, not read as text lines.
            protocol_is_text_based = false;
            AllowGetRegister8 = true;
            AllowGetRegister16 = true;
            AllowGetRegister24 = true;
            AllowGetRegister32 = true;
            AllowGetRegister64 = true;
            AllowGetRegisterD = true;
            AllowSetRegister8 = true;
            AllowSetRegister16 = true;
            AllowSetRegister24 = true;
            AllowSetRegister32 = true;
            AllowSetRegister64 = true;
            AllowSetRegisterD = true;
            
        }
        #endregion

        #region CreateForm
        /// <summary>
        /// Builds the device-specific form and binds it to this instance before the Disposed
        /// handler is attached, so the form can reach the device as soon as it exists.
        /// </summary>
        protected override void CreateForm()
        {
            myForm = new FORM_EMC_DEVICE_TORVAVO();
            ((FORM_EMC_DEVICE_TORVAVO)myForm).SetDevice(this);
            // Lets the base class react when the user closes or disposes the form.
            myForm.Disposed += myForm_Disposed;
        }
        #endregion

        #region GetResponse
        /// <summary>
        /// bool function that gets a response from the device on the port
        /// </summary>
        /// <param name="rsp">a System Byte[] that will hold the response data</param>
        /// <param name="rsp_len">the length of the response</param>
        /// <returns></returns>
        public override bool GetResponse(ref byte[] rsp, ref int rsp_len)
        {
            // Reads one reply frame from the port into rsp. The caller's buffer must hold rsp[1] +
            // 3 bytes. The method returns false with no port, a short read, an unknown header or
            // an exception; each failure except the closed port records a reason in
            // last_error_text.
            if (!IsOpen)
            {
                return false;
            }

            try
            {
                // rsp_len is reset first so that a caller never sees a length left over from an
                // earlier reply when the first read fails.
                rsp_len = 0;//empty response to start

                // Bytes are read one at a time, so a frame is consumed exactly to its end and no
                // byte of a following frame is taken.
                if (Read(rsp, 0, 1) != 1)//try to get first byte
                {
                    last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":failed to get a valid response";
                    last_error_exc = null;
                    last_error_time = DateTime.Now;
                    return false;
                }
                // From here on rsp_len counts bytes already stored. If a later read fails, the
                // caller can see how far the frame got.
                rsp_len = 1;//just the header/fault code so far

                // Only ACK and fault headers start a reply. Auto-report headers are not accepted
                // here.
                if (rsp[0] == ACKNO_CODE || rsp[0] == FAULT_CODE)//valid ACK/NACK response
                {
                    if (Read(rsp, 1, 1) != 1)//len field
                    {
                        last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Got ACK, failed to get a packet length";
                        last_error_exc = null;
                        last_error_time = DateTime.Now;
                        return false;
                    }
                    // Total frame size is header + length byte + payload + checksum. A length of
                    // 4, as in a 32-bit register reply, gives 7 bytes at rsp[0..6]. With the
                    // 256-byte buffers used in this class, a length above 253 runs past the end
                    // and ends in the catch with false.
                    rsp_len = (rsp[1]) + 3;//header fault/ack, size and checksum
                    // The checksum byte is read but not checked here. The request methods call
                    // CheckCheckSum on the result themselves.
                    for (int i = 2; i < rsp_len; ++i)//get all remaining bytes
                    {
                        if (Read(rsp, i, 1) != 1)
                        {
                            last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + string.Format(": Read failed before getting full packet length of {0}", rsp_len);
                            last_error_exc = null;
                            last_error_time = DateTime.Now;
                            return false;
                        }
                    }
                    // A NACK is still a complete frame, so the method returns true. The whole
                    // frame is logged as hex in last_error_text, for example "GetResponse:NACK
                    // 0xA00100FF", and the caller tells it apart by rsp[0].
                    if (rsp[0] == FAULT_CODE)
                    {
                        last_error_exc = null;
                        last_error_time = DateTime.Now;
                        last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":NACK 0x";
                        for (int i = 0; i < rsp_len; ++i)
                        {
                            last_error_text += string.Format("{0,2:X2}", rsp[i]);
                        }
                    }
                    return true;
                }
                else
                {
                    // Any other first byte means the stream is out of step. The header value is
                    // logged, and ClearConnection is called before the false return.
                    last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + string.Format(":Unknown Header Byte 0x{0,2:X2}", rsp[0]);
                    last_error_exc = null;
                    last_error_time = DateTime.Now;
                    ClearConnection();
                    return false;

                }
            }
            catch (Exception e)//exception reading
            {
                // The exception is kept in last_error_exc next to its message, so callers get a
                // false return instead of the exception.
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        #endregion

        #region Get IC parameters
        /// <summary>
        /// Reads the 16-bit temperature register as a signed value in tenths, offset by 22. A
        /// missing address (negative T_ADDR) or a failed read returns 0, so a 0 result cannot be
        /// told apart from a reading. The catch only rethrows.
        /// </summary>
        public override double GetT(ref uint retu)
        {
            try
            {
                double val = 0;
                int addr;
                // A negative entry in the address table marks a register the device does not have;
                // the getter then returns 0 and leaves retu unchanged.
                addr = T_ADDR;
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister16(addr, ref retu) == false)
                {
                    return 0;
                }
                // The mask keeps the Int16 cast exact. Raw 0xFFF6 becomes -10, so the result is
                // 22.0 + -10 / 10.0 = 21.0; raw 0x0032 (50) gives 27.0.
                retu &= 0xFFFF;
                Int16 t = (Int16)retu;
                val = 22.0 + t / 10.0;//this conversion is per specification in the Unified TORVAVO Specification
                return val;//return double value
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads a 16-bit register as an unsigned value in hundredths. For example raw 6000 gives
        /// 60.00. A missing address or a failed read gives 0.
        /// </summary>
        public override double GetLF(ref uint retu)
        {

            try
            {
                double val = 0;
                int addr;
                addr = LF_ADDR;
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister16(addr, ref retu) == false)
                {
                    return 0;
                }
                retu &= 0xFFFF;//sanity
                // 1.0 * forces floating-point division. Without it, retu / 100 would be integer
                // division and 6025 would give 60 instead of 60.25.
                val = 1.0 * retu / 100.0;
                return val;//return double value
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads a per-phase 16-bit register as signed hundredths. phase indexes CF_ADDR directly,
        /// so any exception from that lookup reaches the caller through the rethrowing catch.
        /// </summary>
        public override double GetCF(int phase, ref uint retu)
        {
            try
            {
                double val = 0;
                int addr;
                addr = CF_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister16(addr, ref retu) == false)
                {
                    return 0;
                }
                retu &= 0xFFFF;
                // The Int16 cast gives the sign. Raw 0xFF9C becomes -100 and returns -1.00, while
                // 0x0096 (150) returns 1.50.
                Int16 temp = (Int16)retu;
                val = temp / 100.0;
                return val;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads a per-phase 16-bit register as signed thousandths. Raw 0x03E8 (1000) returns
        /// 1.000, and 0xFC18 (-1000) returns -1.000.
        /// </summary>
        public override double GetPF(int phase, ref uint retu)
        {
            try
            {
                double val = 0;
                int addr;
                addr = PF_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister16(addr, ref retu) == false)
                {
                    return 0;
                }
                retu &= 0xFFFF;
                Int16 temp = (Int16)retu;
                val = temp / 1000.0;
                return val;


            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads a per-phase 16-bit register as signed tenths. Raw 0x0708 (1800) returns 180.0, and
        /// 0xF8F8 (-1800) returns -180.0.
        /// </summary>
        public override double GetPH(int phase, ref uint retu)
        {
            try
            {
                double val = 0;
                int addr;
                addr = PH_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister16(addr, ref retu) == false)
                {
                    return 0;
                }
                retu &= 0xFFFF;
                Int16 temp = (Int16)retu;
                val = temp / 10.0;
                return val;


            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads a per-phase 32-bit register and scales it as a signed value with three decimals.
        /// retu keeps the raw unsigned word for callers that want it.
        /// </summary>
        public override double GetV(int phase, ref uint retu)
        {
            try
            {
                double val = 0;
                int addr;
                addr = V_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister32(addr, ref retu) == false)
                {
                    return 0;
                }
                // The Int32 cast turns the top bit into a sign. 0x000F4240 (1000000) gives
                // 1000.000, and 0xFFFFFC18 gives -1.000.
                val = ((Int32)retu) / 1000.0;//signed 32 bit, 3 decimal points
                return val;

            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Same read and scaling as GetV, using I_ADDR for the phase.
        /// </summary>
        public override double GetI(int phase, ref uint retu)
        {
            try
            {
                double val = 0;
                int addr;
                addr = I_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister32(addr, ref retu) == false)
                {
                    return 0;
                }
                val = ((Int32)retu) / 1000.0;//signed 32 bit, 3 decimal points
                return val;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Same read and scaling as GetV, using P_ADDR for the phase.
        /// </summary>
        public override double GetP(int phase, ref uint retu)
        {
            try
            {
                double val = 0;
                int addr;
                addr = P_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister32(addr, ref retu) == false)
                {
                    return 0;
                }
                val = ((Int32)retu) / 1000.0;//signed 32 bit, 3 decimal points
                return val;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Same read and scaling as GetV, using Q_ADDR for the phase.
        /// </summary>
        public override double GetQ(int phase, ref uint retu)
        {
            try
            {
                double val = 0;
                int addr;
                addr = Q_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister32(addr, ref retu) == false)
                {
                    return 0;
                }
                val = ((Int32)retu) / 1000.0;//signed 32 bit, 3 decimal points
                return val;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Same read and scaling as GetV, using S_ADDR for the phase.
        /// </summary>
        public override double GetS(int phase, ref uint retu)
        {
            try
            {
                double val = 0;
                int addr;
                addr = S_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister32(addr, ref retu) == false)
                {
                    return 0;
                }
                val = ((Int32)retu) / 1000.0;//signed 32 bit, 3 decimal points
                return val;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Net energy is export minus import, built from the 32-bit GetEPE and GetEPI. A failed
        /// read on either side counts as 0 for that side, so the result is then just the other
        /// value or its negative.
        /// </summary>
        public override double GetEP(int phase, ref uint retu)
        {
            try
            {
                uint eps = 0;
                double imp = GetEPI(phase, ref eps);
                uint epe = 0;
                double exp = GetEPE(phase, ref epe);
                // The raw difference is unsigned 32-bit arithmetic. When import exceeds export it
                // wraps modulo 2^32, so epe = 5 and eps = 7 give 4294967294, while the double
                // return gives -0.002.
                retu = epe - eps;
                return exp - imp;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 64-bit version of GetEP. Passing ref ulong picks the 64-bit GetEPI and GetEPE overloads.
        /// The double result is built from the upper 32 bits of each register, while retu is the
        /// full 64-bit difference, which also wraps when import exceeds export.
        /// </summary>
        public virtual double GetEP(int phase, ref ulong retu)
        {
            try
            {
                ulong eps = 0;
                double imp = GetEPI(phase, ref eps);
                ulong epe = 0;
                double exp = GetEPE(phase, ref epe);
                retu = epe - eps;
                return exp - imp;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Net reactive energy, export minus import, using the 32-bit GetEQI and GetEQE. The same
        /// unsigned wrap as GetEP applies to retu.
        /// </summary>
        public override double GetEQ(int phase, ref uint retu)
        {
            try
            {
                uint iqs = 0;
                double imp = GetEQI(phase, ref iqs);
                uint iqe = 0;
                double exp = GetEQE(phase, ref iqe);
                retu = iqe - iqs;
                return exp - imp;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Apparent energy is the magnitude of the net P and Q values, sqrt(p^2 + q^2). Net values
        /// of 3 and 4 give 5 both for retu and for the return.
        /// </summary>
        public override double GetES(int phase, ref uint retu)
        {
            try
            {
                uint peak = 0;
                uint peaq = 0;
                double p = GetEP(phase, ref peak);
                double q = GetEQ(phase, ref peaq);
                // Each factor is widened to double before multiplying, because a uint product such
                // as 70000 * 70000 would overflow 32 bits. The square root is truncated back to
                // uint.
                retu = (uint) Math.Sqrt((double)peak * peak + (double)peaq * peaq);
                return Math.Sqrt(p * p + q * q);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// No separate import register is read; the combined apparent energy from GetES is
        /// returned.
        /// </summary>
        public override double GetESI(int phase, ref uint retu)
        {
            try
            {
                return GetES(phase, ref retu);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// No separate export register is read; the combined apparent energy from GetES is
        /// returned, the same value as GetESI.
        /// </summary>
        public override double GetESE(int phase, ref uint retu)
        {
            try
            {
                return GetES(phase, ref retu);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Reads a 32-bit import energy register as unsigned and divides it by 1000. retu receives
        /// the raw word only on success; on a missing address or a failed read it is left as the
        /// caller passed it and 0 is returned.
        /// </summary>
        public override double GetEPI(int phase, ref uint retu)
        {

            try
            {
                uint data = 0;
                double ret_data = 0;
                int addr = EPI_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister32(addr, ref data) == false)
                {
                    return 0;
                }

                //uint in mWs
                ret_data = data / 1000.0;

                //return the raw energy too
                retu = data;
                return ret_data;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 64-bit import energy read. energy receives all 64 raw bits, but the returned double uses
        /// only the upper 32 bits divided by 1000. For 0x00000005_00001234 the return is 5 / 1000.0
        /// = 0.005, and the low word 0x1234 is ignored.
        /// </summary>
        public virtual double GetEPI(int phase, ref ulong energy)
        {
            try
            {
                double val = 0;
                int addr;
                addr = EPI_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister64(addr, ref energy) == false)
                {
                    return 0;
                }
                // The shift is done in ulong before the division, so the upper word is taken as an
                // unsigned whole number.
                val = (energy >> 32) / 1000.0;
                return val;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Export counterpart of the 32-bit GetEPI: the same read, scaling by 1000 and raw value in
        /// retu, using EPE_ADDR.
        /// </summary>
        public override double GetEPE(int phase, ref uint retu)
        {
            try
            {
                uint data = 0;
                double ret_data = 0;
                int addr = EPE_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister32(addr, ref data) == false)
                {
                    return 0;
                }

                //uint in mWs
                ret_data = data / 1000.0;

                //return the raw energy too
                retu = data;
                return ret_data;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Export counterpart of the 64-bit GetEPI: the full raw value goes in energy, and the
        /// return is the upper 32 bits divided by 1000.
        /// </summary>
        public virtual double GetEPE(int phase, ref ulong energy)
        {
            try
            {
                double val = 0;
                int addr;
                addr = EPE_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister64(addr, ref energy) == false)
                {
                    return 0;
                }
                val = (energy >> 32) / 1000.0;
                return val;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 64-bit net reactive energy, export minus import, using the ulong GetEQI and GetEQE. The
        /// double is built from upper words, and retu is the full 64-bit difference, wrapping
        /// modulo 2^64 when import is larger.
        /// </summary>
        public virtual double GetEQ(int phase, ref ulong retu)
        {
            try
            {
                ulong iqs = 0;
                double imp = GetEQI(phase, ref iqs);
                ulong iqe = 0;
                double exp = GetEQE(phase, ref iqe);
                retu = iqe - iqs;
                return exp - imp;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 32-bit reactive import register, read and scaled exactly like GetEPI, using EQI_ADDR.
        /// </summary>
        public override double GetEQI(int phase, ref uint retu)
        {
            try
            {
                uint data = 0;
                double ret_data = 0;
                int addr = EQI_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister32(addr, ref data) == false)
                {
                    return 0;
                }

                //uint in mWs
                ret_data = data / 1000.0;

                //return the raw energy too
                retu = data;
                return ret_data;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 64-bit reactive import register. The full raw value goes in energy, and the return is
        /// the upper 32 bits divided by 1000.
        /// </summary>
        public virtual double GetEQI(int phase, ref ulong energy)
        {
            try
            {
                double val = 0;
                int addr;
                addr = EQI_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister64(addr, ref energy) == false)
                {
                    return 0;
                }
                val = (energy >> 32) / 1000.0;
                return val;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 32-bit reactive export register, read and scaled exactly like GetEPE, using EQE_ADDR.
        /// </summary>
        public override double GetEQE(int phase, ref uint retu)
        {
            try
            {
                uint data = 0;
                double ret_data = 0;
                int addr = EQE_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister32(addr, ref data) == false)
                {
                    return 0;
                }

                //uint in mWs
                ret_data = data / 1000.0;

                //return the raw energy too
                retu = data;
                return ret_data;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 64-bit reactive export register, handled like the 64-bit GetEPE, using EQE_ADDR.
        /// </summary>
        public virtual double GetEQE(int phase, ref ulong energy)
        {
            try
            {
                double val = 0;
                int addr;
                addr = EQE_ADDR[phase];
                if (addr < 0)
                {
                    return 0;
                }
                if (GetRegister64(addr, ref energy) == false)
                {
                    return 0;
                }
                val = (energy >> 32) / 1000.0;
                return val;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads a 32-bit register and decodes it with TORVAVO_Float_to_Double. data is left
        /// unchanged when the read fails.
        /// </summary>
        public override bool GetRegister(int addr, ref double data)
        {
            try
            {
                UInt32 device_data = 0;
                if (GetRegister32(addr, ref device_data) == false)
                {
                    return false;
                }
                // The 32-bit register holds the device's float format, decoded by
                // TORVAVO_Float_to_Double. Exceptions are swallowed here and reported as false.
                data = TORVAVO_Float_to_Double(device_data);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Get Register raw explicit
        /// <summary>
        /// Reads 8 bytes from the register address addr. Non-multi-point request: [A5, 00, 03,
        /// addrHi, addrLo, 08, ck], 7 bytes. Multi-point request: [A5, 80, address, 03, addrHi,
        /// addrLo, 08, ck], 8 bytes. Success needs an ACK of 11 bytes (8 data + 3) whose checksum
        /// verifies.
        /// </summary>
        public override bool GetRegister64(int addr, ref ulong data)
        {
            byte[] rsp = new byte[256];
            // Seven bytes in single-point mode, eight with the address byte. Every index below
            // adds one in multi-point mode so the payload stays after the address.
            int req_len = 7 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | READ_XRAM_CMD) : READ_XRAM_CMD;
            // In single-point mode the next line overwrites this byte with the length, so the
            // address is only sent in multi-point mode.
            rsp[2] = device_address;
            // The length counts the bytes after it and before the checksum: address high, address
            // low and size, which is 3.
            rsp[2 + (multi_point ? 1 : 0)] = 0x03;
            // Only the low 16 bits of addr are sent, high byte first, so 0x12345 goes out as 0x23,
            // 0x45.
            rsp[3 + (multi_point ? 1 : 0)] = (byte)((addr >> 8) & 0xFF);
            rsp[4 + (multi_point ? 1 : 0)] = (byte)(addr & 0xFF);
            // Number of data bytes asked for. The device's length byte in the ACK is expected to
            // match it, which the reply length check below relies on.
            rsp[5 + (multi_point ? 1 : 0)] = 0x08;
            // The checksum covers every byte before it, including the start byte. For [A5, 00, 03,
            // 12, 34, 04] the sum is 0xF2 and the checksum is 0x0E.
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            // A copy of the finished request is kept, because rsp doubles as the reply buffer.
            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    // SendCommandGetResponse reuses rsp and req_len. On return they hold the reply
                    // and its length, so each attempt first puts the request back. The same rule
                    // applies to every request below.
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && req_len == 11)
                        {
                            // Bytes arrive most significant first. The eight payload bytes
                            // rsp[2..9] are shifted in, so AA 08 00 00 00 01 00 00 00 02 gives
                            // 0x0000000100000002.
                            data = 0;
                            data |= rsp[2];//ms
                            data <<= 8;
                            data |= rsp[3];//ms
                            data <<= 8;
                            data |= rsp[4];//ms
                            data <<= 8;
                            data |= rsp[5];//ms
                            data <<= 8;
                            data |= rsp[6];//ms
                            data <<= 8;
                            data |= rsp[7];
                            data <<= 8;
                            data |= rsp[8];
                            data <<= 8;
                            data |= rsp[9];

                            // data is already filled before the checksum is tested, so on a
                            // checksum failure the method returns false with the unverified value
                            // in data. A bad checksum ends the method at once instead of starting
                            // another attempt.
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                // Reached when every attempt failed to transact or got a reply of the wrong header
                // or length. With retries_allowed at 0 no request is sent at all.
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch (Exception e)//exception reading
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        /// <summary>
        /// 32-bit register read, framed like GetRegister64 with size 0x04. Success needs an ACK of
        /// 7 bytes, [AA, 04, b3, b2, b1, b0, ck].
        /// </summary>
        public override bool GetRegister32(int addr, ref uint data)
        {
            byte[] rsp = new byte[256];
            int req_len = 7 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | READ_XRAM_CMD) : READ_XRAM_CMD;
            rsp[2] = device_address;
            rsp[2 + (multi_point ? 1 : 0)] = 0x03;
            rsp[3 + (multi_point ? 1 : 0)] = (byte)((addr >> 8) & 0xFF);
            rsp[4 + (multi_point ? 1 : 0)] = (byte)(addr & 0xFF);
            rsp[5 + (multi_point ? 1 : 0)] = 0x04;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && req_len == 7)
                        {
                            // Big-endian assembly: AA 04 00 00 03 E8 gives 1000. data is set
                            // before the checksum test, as in GetRegister64.
                            data = 0;
                            data |= rsp[2];//ms
                            data <<= 8;
                            data |= rsp[3];
                            data <<= 8;
                            data |= rsp[4];
                            data <<= 8;
                            data |= rsp[5];//ms

                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch (Exception e)//exception reading
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        /// <summary>
        /// 24-bit register read, framed like GetRegister64 with size 0x03. Success needs a 6-byte
        /// ACK carrying three data bytes.
        /// </summary>
        public override bool GetRegister24(int addr, ref uint data)
        {
            byte[] rsp = new byte[256];
            int req_len = 7 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | READ_XRAM_CMD) : READ_XRAM_CMD;
            rsp[2] = device_address;
            rsp[2 + (multi_point ? 1 : 0)] = 0x03;
            rsp[3 + (multi_point ? 1 : 0)] = (byte)((addr >> 8) & 0xFF);
            rsp[4 + (multi_point ? 1 : 0)] = (byte)(addr & 0xFF);
            rsp[5 + (multi_point ? 1 : 0)] = 0x03;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && req_len == 6)
                        {
                            // Three bytes, most significant first. AA 03 01 02 03 gives 0x010203,
                            // and the top byte of data stays 0.
                            data = 0;
                            data |= rsp[2];
                            data <<= 8;
                            data |= rsp[3];
                            data <<= 8;
                            data |= rsp[4];
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch (Exception e)//exception reading
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        /// <summary>
        /// 16-bit register read, framed like GetRegister64 with size 0x02. Success needs a 5-byte
        /// ACK. The getters that scale signed values cast this result to Int16.
        /// </summary>
        public override bool GetRegister16(int addr, ref uint data)
        {
            byte[] rsp = new byte[256];
            int req_len = 7 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | READ_XRAM_CMD) : READ_XRAM_CMD;
            rsp[2] = device_address;
            rsp[2 + (multi_point ? 1 : 0)] = 0x03;
            rsp[3 + (multi_point ? 1 : 0)] = (byte)((addr >> 8) & 0xFF);
            rsp[4 + (multi_point ? 1 : 0)] = (byte)(addr & 0xFF);
            rsp[5 + (multi_point ? 1 : 0)] = 0x02;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && req_len == 5)
                        {
                            data = 0;
                            data |= rsp[2];
                            data <<= 8;
                            data |= rsp[3];

                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch (Exception e)//exception reading
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        /// <summary>
        /// 8-bit register read, framed like GetRegister64 with size 0x01. Success needs a 4-byte
        /// ACK, and data receives rsp[2].
        /// </summary>
        public override bool GetRegister8(int addr, ref uint data)
        {
            byte[] rsp = new byte[256];
            int req_len = 7 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | READ_XRAM_CMD) : READ_XRAM_CMD;
            rsp[2] = device_address;
            rsp[2 + (multi_point ? 1 : 0)] = 0x03;
            rsp[3 + (multi_point ? 1 : 0)] = (byte)((addr >> 8) & 0xFF);
            rsp[4 + (multi_point ? 1 : 0)] = (byte)(addr & 0xFF);
            rsp[5 + (multi_point ? 1 : 0)] = 0x01;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && req_len == 4)
                        {
                            data = 0;
                            data |= rsp[2];

                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch (Exception e)//exception reading
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        #endregion

        #region Set Registers
        /// <summary>
        /// Encodes ddata in the device float format with TORVAVO_Double_to_Float and writes it as a
        /// 32-bit register. 1.0 is sent as 0x3F800000.
        /// </summary>
        public override bool SetRegister(int address, double ddata)
        {
            uint data = TORVAVO_Double_to_Float(ddata);
            return SetRegister32(address, data);
        }

        /// <summary>
        /// Writes 8 bytes to register addr. Non-multi-point request: [A5, 10, 0B, addrHi, addrLo,
        /// 08, eight data bytes high first, ck], 15 bytes. Success needs the empty ACK [AA, 00,
        /// ck].
        /// </summary>
        public override bool SetRegister64(int addr, ulong data)
        {
            byte[] rsp = new byte[256];
            // 7 framing and address bytes plus 8 data bytes, and one more for the address in
            // multi-point mode.
            int req_len = 7 + 8 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | WRITE_XRAM_CMD) : WRITE_XRAM_CMD;
            rsp[2] = device_address;
            // 11 = 3 address/size bytes + 8 data bytes. Every write below uses data size + 3 the
            // same way.
            rsp[2 + (multi_point ? 1 : 0)] = 11;
            rsp[3 + (multi_point ? 1 : 0)] = (byte)((addr >> 8) & 0xFF);
            rsp[4 + (multi_point ? 1 : 0)] = (byte)(addr & 0xFF);
            rsp[5 + (multi_point ? 1 : 0)] = 0x08;
            // Data is sent most significant byte first, the same order the reads assemble it in.
            rsp[6 + (multi_point ? 1 : 0)] = (byte)((data >> 56) & 0xFF);
            rsp[7 + (multi_point ? 1 : 0)] = (byte)((data >> 48) & 0xFF);
            rsp[8 + (multi_point ? 1 : 0)] = (byte)((data >> 40) & 0xFF);
            rsp[9 + (multi_point ? 1 : 0)] = (byte)((data >> 32) & 0xFF);
            rsp[10 + (multi_point ? 1 : 0)] = (byte)((data >> 24) & 0xFF);
            rsp[11 + (multi_point ? 1 : 0)] = (byte)((data >> 16) & 0xFF);
            rsp[12 + (multi_point ? 1 : 0)] = (byte)((data >> 8) & 0xFF);
            rsp[13 + (multi_point ? 1 : 0)] = (byte)(data & 0xFF);
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch (Exception e)//exception reading
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        /// <summary>
        /// Writes 4 bytes. For example SetRegister32(0x0102, 0x12345678) in single-point mode sends
        /// [A5, 10, 07, 01, 02, 04, 12, 34, 56, 78, ck]. Only an empty ACK with a valid checksum
        /// counts as success.
        /// </summary>
        public override bool SetRegister32(int addr, uint data)
        {
            byte[] rsp = new byte[256];
            int req_len = 7 + 4 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | WRITE_XRAM_CMD) : WRITE_XRAM_CMD;
            rsp[2] = device_address;
            rsp[2 + (multi_point ? 1 : 0)] = 4 + 3;
            rsp[3 + (multi_point ? 1 : 0)] = (byte)((addr >> 8) & 0xFF);
            rsp[4 + (multi_point ? 1 : 0)] = (byte)(addr & 0xFF);
            rsp[5 + (multi_point ? 1 : 0)] = 0x04;
            rsp[6 + (multi_point ? 1 : 0)] = (byte)((data >> 24) & 0xFF);
            rsp[7 + (multi_point ? 1 : 0)] = (byte)((data >> 16) & 0xFF);
            rsp[8 + (multi_point ? 1 : 0)] = (byte)((data >> 8) & 0xFF);
            rsp[9 + (multi_point ? 1 : 0)] = (byte)(data & 0xFF);
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch (Exception e)//exception reading
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        /// <summary>
        /// Writes 3 bytes. Only the low 24 bits of data are sent, so 0x01ABCDEF goes out as AB CD
        /// EF.
        /// </summary>
        public override bool SetRegister24(int addr, uint data)
        {
            byte[] rsp = new byte[256];
            int req_len = 7 + 3 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | WRITE_XRAM_CMD) : WRITE_XRAM_CMD;
            rsp[2] = device_address;
            rsp[2 + (multi_point ? 1 : 0)] = 3 + 3;
            rsp[3 + (multi_point ? 1 : 0)] = (byte)((addr >> 8) & 0xFF);
            rsp[4 + (multi_point ? 1 : 0)] = (byte)(addr & 0xFF);
            rsp[5 + (multi_point ? 1 : 0)] = 0x03;
            rsp[6 + (multi_point ? 1 : 0)] = (byte)((data >> 16) & 0xFF);
            rsp[7 + (multi_point ? 1 : 0)] = (byte)((data >> 8) & 0xFF);
            rsp[8 + (multi_point ? 1 : 0)] = (byte)(data & 0xFF);
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch (Exception e)//exception reading
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        /// <summary>
        /// Writes 2 bytes. For addr 0x0102 and data 0xBEEF the single-point frame is [A5, 10, 05,
        /// 01, 02, 02, BE, EF, 94], where the byte sum 0x26C is 0x6C modulo 256 and 256 - 0x6C =
        /// 0x94.
        /// </summary>
        public override bool SetRegister16(int addr, uint data)
        {
            byte[] rsp = new byte[256];
            int req_len = 7 + 2 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | WRITE_XRAM_CMD) : WRITE_XRAM_CMD;
            rsp[2] = device_address;
            rsp[2 + (multi_point ? 1 : 0)] = 2 + 3;
            rsp[3 + (multi_point ? 1 : 0)] = (byte)((addr >> 8) & 0xFF);
            rsp[4 + (multi_point ? 1 : 0)] = (byte)(addr & 0xFF);
            rsp[5 + (multi_point ? 1 : 0)] = 0x02;
            rsp[6 + (multi_point ? 1 : 0)] = (byte)((data >> 8) & 0xFF);
            rsp[7 + (multi_point ? 1 : 0)] = (byte)(data & 0xFF);
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch (Exception e)//exception reading
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        /// <summary>
        /// Writes 1 byte. Only data &amp; 0xFF is sent, so 0x1FF writes 0xFF.
        /// </summary>
        public override bool SetRegister8(int addr, uint data)
        {
	        byte [] rsp = new byte[256];
		    int req_len = 7 + 1 + (multi_point ? 1 : 0);
		    rsp[0]=START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | WRITE_XRAM_CMD) : WRITE_XRAM_CMD; 
			rsp[2]=device_address; 
            rsp[2 + (multi_point ? 1 : 0)] = 1 + 3;
            rsp[3 + (multi_point ? 1 : 0)] = (byte)((addr >> 8) & 0xFF);
            rsp[4 + (multi_point ? 1 : 0)] = (byte)(addr & 0xFF);
            rsp[5 + (multi_point ? 1 : 0)] = 0x01;
            rsp[6 + (multi_point ? 1 : 0)] = (byte)(data & 0xFF);
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch (Exception e)//exception reading
            {
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Exception:" + e.Message;
                last_error_exc = e;
                last_error_time = DateTime.Now;
                return false;
            }
        }
        #endregion

        #region Misc protocol functions
        /// <summary>
        /// generates the TORVAVO checksum for the data at *cmd that is cmd_len large
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="cmd_len"></param>
        /// <returns></returns>
        public virtual byte CalculateCheckSum(byte[] cmd, int cmd_len)
        {
            // Sums the first cmd_len bytes modulo 256, since byte addition wraps, and returns the
            // two's-complement negation. A whole frame including this byte then sums to 0 modulo
            // 256.
            int i;
            byte checksum = 0;
            for (i = 0; i < cmd_len; ++i)
            {
                checksum += cmd[i];
            }
            // For a sum of 0xF2 (242) this gives 256 - 242 = 14 (0x0E). For a sum of 0, (256 - 0)
            // % 256 keeps the result at 0.
            checksum = (byte)((256 - checksum) % 256);
            return checksum;
        }
        /// <summary>
        /// checks checksum of packet, function definition in .cs file
        /// </summary>
        /// <param name="cmd">array to be checked</param>
        /// <param name="cmd_len">the length of the array to be checked</param>
        /// <returns></returns>
        public virtual bool CheckCheckSum(byte[] cmd, int cmd_len)
        {
            // A zero length has no checksum byte to compare, so it is treated as a failure.
            if (cmd_len == 0)
            {
                return false;
            }
            // The checksum is recomputed over everything except the last byte and compared with
            // that byte. On a mismatch the whole frame is written as hex to last_error_text, which
            // also happens when ProcessByte tests a frame that fails.
            byte checksum = CalculateCheckSum(cmd, cmd_len - 1);
            if (checksum != cmd[cmd_len - 1])
            {
                last_error_exc = null;
                last_error_time = DateTime.Now;
                last_error_text = System.Reflection.MethodBase.GetCurrentMethod().Name + ":Checksum Mismatch 0x";
                for (int i = 0; i < cmd_len; ++i)
                {
                    last_error_text += string.Format("{0,2:X2}", cmd[i]);
                }
                return false;
            }
            else
            {
                return true;
            }

        }
        /// <summary>
        /// Sets the checksum in the cmd command - overwrites cmd[cmd_len-1]
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="cmd_len"></param>
        /// <returns></returns>
        public virtual bool CreateCheckSum(byte[] cmd, int cmd_len)
        {
            // Writes the checksum into the last of cmd_len bytes, covering the bytes before it. It
            // returns false only for a zero length.
            if (cmd_len == 0)
            {
                return false;
            }
            cmd[cmd_len - 1] = CalculateCheckSum(cmd, cmd_len - 1);
            return true;
        }
        /// <summary>
        /// Function wrapper defaults to using the _linear function
        /// </summary>
        /// <param name="auto"></param>
        /// <returns></returns>
        public virtual bool SetAutoReporting(bool auto)
        {
            // Uses the linear (PMBus) format when turning reporting on. The flag has no effect
            // when auto is false, since off is always sent as mode 0.
            return SetAutoReporting(auto, true);
        }
        /// <summary>
        /// Attempts to turn auto reporting on and set the format type - true sets it to linear mode 
        /// </summary>
        /// <param name="auto"> true turns on, false turns off</param>
        /// <param name="pmbus_linear"> true is linear format, otherwise full fat bytes</param>
        /// <returns></returns>
        public virtual bool SetAutoReporting(bool auto, bool pmbus_linear)
        {
            // Single-point frame [A5, 6A, 01, mode, ck]; multi-point frame [A5, EA, address, 01,
            // mode, ck]. Exceptions give false without touching last_error_*.
            byte[] rsp = new byte[256];
            int req_len = 5 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | AUTO_CMD) : AUTO_CMD;
            rsp[2] = device_address;
            // Payload length 1. In single-point mode this overwrites the address byte at index 2.
            rsp[req_len - 3] = 1;
            // Mode byte: 0 turns reporting off, 1 turns on the full format and 3 the linear
            // format.
            rsp[req_len - 2] = (byte)(auto ? (pmbus_linear ? 3 : 1) : 0);
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            } 
        }

        /// <summary>
        /// Resets the device - updates don't appear till after one has been done
        /// </summary>
        /// <returns></returns>
        public virtual bool ResetDevice()
        {
            // Request with an empty payload: [A5, 62, 00, ck], or [A5, E2, address, 00, ck] in
            // multi-point mode. Success needs an empty ACK with a valid checksum.
            byte[] rsp = new byte[256];
            int req_len = 4 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | RESET_CMD) : RESET_CMD;
            rsp[2] = device_address;
            // Zero payload length. In single-point mode it lands on index 2 and replaces the
            // address byte.
            rsp[req_len - 2] = 0;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);
            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            } 
        }

        /// <summary>
        /// Wrapper for the below function UpdateFlash(bool CE) 
        /// </summary>
        /// <returns></returns>
        public virtual bool UpdateFlash()
        {
            // Calls UpdateFlash with CE false, so a payload byte of 1 is sent.
            return UpdateFlash(false);
        }

        /// <summary>
        /// Updates the flash with the EEPROM configs - allows use of command as chip erase or as factory reset
        /// </summary>
        /// <param name="CE">False is use on OTP, True is use on Chip Erase</param>
        /// <returns></returns>
        public virtual bool UpdateFlash(bool CE)
        {
            // One-byte payload frame built like SetAutoReporting's. Success needs an empty ACK
            // with a valid checksum.
            byte[] rsp = new byte[256];
            int req_len = 5 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | FLASH_CMD) : FLASH_CMD;
            rsp[2] = device_address;
            rsp[req_len - 3] = 1;
            // The byte is inverted from the flag: CE true sends 0 and CE false sends 1.
            rsp[req_len - 2] = (byte)(CE?0:1);
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Wrapper for the below GetVersion() function 
        /// </summary>
        /// <param name="sversion">the version bytes as a hex string</param>
        /// <returns></returns>
        public virtual bool GetVersion(ref string sversion)
        {
            // Fetches the raw version bytes and formats each as two hex digits followed by a
            // space, so bytes 01 02 0A give "01 02 0A ". The return value of the byte-array
            // overload is passed through; when nothing was read, vlength stays 0 and sversion is
            // "".
            byte[] version = new byte[256]; version[0] = 0x00;
            int vlength = 0;
            bool ret_val = GetVersion(ref version, ref vlength);

            sversion = "";
            for (int i = 0; i < vlength; ++i)
            {
                sversion += string.Format("{0:X2} ", version[i]);
            }

            return ret_val;
        }

        /// <summary>
        /// Gets  version number of the device in a string version and length version length of the array is up to 256 bytes
        /// </summary>
        /// <param name="version">a byte array that will be modified to reflect the version number</param>
        /// <param name="vlength">the length of the version array</param>
        /// <returns></returns>
        public virtual bool GetVersion(ref byte[] version, ref int vlength)
        {
            // Empty-payload request like ResetDevice. The ACK carries the version: [AA, n, n
            // version bytes, ck]. Any ACK of at least 4 bytes is accepted, whatever n is.
            byte[] rsp = new byte[256];
            int req_len = 4 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | VER_CMD) : VER_CMD;
            rsp[2] = device_address;
            rsp[req_len - 2] = 0;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && req_len >= 4)
                        {
                            // The length byte decides how many bytes are copied. version must hold
                            // n + 1 bytes because of the terminating zero written after the copy.
                            vlength = rsp[1];
                            for (int j = 0; j <vlength; ++j)
                            {
                                version[j] = rsp[j + 2];
                            }
                            // A zero is placed after the copied bytes so the array can also be
                            // read as a zero-terminated sequence. vlength and version are set
                            // before the checksum result is known.
                            version[vlength] = 0;
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            } 
        }
        /// <summary>
        /// Wrapper for get device address
        /// </summary>
        /// <param name="address">a byte that will hold the value of the desired device 0-255 is valid</param>
        /// <returns></returns>
        public virtual bool GetDeviceAddress(ref byte address)
        {
            // Always sends the 5-byte frame [A5, E0, device_address, 00, ck] without the
            // multi-point flag, so the current address is carried even in single-point mode.
            // Success needs a 4-byte ACK [AA, 01, address, ck].
            address = 0;
            byte[] rsp = new byte[256];
            // Fixed length: the address byte is always present here, unlike the other requests.
            int req_len = (4 + 1);
            rsp[0] = START_CODE;
            rsp[1] = READ_DEV_ADDR_CMD;
            rsp[2] = device_address;
            rsp[req_len - 2] = 0;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && req_len == 4)
                        {
                            // address holds the reported value even when the checksum test that
                            // follows fails. It is reset to 0 only when all attempts fail to
                            // produce a reply of the right shape, or left at the 0 set on entry if
                            // an exception occurs.
                            address = rsp[2];
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                address = 0;
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Wrapper for the set device address
        /// </summary>
        /// <param name="address">the diesired device address 0-255 is valid</param>
        /// <returns></returns>
        public virtual bool SetDeviceAddress(byte address)
        {
            // Sends [A5, E1, FF, 01, address, ck] with the broadcast address 0xFF in place of
            // device_address. Success needs an empty ACK.
            byte[] rsp = new byte[256];
            int req_len = (4 + 1 + 1);
            rsp[0] = START_CODE;
            rsp[1] = WRITE_DEV_ADDR_CMD;
            rsp[2] = 0xFF;
            rsp[req_len - 3] = 1;
            rsp[req_len - 2] = address;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            bool ret_val = CheckCheckSum(rsp, req_len);
                            if (ret_val)
                            {
                                // The local address changes only after a verified ACK, so later
                                // requests target the new address only once the device has
                                // accepted it.
                                device_address = address;
                            }
                            return ret_val;
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// send a two byte integer and let the firmware handle calibration
        /// </summary>
        /// <param name="cal_data">the calibration data</param>
        /// <returns></returns>
        public virtual bool Calibrate(UInt32 cal_data)
        {
	        // Sends a two-byte calibration value: [A5, 68, 02, hi, lo, ck], or [A5, E8, address,
	        // 02, hi, lo, ck] in multi-point mode. Only the low 16 bits of cal_data are sent, so
	        // 0x12345 goes out as 23 45.
	        byte [] rsp = new byte[256];
            // Here the length byte sits at req_len - 4 so the two data bytes fit before the
            // checksum. In single-point mode it overwrites the address at index 2.
            int req_len = (4 + 2 + (multi_point ? 1 : 0));
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | CAL_CMD) : CAL_CMD;
	        rsp[2]=device_address; 
            rsp[req_len-4] = 2;
            rsp[req_len-3] = (byte)((cal_data>>8)&0xFF);
            rsp[req_len-2] = (byte)(cal_data&0xFF);
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            // The caller's reply timeout is saved so that each return path below can put it back
            // after the long wait used for this request.
            int backupresp = response_delay_max;
            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    // Set on each attempt, and restored before every return, including the
                    // exception path, so other requests keep their normal timeout.
                    response_delay_max = 60000;//this command sometimes takes a while - guard against this
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            response_delay_max = backupresp;
                            return CheckCheckSum(rsp, req_len);
                        }
                        else
                        {
                            // Unlike the other requests, an ACK of the wrong shape or a NACK ends
                            // the method at once instead of trying again.
                            response_delay_max = backupresp;
                            return false;//bad response doesn't look good - user probably needs calibration tool
                        }
                    }
                }
                response_delay_max = backupresp;
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                response_delay_max = backupresp;
                return false;
            } 
        }


        /// <summary>
        /// This function sets the data collection mode to start or stop collecting min and maximums. 
        /// This data includes maximum values of V & I & P, minimum VDD, hottest temperature, and maximum 
        /// input frequency.  The bit patterns are: 0x01 enable collecting.  0x02 reset all flags and 
        /// collect data. This is useful for TORVAVO devices with data collection capabilities. 
        /// </summary>
        /// <param name="control">control data 0x01, 0x02 or off</param>
        /// <returns></returns>
        public virtual bool MinMaxControl(byte control)
        {
	        // One-byte control payload, framed like SetAutoReporting. The byte is passed through
	        // unchecked. Success needs an empty ACK with a valid checksum.
	        byte [] rsp = new byte[256];
            int req_len = 1 + 4 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | MINMAX_CMD) : MINMAX_CMD;
	        rsp[2]=device_address; 
            rsp[req_len - 3] = 1;
            rsp[req_len - 2] = control;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }
                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            } 
        }




        /// <summary>
        /// This function sets the data collection accumulator interval. The interval defines how often the
        /// firmware averages and updates I2C data. The longer this interval is, the less important
        /// instantaneous I2C reads will be. If TORVAVO software will use the I2C accumulator API, then this
        /// value needs to be long enough to allow the software to poll all the devices. This value is in
        /// approximate mS.
        /// </summary>
        /// <param name="control">control data values 10-50 valid</param>
        /// <returns></returns>
        public virtual bool SetAccumInterval(byte control)
        {
	        // One-byte interval payload, framed like SetAutoReporting. The byte is sent as given,
	        // with no check against any range. Success needs an empty ACK with a valid checksum.
	        byte [] rsp = new byte[256];
            int req_len = 1 + 4 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | ACCUM_CMD) : ACCUM_CMD;
	        rsp[2]=device_address; 
            rsp[req_len-3] = 1;
            rsp[req_len-2] = control;
            rsp[req_len-1] = CalculateCheckSum(rsp,req_len-1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }

                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            } 
        }

        /// <summary>
        /// Saves the EEPROM configuration to flash as the new device configuration.
        /// </summary>
        /// <returns></returns>
        public virtual bool SaveEEPROM()
        {
            // Empty-payload request like ResetDevice, using SAVE_EEPROM_CMD.
            byte[] rsp = new byte[256];
            int req_len = 4 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | SAVE_EEPROM_CMD) : SAVE_EEPROM_CMD;
            rsp[2] = device_address;
            rsp[req_len - 2] = 0;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }

                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            } 
        }

        /// <summary>
        /// Loads the flash configuration into the EEPROM
        /// </summary>
        /// <returns></returns>
        public virtual bool RestoreEEPROM()
        {
            // Empty-payload request like ResetDevice, using RESTORE_EEPROM_CMD.
            byte[] rsp = new byte[256];
            int req_len = 4 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | RESTORE_EEPROM_CMD) : RESTORE_EEPROM_CMD;
            rsp[2] = device_address;
            rsp[req_len - 2] = 0;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }

                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            } 
        }

        /// <summary>
        /// Resets the accumulated energy of the accumulators - turning them into instantanous counters
        /// </summary>
        /// <returns></returns>
        public virtual bool ClearAccumulators()
        {
            // Empty-payload request like ResetDevice, using CLEAR_ACCUM_CMD.
            byte[] rsp = new byte[256];
            int req_len = 4 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | CLEAR_ACCUM_CMD) : CLEAR_ACCUM_CMD;
            rsp[2] = device_address;
            rsp[req_len - 2] = 0;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }

                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            } 
        }

        /// <summary>
        /// Clears the energy accumulators that the widgets show: the device's accumulators
        /// </summary>
        /// <returns></returns>
        public override bool ClearEnergyAccumulators()
        {
            // The base-class entry point maps directly onto the device's own accumulator reset.
            return ClearAccumulators();
        }


        /// <summary>
        /// Forces the device to enter a soft bootloader that allows reception of firmware updates
        /// </summary>
        /// <returns></returns>
        public virtual bool InvokeBootLoader()
        {
		    // Empty-payload request like ResetDevice, using BOOTLOADER_CMD. Success needs an empty
		    // ACK with a valid checksum.
		    byte [] rsp = new byte[256];
            int req_len = 4 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | BOOTLOADER_CMD) : BOOTLOADER_CMD;
		    rsp[2]=device_address;	
            rsp[req_len-2]=0;		
            rsp[req_len-1]=CalculateCheckSum(rsp,req_len-1); 

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }

                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            } 
        }
        /// <summary>
        /// Sends the relay control command to the device
        /// </summary>
        /// <returns></returns>
        public virtual bool RelayControl()
        {
            // Empty-payload request like ResetDevice, using RELAY_CMD. No relay state is passed;
            // the frame carries only the command.
            byte[] rsp = new byte[256];
            int req_len = 4 + (multi_point ? 1 : 0);
            rsp[0] = START_CODE;
            rsp[1] = multi_point ? (byte)(0x80 | RELAY_CMD) : RELAY_CMD;
            rsp[2] = device_address;
            rsp[req_len - 2] = 0;
            rsp[req_len - 1] = CalculateCheckSum(rsp, req_len - 1);

            byte[] req = rsp.Take(req_len).ToArray();
            try
            {
                for (int i = 0; i < retries_allowed; ++i)
                {
                    req.CopyTo(rsp, 0);
                    req_len = req.Length;
                    if (SendCommandGetResponse(ref rsp, ref req_len))//successful message transaction
                    {
                        //check for correct header and type	of response
                        if (rsp[0] == ACKNO_CODE && rsp[1] == 0 && req_len == 3)
                        {
                            return CheckCheckSum(rsp, req_len);
                        }

                    }
                }
                return false;//maxed out retries, didn't get a successful transaction 
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Converters (double_to_uint etc)
        /// <summary>
        /// Converts an unsigned integer of a TORVAVO float to a double
        /// </summary>
        /// <param name="udata">the unsigned integer containing a float (accessed via GetRegister32 for instance)</param>
        /// <returns></returns>
        public double TORVAVO_Float_to_Double(UInt32 udata)
        {
	        // Decodes a 32-bit value laid out as sign bit, 8-bit exponent with bias 127 and 23-bit
	        // mantissa. The mantissa is treated as a 24-bit integer with its leading 1 restored
	        // and scaled by a power of two. 0x3F800000 gives 0x800000 scaled by 2^-23, which is
	        // 1.0.
	        double ddata;
	        // Bit 23 is forced on as the hidden leading one. No exponent value is special-cased,
	        // so 0x00000000 decodes to 2^23 / 2^150 = 2^-127, not 0.
	        int idata = (int) (udata & 0x007FFFFF) | (0x00800000);//extract mantissa 23 bit

            //check MSB
	        if((udata&0x80000000) != 0)
	        {
		        // Sign and magnitude: the sign bit only negates the integer mantissa, and the
		        // other bits are read the same either way.
		        idata=-idata;
	        }

	        //extract exponent and normalize
	        int exponent = ((int) (udata & 0x7F800000) >> 23);
	        // Removing the bias gives the true power of two. Subtracting a further 23 accounts for
	        // the mantissa having been used as a whole number instead of 1.xxx.
	        exponent -= 127;//shift dc
	        exponent -= 23;
	

	        //perform multiply or divide of exponent as power of 2
	        if(exponent<0)
	        {
		        // Negative exponents divide by 2 repeatedly and positive ones multiply. For
		        // 0x40000000 the exponent is 128 - 150 = -22, so 8388608 is halved 22 times to
		        // give 2.0.
		        exponent=-exponent;
		        ddata= idata;
		        for(int i=0; i<exponent;++i)
		        {
			        ddata/=2;
		        }		
	        }
	        else
	        {
		        ddata= idata;
		        for(int i=0; i<exponent;++i)
		        {
			        ddata*=2;
		        }
	        }
            return ddata;
        }
        /// <summary>
        /// Converts a double to an unsigned int containing a FAST TORVAVO float representation
        /// </summary>
        /// <param name="ddata">the double to represent as an unsigned integer containing a TORVAVO float</param>
        /// <returns>the unsigned integer containing the TORVAVO float representation of ddata</returns>
        public UInt32 TORVAVO_Double_to_Float(double ddata)
        {
	        // Inverse of TORVAVO_Float_to_Double. The magnitude is scaled by powers of two until
	        // it sits in [2^23, 2^24); the count of steps gives the exponent, and the truncated
	        // integer gives the mantissa. e starts at 23 because a value already in that range
	        // needs no scaling.
	        UInt32 udata = 0;
	        int e	= 23;
	        UInt32 m	= 0;
	        bool s = false;

	        if(ddata < 0)
	        {
		        s = true;
		        ddata = -ddata;
	        }

	
	        // Values up to 0x7FFFFF are doubled until they exceed it. 1.0 takes 23 doublings to
	        // reach 8388608, leaving e = 0, and encodes as 0x3F800000.
	        if(ddata <= 0x7fffff)//number is less than what a normal double with exponent of 0 can handle
	        {

		        while(ddata<=0x7fffff)//multiply mantissa by 2 and decrement exponent till it's where we want it
		        {
			        ddata *= 2;
			        e--;
			        if(e < -127)
			        {
				        // Too small to represent after the exponent passes -127. 0.0 also ends
				        // here, after 151 doublings, because zero never grows, so zero encodes as
				        // 0.
				        return 0;//min possible value.... 
			        }	
		        }

		        // The truncated value lies in [0x800000, 0xFFFFFF], so bit 23, the hidden one, is
		        // set here and is removed by the mask when the word is assembled.
		        m	= (UInt32) ddata;//cast double to 32 bit int to hack away the decimal part	
	        }
	        else
	        {
		        // Large magnitudes are halved until they fit in 24 bits, raising e from 23.
		        e = 23;
		        while(ddata >= 0x01000000)//make mantissa be the most possible digits for this mantissa value
		        {
			        ddata /= 2;
			        e++;
			        if(e > 128)
			        {
				        // Magnitudes that need e above 128, that is 2^129 and up, return 0 as
				        // well.
				        return 0;//max possible value
			        }
		        }

		        m = (UInt32) ddata;//cast double to 32 bit int, hacking away the decimal part
		        // The truncated value lies in [0x800000, 0xFFFFFF]. 16777216 is halved once to
		        // 8388608 with e = 24, so m becomes 0 and the exponent field becomes 151.
		        m &= 0x007fffff;//mask out full 9 digits, just leaving the top 23
	        }
            // After biasing, the exponent field runs from 0 (e = -127) to 255 (e = 128) and fills
            // bits 23 to 30.
            e += 127;//maintain an 8 bit exponent centered at 0 store in 0xff000000
            udata |= (s == true) ? (0x80000000) : (0x00000000);
            udata |= (UInt32)(e << 23);
            udata |= m&0x7fffff;
            return udata;
        }
        #endregion

        #region ProcessByte and associated functions
        protected override void ProcessByte(byte ldata)
        {
            // Copies each received byte as hex text to the monitor queue. A new line with an
            // "RX:0x" prefix is started when monitorRxHeader is set. Errors in this step are
            // ignored so they cannot stop the frame handling below.
            try
            {
                lock (myMonitorQueue)
                {
                    string ss = monitorRxHeader ? "\r\nRX:0x" : "";
                    monitorRxHeader = false;//for newlines
                    ss += string.Format("{0,2:X2} ", ldata);
                    foreach (char c in ss)
                    {
                        myMonitorQueue.Enqueue(c);
                    }
                    // Caps the monitor text. Past 1024 characters the whole queue is emptied, not
                    // only its oldest part.
                    if (myMonitorQueue.Count > 1024) myMonitorQueue.Clear();
                }
            }
            catch { }//do nothing if explodes
            // Frame splitter. Each call appends one byte to serial_scratch and then consumes as
            // many complete frames from its front as it can. An incomplete frame stays queued for
            // the next call, a frame with a bad checksum costs one byte so the scan can find the
            // next header, and any other leading byte is dropped.
            try
            {
                int count = 0;
                byte tb = 0;
                serial_scratch.Enqueue(ldata);
                bool atLeastOneMoreByteToProcess = serial_scratch.Count != 0;
                while (atLeastOneMoreByteToProcess)
                {
                    tb = serial_scratch.Peek();
                    // Only in idle mode, leading 'P', 'R' and 'F' bytes are passed one by one to
                    // myReadQueue without any framing.
                    if (GetMELLENEXtate() == (int)MELLENEX_STATE.MELLENEX_IDLE)
                    {
                        while (atLeastOneMoreByteToProcess && (tb == 'P' || tb == 'R' || tb == 'F'))
                        {
                            //these are to be ignored as garbage
                            lock (myReadQueue)
                            {
                                //y'all can have these partial responses
                                myReadQueue.Enqueue(serial_scratch.Dequeue());
                            }

                            atLeastOneMoreByteToProcess = serial_scratch.Count != 0;//assume one more byte exists
                            if (atLeastOneMoreByteToProcess)
                            {
                                tb = serial_scratch.Peek();
                            }
                            else
                            {
                                tb = 0;
                            }
                        }
                    }
                    // The front byte decides the frame type. CheckAckResponse returns the full
                    // frame length when complete and valid, 0 when more bytes are needed, and -1
                    // on a checksum mismatch.
                    if (tb == EMC_DEVICE_TORVAVO.ACKNO_CODE)
                    {
                        count = CheckAckResponse(serial_scratch);
                        if (count > 0)
                        {
                            lock (myReadQueue)
                            {
                                for (int i = 0; i < count; ++i)
                                {
                                    myReadQueue.Enqueue(serial_scratch.Dequeue());
                                }
                            }
                            atLeastOneMoreByteToProcess = serial_scratch.Count != 0;//assume one more byte exists
                            // base is called directly so the mode is only recorded. The override
                            // would also send an auto-reporting command to the device.
                            base.SetMELLENEXtate((int)MELLENEX_STATE.MELLENEX_COMMAND);
                        }
                        else if (count < 0)//crap
                        {
                            // A failed checksum means this header byte was not a real frame start.
                            // Dropping just it lets the loop test the next byte as a header.
                            serial_scratch.Dequeue();
                            atLeastOneMoreByteToProcess = serial_scratch.Count != 0;//assume one more byte exists
                        }
                        else
                        {
                            // A complete frame is not in yet; the loop stops and the next received
                            // byte resumes the check.
                            atLeastOneMoreByteToProcess = false;
                        }
                    }
                    else if (tb == EMC_DEVICE_TORVAVO.FAULT_CODE)
                    {
                        // Fault frames are handled exactly like ACKs. They also go to myReadQueue
                        // and put the mode back to command.
                        count = CheckErrorResponse(serial_scratch);
                        if (count > 0)
                        {
                            lock (myReadQueue)
                            {
                                for (int i = 0; i < count; ++i)
                                {
                                    myReadQueue.Enqueue(serial_scratch.Dequeue());
                                }
                            }
                            atLeastOneMoreByteToProcess = serial_scratch.Count != 0;//assume one more byte exists
                            base.SetMELLENEXtate((int)MELLENEX_STATE.MELLENEX_COMMAND);
                        }
                        else if (count < 0)//crap
                        {
                            serial_scratch.Dequeue();
                            atLeastOneMoreByteToProcess = serial_scratch.Count != 0;//assume one more byte exists
                        }
                        else
                        {
                            atLeastOneMoreByteToProcess = false;
                        }
                    }
                    else if (tb == EMC_DEVICE_TORVAVO.AUTO_FULL_CODE || tb == EMC_DEVICE_TORVAVO.AUTO_PMBUS_CODE)
                    {
                        // The header alone sets the mode, through base so that no command is sent,
                        // even before the frame is known to be complete or valid. A byte equal to
                        // START_CODE lands here too, since it has the value of AUTO_PMBUS_CODE.
                        if (tb == AUTO_FULL_CODE)
                        {
                            base.SetMELLENEXtate((int)MELLENEX_STATE.MELLENEX_AUTO_FULL);
                        }
                        if (tb == AUTO_PMBUS_CODE)
                        {
                            base.SetMELLENEXtate((int)MELLENEX_STATE.MELLENEX_AUTO_PMBUS);
                        }

                        // Auto-report frames go to myAutoQueue, which ReadExistingLineAuto drains.
                        count = CheckAutoResponse(serial_scratch);
                        if (count > 0)
                        {
                            lock (myAutoQueue)
                            {
                                // When the new frame would push the queue past MaxAutoQueueLength,
                                // as many bytes as the frame holds are first removed from the
                                // front. The oldest bytes go first, which may split an older
                                // frame.
                                if (myAutoQueue.Count + count > MaxAutoQueueLength)//running out of room - kill some first
                                {
                                    for (int i = 0; i < count; ++i)
                                    {
                                        myAutoQueue.Dequeue();
                                    }
                                }
                                for (int i = 0; i < count; ++i)
                                {
                                    myAutoQueue.Enqueue(serial_scratch.Dequeue());
                                }
                            }
                            atLeastOneMoreByteToProcess = serial_scratch.Count != 0;//assume one more byte exists
                        }
                        else if (count < 0)//crap
                        {
                            serial_scratch.Dequeue();
                            atLeastOneMoreByteToProcess = serial_scratch.Count != 0;//assume one more byte exists
                        }
                        else
                        {
                            atLeastOneMoreByteToProcess = false;
                        }
                    }
                    else//unknown byte, drop it
                    {
                        // Bytes that start no known frame are discarded one at a time until a
                        // header appears.
                        serial_scratch.Dequeue();
                        atLeastOneMoreByteToProcess = serial_scratch.Count != 0;
                    }
                }//end while loop
            }
            catch { }

        }
        /// <summary>
        /// Returns the length of a complete, checksum-valid frame at the front of lqueue, 0 if more
        /// bytes are needed, or -1 if the checksum fails. Nothing is dequeued; the caller removes
        /// the bytes.
        /// </summary>
        private int CheckAckResponse(Queue<byte> lqueue)
        {
            if (lqueue.Count < 3)
            {
                return 0;
            }
            // 259 bytes is enough for the largest frame, a length byte of 255 plus 3.
            byte[] temp_buff = new byte[256 + 3];
            temp_buff[0] = lqueue.ElementAt(0);
            temp_buff[1] = lqueue.ElementAt(1);
            // The second byte gives the payload length, so a frame with length 4 needs 7 queued
            // bytes before it can be checked.
            if (lqueue.Count < temp_buff[1] + 3)
            {
                return 0;
            }
            for (int i = 2; i < temp_buff[1] + 3; ++i)
            {
                temp_buff[i] = lqueue.ElementAt(i);
            }
            // The header byte is not tested here; the caller already chose this check from it.
            if (CheckCheckSum(temp_buff, temp_buff[1] + 3))
            {
                return temp_buff[1] + 3;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same length-and-checksum test as CheckAckResponse, for auto-report frames. Any exception
        /// is treated as "not complete yet" and gives 0.
        /// </summary>
        private int CheckAutoResponse(Queue<byte> lqueue)
        {
            if (lqueue.Count < 3)
            {
                return 0;
            }

            try
            {
                byte[] temp_buff = new byte[256 + 3];
                temp_buff[0] = lqueue.ElementAt(0);
                temp_buff[1] = lqueue.ElementAt(1);
                if (lqueue.Count < temp_buff[1] + 3)
                {
                    return 0;
                }
                for (int i = 2; i < temp_buff[1] + 3; ++i)
                {
                    temp_buff[i] = lqueue.ElementAt(i);
                }
                if (CheckCheckSum(temp_buff, temp_buff[1] + 3))
                {
                    return temp_buff[1] + 3;
                }
                else
                {
                    return -1;
                }
            }
            catch 
            {
                return 0;
            }
        }
        /// <summary>
        /// Same test as CheckAckResponse, applied to frames starting with FAULT_CODE.
        /// </summary>
        private int CheckErrorResponse(Queue<byte> lqueue)
        {
            if (lqueue.Count < 3)
            {
                return 0;
            }
            byte[] temp_buff = new byte[256 + 3];
            temp_buff[0] = lqueue.ElementAt(0);
            temp_buff[1] = lqueue.ElementAt(1);
            if (lqueue.Count < temp_buff[1] + 3)
            {
                return 0;
            }
            for (int i = 2; i < temp_buff[1] + 3; ++i)
            {
                temp_buff[i] = lqueue.ElementAt(i);
            }
            if (CheckCheckSum(temp_buff, temp_buff[1] + 3))
            {
                return temp_buff[1] + 3;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Takes one complete auto-report frame off myAutoQueue and returns it as hex followed by
        /// CRLF. A frame A4 01 07 54 gives "A4010754\r\n". When no full frame is queued, or the
        /// front frame fails its checksum, nothing is removed and "" is returned.
        /// </summary>
        public override string ReadExistingLineAuto()
        {
            string response = "";
            lock (myAutoQueue)
            {
                // The queue lock is held across both the check and the dequeue, so ProcessByte
                // cannot add or trim bytes in between.
                int count = CheckAutoResponse(myAutoQueue);
                if (count > 0)
                {
                    for (int i = 0; i < count; ++i)
                    {
                        response += string.Format("{0:X2}", myAutoQueue.Dequeue());
                    }
                    response += "\r\n";
                }
            }
            return response;
        }
        #endregion

        #region SetMELLENEXState override
        /// <summary>
        /// Changes the protocol mode, first sending the matching auto-reporting command for the
        /// auto and command modes. If an auto mode's command is not acknowledged, the mode is left
        /// as it was and the current mode is returned.
        /// </summary>
        public override int SetMELLENEXtate(int lMELLENEXtate)
        {
            int last_MELLENEX_state = GetMELLENEXtate();
            // Full format uses mode byte 1 and linear (PMBus) format uses 3, through
            // SetAutoReporting's second argument.
            if (lMELLENEXtate == (int)MELLENEX_STATE.MELLENEX_AUTO_FULL)
            {
                if (SetAutoReporting(true, false))
                {
                    return base.SetMELLENEXtate(lMELLENEXtate);
                }
            }
            else if (lMELLENEXtate == (int)MELLENEX_STATE.MELLENEX_AUTO_PMBUS)
            {
                if (SetAutoReporting(true, true))
                {
                    return base.SetMELLENEXtate(lMELLENEXtate);
                }
            }
            else if (lMELLENEXtate == (int)MELLENEX_STATE.MELLENEX_COMMAND)
            {
                // If turning reporting off fails, it is tried once more after 200 ms, and command
                // mode is entered whatever that second attempt returns.
                if (!SetAutoReporting(false))//dangerous here
                {
                    System.Threading.Thread.Sleep(200);
                    SetAutoReporting(false);
                }
                return base.SetMELLENEXtate(lMELLENEXtate);
            }
            else
            {
                // Any other mode is passed to the base class without sending anything to the
                // device.
                return base.SetMELLENEXtate(lMELLENEXtate);
            }
            //error occurred, just return the last state
            return GetMELLENEXtate();
        }
        #endregion

    }
}
