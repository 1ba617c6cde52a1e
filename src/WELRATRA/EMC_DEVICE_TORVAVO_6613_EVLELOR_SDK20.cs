namespace WELRATRA
{
    /// <summary>
    /// Two-phase 6613 device map; every flag and address set here overrides the EMC_DEVICE_TORVAVO
    /// defaults for this part.
    /// </summary>
    public class EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20 : EMC_DEVICE_TORVAVO
    {
        public EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20()
        {
            // Set in the constructor as well as in InitAddresses, so both copies must be kept in
            // step.
            this.supports_bootloader = true;

            this.supports_auto_reporting = false; // Disable [2016-05-12 for MSDK release]
        }

        protected override void InitAddresses()
        {
            // Set default number of phases
            num_phases = 2;

            //INPUT ADDRESSES
            T_ADDR = 0x500; // Temp
            LF_ADDR = 0x502;// Line Frequency (NOT USED Previously 0x1F + (512))
            I_ADDR[0] = 0x504; // I1
            I_ADDR[1] = 0x508; // I2
            // Index 2 entries sit in the 0x430 block, apart from the 0x500 measurement block, and
            // step by 4 like the per-phase slots.
            I_ADDR[2] = 0x430; // managment processor reading, not in the pdf table
            V_ADDR[0] = 0x50C; // V1
            V_ADDR[1] = 0x510; // V2
            V_ADDR[2] = 0x514; // V3
            P_ADDR[0] = 0x518; // P1
            P_ADDR[1] = 0x51C; // P2
            P_ADDR[2] = 0x434; // managment processor reading, not in the pdf table
            S_ADDR[0] = 0x520; // S1
            S_ADDR[1] = 0x524; // S2
            S_ADDR[2] = 0x438; // managment processor reading, not in the pdf table
            Q_ADDR[0] = 0x528; // Q1
            Q_ADDR[1] = 0x52C; // Q2
            Q_ADDR[2] = 0x43C; // managment processor reading, not in the pdf table
            // Energy registers step by 8, not 4, so each takes two 4-byte words; keep this spacing
            // if addresses move.
            EPI_ADDR[0] = 0x530;  // EP+1
            EPI_ADDR[1] = 0x538;  // EP+2
            EPI_ADDR[2] = 0x440;  // managment processor reading, not in the pdf table
            EPE_ADDR[0] = 0x540; // EP-1
            EPE_ADDR[1] = 0x548;// EP-2
            EPE_ADDR[2] = 0x444;  // managment processor reading, not in the pdf table
            EQI_ADDR[0] = 0x550;// EQ+1
            EQI_ADDR[1] = 0x558; // EQ+2
            EQI_ADDR[2] = 0x448;  // managment processor reading, not in the pdf table
            EQE_ADDR[0] = 0x560; // EQ-1
            EQE_ADDR[1] = 0x568; // EQ-2
            EQE_ADDR[2] = 0x44C; // managment processor reading, not in the pdf table
            // From here on registers step by 2, so PF, CF and PH are narrower than the power
            // readings above.
            PF_ADDR[0] = 0x570; // PF1
            PF_ADDR[1] = 0x572; // PF2
            CF_ADDR[0] = 0x574; // CF1
            CF_ADDR[1] = 0x576; // CF2
            PH_ADDR[0] = 0x578; // PH1
            PH_ADDR[1] = 0x57A; // PH2

            // Repeats the constructor's value; whichever runs later decides what the reporting
            // widget shows.
            supports_auto_reporting = false; // Disable [2016-05-12 for MSDK release]
            supports_dc = false; // No DC Voltage for 66xx

            // Setup defaults for min and max addresses
            supports_minmax = false; // Disable [2016-05-12 for MSDK release]
            MIN_V_ADDR[0] = 0x22E;
            MIN_V_ADDR[1] = 0x232;
            MIN_I_ADDR[0] = 0x23E;
            MIN_I_ADDR[1] = 0x242;
            MIN_P_ADDR[0] = 0x24E;
            MIN_P_ADDR[1] = 0x252;
            MIN_Q_ADDR[0] = 0x26E;
            MIN_Q_ADDR[1] = 0x272;
            MIN_S_ADDR[0] = 0x25E;
            MIN_S_ADDR[1] = 0x262;

            MAX_V_ADDR[0] = 0x236;
            MAX_V_ADDR[1] = 0x23A;
            MAX_I_ADDR[0] = 0x246;
            MAX_I_ADDR[1] = 0x24A;
            MAX_P_ADDR[0] = 0x256;
            MAX_P_ADDR[1] = 0x25A;
            MAX_Q_ADDR[0] = 0x276;
            MAX_Q_ADDR[1] = 0x27A;
            MAX_S_ADDR[0] = 0x266;
            MAX_S_ADDR[1] = 0x26A;
        }
    }

}
