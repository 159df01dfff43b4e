/*
 * Keeps one shared set of DMX settings for up to four channels and moves it between three places:
 * the static fields, the shared EEPROM image and write/read queues in ClassAdrSpace, and the
 * DMXPara section of a settings file. EEPROMAdrIdentify fixes the addresses and the channel stride
 * for the chip type in use. WriteAdrDataInfo then fills the image and queues write entries, or
 * ReadAdrDataInfo queues read entries that ReadFillDataInfo later decodes from the same image
 * addresses. Channel flags and group flags decide which level bytes and function-byte bits take
 * part in those steps. SaveCFGFile and LoadCFGFile copy the user settings by key name.
 */
using System;
using CommonClassGrp;
using System.Windows.Forms;
using System.Xml.Serialization;
using CydeTec;
using System.Security.AccessControl;
using System.Security.Permissions;
namespace DALRIVIK.TestItems
{
    /// <summary>
    /// DMX settings item. All settings are static, so every instance shares one set of values, and
    /// a change through any instance is seen by all of them.
    /// </summary>
    public class ClassDMXTestItem:DALRIVIK.TestItems.ItemBase
    {
        /// <summary>
        /// Element 0 supplies UMulCount, the number of channels that are written or read.
        /// </summary>
        private CommonClassGrp.ItemSeriesInfo[] itemtmp;
        /// <summary>
        /// The series info array is kept so the channel count can be taken from its first entry.
        /// The array must not be empty when reading or writing.
        /// </summary>
        public ClassDMXTestItem (CommonClassGrp.ItemSeriesInfo[] ic)
            : base(ic)
        {
            // Only the reference is kept, and UMulCount is read from element 0 on each call.
            // Changes made to that element later therefore take effect on the next write, read or
            // decode. A null array fails with NullReferenceException at the first itemtmp[0]
            // access in those methods, not here.
            itemtmp = ic;
        }

        /// <summary>
        /// When set, the two-byte DMX address is included in writes, reads and decodes.
        /// </summary>
        private static bool bWRDMXAdrEn = false;
        /// <summary>
        /// Besides gating the write, this flag also gates the read queue and the decode. It should
        /// hold the same value from ReadAdrDataInfo to ReadFillDataInfo. If it is turned on in
        /// between, the decode takes whatever bytes the image holds at the address without their
        /// having been queued for reading.
        /// </summary>
        public static bool BWRDMXAdrEn
        {
            get { return bWRDMXAdrEn; }
            set { bWRDMXAdrEn = value; }
        }

        /// <summary>
        /// When set, the one-byte signal-loss time is included in writes, reads and decodes.
        /// </summary>
        private static bool bWRLossDataTimeEn = false;
        /// <summary>
        /// Gates a single byte at uWRDMXLossTimeEepAdr. That address stays 0x36 for every chip type
        /// EEPROMAdrIdentify handles, so this byte does not move when the per-channel block does.
        /// </summary>
        public static bool BWRLossDataTimeEn
        {
            get { return bWRLossDataTimeEn; }
            set { bWRLossDataTimeEn = value; }
        }

        /// <summary>
        /// Held as an int but stored as two EEPROM bytes, so only 0..65535 round-trips. In the
        /// default unchecked context, 70000 is written as 0x11 and 0x70 and reads back as 17 * 256
        /// + 112 = 4464. The value -1 is written as 0xFF, 0xFF and reads back as 65535.
        /// </summary>
        private static int uWRDMXAdrValue = 1;
        public static int UWRDMXAdrValue
        {
            get { return uWRDMXAdrValue; }
            set { uWRDMXAdrValue = value; }
        }

        /// <summary>
        /// Written as one byte, so a value read back from the device is always 0..255.
        /// RestoreDefaultValue sets it back to this same initial value of 2.
        /// </summary>
        private static int uWRLossDataTimeValue = 2;
        public static int UWRLossDataTimeValue
        {
            get { return uWRLossDataTimeValue; }
            set { uWRLossDataTimeValue = value; }
        }

        /// <summary>
        /// Saved and loaded under the key RWDmxSelAll and reset to 1 by RestoreDefaultValue. No
        /// other method in this class reads it.
        /// </summary>
        private static int uWRSelectDMXDimPara = 1;
        public static int UWRSelectDMXDimPara
        {
            get { return uWRSelectDMXDimPara; }
            set { uWRSelectDMXDimPara = value; }
        }

        /// <summary>
        /// Per-channel selection. A flag group is applied to a channel only when both the channel
        /// flag and the group flag are set.
        /// </summary>
        private static bool bWRSelectDMXDimCH1 = true;
        /// <summary>
        /// Channel 1 is the only channel whose level bytes and decodes are not guarded by a
        /// UMulCount test. Its selected values are therefore written and decoded even when
        /// UMulCount is 0, although its function byte is then neither written nor queued for
        /// reading.
        /// </summary>
        public static bool BWRSelectDMXDimCH1
        {
            get { return bWRSelectDMXDimCH1; }
            set { bWRSelectDMXDimCH1 = value; }
        }
        private static bool bWRSelectDMXDimCH2 = true;
        /// <summary>
        /// Takes effect for levels and decodes only when UMulCount is above 1. WriteAdrDataInfo
        /// still computes channel 2's function byte whatever UMulCount is, but the loop writes it
        /// only when h reaches 1.
        /// </summary>
        public static bool BWRSelectDMXDimCH2
        {
            get { return bWRSelectDMXDimCH2; }
            set { bWRSelectDMXDimCH2 = value; }
        }
        private static bool bWRSelectDMXDimCH3 = true;
        /// <summary>
        /// Takes effect only when UMulCount is above 2. The channel's block starts two strides
        /// above channel 1's, for example 0x412 for its function byte with the default 0x100
        /// stride.
        /// </summary>
        public static bool BWRSelectDMXDimCH3
        {
            get { return bWRSelectDMXDimCH3; }
            set { bWRSelectDMXDimCH3 = value; }
        }
        private static bool bWRSelectDMXDimCH4 = true;
        /// <summary>
        /// Takes effect only when UMulCount is above 3. This is the highest block, so its addresses
        /// set how far into the image the item reaches, for example 0xA16 for the max level on the
        /// F011D_256_2 layout.
        /// </summary>
        public static bool BWRSelectDMXDimCH4
        {
            get { return bWRSelectDMXDimCH4; }
            set { bWRSelectDMXDimCH4 = value; }
        }


        /// <summary>
        /// Group flags choose which kinds of setting take part. The dim-curve, power-on and loss
        /// groups also change the channel's function byte.
        /// </summary>
        private static bool bSelectDimCurve = false;
        /// <summary>
        /// This group has no level byte of its own. It changes only bit 0 of the function byte, and
        /// ReadAdrDataInfo does not test it because the function bytes of all channels up to
        /// UMulCount are queued there anyway.
        /// </summary>
        public static bool BSelectDimCurve
        {
            get { return bSelectDimCurve; }
            set { bSelectDimCurve = value; }
        }

        private static bool bSelectMaxLevelValue = false;
        /// <summary>
        /// Selects the max-level byte at uWRDMXMaxLevelAdr plus channel index times stride. This
        /// group leaves the function byte untouched.
        /// </summary>
        public static bool BSelectMaxLevelValue
        {
            get { return bSelectMaxLevelValue; }
            set { bSelectMaxLevelValue = value; }
        }

        private static bool bSelectMinLevelValue = false;
        /// <summary>
        /// Selects the min-level byte, which sits one byte below the max level in each channel
        /// block. This group leaves the function byte untouched.
        /// </summary>
        public static bool BSelectMinLevelValue
        {
            get { return bSelectMinLevelValue; }
            set { bSelectMinLevelValue = value; }
        }

        private static bool bSelectPowerOnValue = false;
        /// <summary>
        /// Controls two things at once: bit 1 of the function byte, taken from bPowerOnEnCHn, and
        /// the power-on level byte. The enable bit and the level cannot be written or decoded
        /// separately.
        /// </summary>
        public static bool BSelectPowerOnValue
        {
            get { return bSelectPowerOnValue; }
            set { bSelectPowerOnValue = value; }
        }


        private static bool bSelectLossLevelValue = false;
        /// <summary>
        /// Controls bit 2 of the function byte, taken from bLossEnCHn, together with the loss level
        /// byte. The two always travel as a pair in write, read and decode.
        /// </summary>
        public static bool BSelectLossLevelValue
        {
            get { return bSelectLossLevelValue; }
            set { bSelectLossLevelValue = value; }
        }


        private static int uDimCurveCH1 = 0;
        /// <summary>
        /// Added into bit 0 of channel 1's function byte during a write. Example: stored byte 0x04
        /// with curve 1 gives 0x05. Only bit 0 is decoded on read, so a curve of 1 round-trips as
        /// 1.
        /// </summary>
        public static int UDimCurveCH1
        {
            get { return uDimCurveCH1; }
            set { uDimCurveCH1 = value; }
        }

        private static int uDimCurveCH2 = 0;
        /// <summary>
        /// Channel 2's curve lands in the function byte one stride above channel 1's, at 0x312 on
        /// the default layout, 0x612 on F011D_640_1 and F011D_256_2.
        /// </summary>
        public static int UDimCurveCH2
        {
            get { return uDimCurveCH2; }
            set { uDimCurveCH2 = value; }
        }

        private static int uDimCurveCH3 = 0;
        /// <summary>
        /// Channel 3's curve lands at 0x412 on the default layout, 0x712 on F011D_640_1 and 0x812
        /// on F011D_256_2.
        /// </summary>
        public static int UDimCurveCH3
        {
            get { return uDimCurveCH3; }
            set { uDimCurveCH3 = value; }
        }

        private static int uDimCurveCH4 = 0;
        /// <summary>
        /// Channel 4's curve lands at 0x512 on the default layout, 0x812 on F011D_640_1 and 0xA12
        /// on F011D_256_2.
        /// </summary>
        public static int UDimCurveCH4
        {
            get { return uDimCurveCH4; }
            set { uDimCurveCH4 = value; }
        }

        private static int uMaxLevelValueCH1 = 0;
        /// <summary>
        /// Channel 1's max level is stored at 0x216 on the default layout, 0x516 on F011D_640_1 and
        /// 0x416 on F011D_256_2. A value read back is always 0..255.
        /// </summary>
        public static int UMaxLevelValueCH1
        {
            get { return uMaxLevelValueCH1; }
            set { uMaxLevelValueCH1 = value; }
        }
        private static int uMaxLevelValueCH2 = 0;
        /// <summary>
        /// Channel 2's max level is at 0x316 on the default layout and 0x616 on both F011D layouts.
        /// </summary>
        public static int UMaxLevelValueCH2
        {
            get { return uMaxLevelValueCH2; }
            set { uMaxLevelValueCH2 = value; }
        }
        private static int uMaxLevelValueCH3 = 0;
        /// <summary>
        /// Channel 3's max level is at 0x416 on the default layout, 0x716 on F011D_640_1 and 0x816
        /// on F011D_256_2.
        /// </summary>
        public static int UMaxLevelValueCH3
        {
            get { return uMaxLevelValueCH3; }
            set { uMaxLevelValueCH3 = value; }
        }
        private static int uMaxLevelValueCH4 = 0;
        /// <summary>
        /// Channel 4's max level is at 0x516 on the default layout, 0x816 on F011D_640_1 and 0xA16
        /// on F011D_256_2.
        /// </summary>
        public static int UMaxLevelValueCH4
        {
            get { return uMaxLevelValueCH4; }
            set { uMaxLevelValueCH4 = value; }
        }

        private static int uMinLevelValueCH1 = 0;
        /// <summary>
        /// Channel 1's min level is at 0x215 on the default layout, 0x515 on F011D_640_1 and 0x415
        /// on F011D_256_2. RestoreDefaultValue sets it to 1 rather than to this initial 0.
        /// </summary>
        public static int UMinLevelValueCH1
        {
            get { return uMinLevelValueCH1; }
            set { uMinLevelValueCH1 = value; }
        }
        private static int uMinLevelValueCH2 = 0;
        /// <summary>
        /// Channel 2's min level is at 0x315 on the default layout and 0x615 on both F011D layouts.
        /// </summary>
        public static int UMinLevelValueCH2
        {
            get { return uMinLevelValueCH2; }
            set { uMinLevelValueCH2 = value; }
        }
        private static int uMinLevelValueCH3 = 0;
        /// <summary>
        /// Channel 3's min level is at 0x415 on the default layout, 0x715 on F011D_640_1 and 0x815
        /// on F011D_256_2.
        /// </summary>
        public static int UMinLevelValueCH3
        {
            get { return uMinLevelValueCH3; }
            set { uMinLevelValueCH3 = value; }
        }
        private static int uMinLevelValueCH4 = 0;
        /// <summary>
        /// Channel 4's min level is at 0x515 on the default layout, 0x815 on F011D_640_1 and 0xA15
        /// on F011D_256_2.
        /// </summary>
        public static int UMinLevelValueCH4
        {
            get { return uMinLevelValueCH4; }
            set { uMinLevelValueCH4 = value; }
        }

        private static int uPowerOnValueCH1 = 0;
        /// <summary>
        /// Channel 1's power-on level is at 0x213 on the default layout, 0x513 on F011D_640_1 and
        /// 0x413 on F011D_256_2. It is written together with bit 1 of the function byte.
        /// </summary>
        public static int UPowerOnValueCH1
        {
            get { return uPowerOnValueCH1; }
            set { uPowerOnValueCH1 = value; }
        }
        /// <summary>
        /// Power-on enable is stored as bit 1 of the channel's function byte; the level itself has
        /// its own address.
        /// </summary>
        private static bool bPowerOnEnCH1 = true;
        /// <summary>
        /// The initial value and RestoreDefaultValue both make this true. When the power-on group
        /// is selected, bit 1 of channel 1's function byte is therefore set unless this is cleared
        /// first.
        /// </summary>
        public static bool BPowerOnEnCH1
        {
            get { return bPowerOnEnCH1; }
            set { bPowerOnEnCH1 = value; }
        }
        private static int uPowerOnValueCH2 = 0;
        /// <summary>
        /// Channel 2's power-on level is at 0x313 on the default layout and 0x613 on both F011D
        /// layouts.
        /// </summary>
        public static int UPowerOnValueCH2
        {
            get { return uPowerOnValueCH2; }
            set { uPowerOnValueCH2 = value; }
        }
        private static bool bPowerOnEnCH2 = true;
        /// <summary>
        /// Decoded from bit 1 of channel 2's function byte only when UMulCount is above 1 and both
        /// the channel and power-on group flags are set.
        /// </summary>
        public static bool BPowerOnEnCH2
        {
            get { return bPowerOnEnCH2; }
            set { bPowerOnEnCH2 = value; }
        }
        private static int uPowerOnValueCH3 = 0;
        /// <summary>
        /// Channel 3's power-on level is at 0x413 on the default layout, 0x713 on F011D_640_1 and
        /// 0x813 on F011D_256_2.
        /// </summary>
        public static int UPowerOnValueCH3
        {
            get { return uPowerOnValueCH3; }
            set { uPowerOnValueCH3 = value; }
        }
        private static bool bPowerOnEnCH3 = true;
        /// <summary>
        /// Written into bit 1 of channel 3's function byte and decoded from it only when UMulCount
        /// is above 2.
        /// </summary>
        public static bool BPowerOnEnCH3
        {
            get { return bPowerOnEnCH3; }
            set { bPowerOnEnCH3 = value; }
        }
        private static int uPowerOnValueCH4 = 0;
        /// <summary>
        /// Channel 4's power-on level is at 0x513 on the default layout, 0x813 on F011D_640_1 and
        /// 0xA13 on F011D_256_2.
        /// </summary>
        public static int UPowerOnValueCH4
        {
            get { return uPowerOnValueCH4; }
            set { uPowerOnValueCH4 = value; }
        }
        private static bool bPowerOnEnCH4 = true;
        /// <summary>
        /// Written into bit 1 of channel 4's function byte and decoded from it only when UMulCount
        /// is above 3.
        /// </summary>
        public static bool BPowerOnEnCH4
        {
            get { return bPowerOnEnCH4; }
            set { bPowerOnEnCH4 = value; }
        }
      

        private static int uLossLevelValueCH1 = 0;
        /// <summary>
        /// Channel 1's loss level is at 0x214 on the default layout, 0x514 on F011D_640_1 and 0x414
        /// on F011D_256_2. It is written together with bit 2 of the function byte.
        /// </summary>
        public static int ULossLevelValueCH1
        {
            get { return uLossLevelValueCH1; }
            set { uLossLevelValueCH1 = value; }
        }
        /// <summary>
        /// Loss enable is stored as bit 2 of the channel's function byte; the level itself has its
        /// own address.
        /// </summary>
        private static bool bLossEnCH1 = false;
        /// <summary>
        /// The initial value and RestoreDefaultValue both make this false. When the loss group is
        /// selected, bit 2 of channel 1's function byte is therefore cleared unless this is set
        /// first.
        /// </summary>
        public static bool BLossEnCH1
        {
            get { return bLossEnCH1; }
            set { bLossEnCH1 = value; }
        }
        private static int uLossLevelValueCH2 = 0;
        /// <summary>
        /// Channel 2's loss level is at 0x314 on the default layout and 0x614 on both F011D
        /// layouts.
        /// </summary>
        public static int ULossLevelValueCH2
        {
            get { return uLossLevelValueCH2; }
            set { uLossLevelValueCH2 = value; }
        }
        private static bool bLossEnCH2 = false;
        /// <summary>
        /// Decoded from bit 2 of channel 2's function byte only when UMulCount is above 1 and the
        /// loss group is selected.
        /// </summary>
        public static bool BLossEnCH2
        {
            get { return bLossEnCH2; }
            set { bLossEnCH2 = value; }
        }
        private static int uLossLevelValueCH3 = 0;
        /// <summary>
        /// Channel 3's loss level is at 0x414 on the default layout, 0x714 on F011D_640_1 and 0x814
        /// on F011D_256_2.
        /// </summary>
        public static int ULossLevelValueCH3
        {
            get { return uLossLevelValueCH3; }
            set { uLossLevelValueCH3 = value; }
        }
        private static bool bLossEnCH3 = false;
        /// <summary>
        /// Written into bit 2 of channel 3's function byte and decoded from it only when UMulCount
        /// is above 2.
        /// </summary>
        public static bool BLossEnCH3
        {
            get { return bLossEnCH3; }
            set { bLossEnCH3 = value; }
        }
        private static int uLossLevelValueCH4 = 0;
        /// <summary>
        /// Channel 4's loss level is at 0x514 on the default layout, 0x814 on F011D_640_1 and 0xA14
        /// on F011D_256_2.
        /// </summary>
        public static int ULossLevelValueCH4
        {
            get { return uLossLevelValueCH4; }
            set { uLossLevelValueCH4 = value; }
        }
        private static bool bLossEnCH4 = false;
        /// <summary>
        /// Written into bit 2 of channel 4's function byte and decoded from it only when UMulCount
        /// is above 3.
        /// </summary>
        public static bool BLossEnCH4
        {
            get { return bLossEnCH4; }
            set { bLossEnCH4 = value; }
        }


        /// <summary>
        /// Default EEPROM addresses. EEPROMAdrIdentify resets them and then moves them for the chip
        /// type in use.
        /// </summary>
        private static int uWRDMXEepAdr = 0x38;
        /// <summary>
        /// Start of the two DMX address bytes; the low byte follows at this address plus 1. Only
        /// the F006B_8838_8827 chip type moves it, to 0x210, which puts the pair directly below the
        /// function byte at 0x212.
        /// </summary>
        public static int UWRDMXEepAdr
        {
            get { return uWRDMXEepAdr; }
            set { uWRDMXEepAdr = value; }
        }
        private static int uWRDMXLossTimeEepAdr = 0x36;
        /// <summary>
        /// Address of the single loss-time byte. EEPROMAdrIdentify resets it but no chip branch
        /// changes it, so it stays 0x36 on every layout.
        /// </summary>
        public static int UWRDMXLossTimeEepAdr
        {
            get { return uWRDMXLossTimeEepAdr; }
            set { uWRDMXLossTimeEepAdr = value; }
        }

        /// <summary>
        /// Address of channel 1's function byte. The other channels follow at multiples of the
        /// stride.
        /// </summary>
        private static int uWRDMXExpFunEepAdr = 0x212;
        /// <summary>
        /// Within one channel block the five per-channel bytes sit next to each other: function
        /// byte at offset 0x12, then power-on 0x13, loss 0x14, min 0x15 and max 0x16. All five
        /// bases move together for each chip type.
        /// </summary>
        public static int UWRDMXExpFunEepAdr
        {
            get { return uWRDMXExpFunEepAdr; }
            set { uWRDMXExpFunEepAdr = value; }
        }

        private static int uWRDMXMaxLevelAdr = 0x216;
        /// <summary>
        /// Base of channel 1's max level. Channel n, counted from 0, is read and written at this
        /// base plus n times the stride.
        /// </summary>
        public static int UWRDMXMaxLevelAdr
        {
            get { return uWRDMXMaxLevelAdr; }
            set { uWRDMXMaxLevelAdr = value; }
        }

        private static int uWRDMXMinLevelAdr = 0x215;
        /// <summary>
        /// Base of channel 1's min level, one byte below the max level of the same channel.
        /// </summary>
        public static int UWRDMXMinLevelAdr
        {
            get { return uWRDMXMinLevelAdr; }
            set { uWRDMXMinLevelAdr = value; }
        }

        private static int uWRDMXPowerOnLevelAdr = 0x213;
        /// <summary>
        /// Base of channel 1's power-on level, directly after the function byte.
        /// </summary>
        public static int UWRDMXPowerOnLevelAdr
        {
            get { return uWRDMXPowerOnLevelAdr; }
            set { uWRDMXPowerOnLevelAdr = value; }
        }

        private static int uWRDMXLossDataLevelAdr = 0x214;
        /// <summary>
        /// Base of channel 1's loss level, between the power-on and min levels.
        /// </summary>
        public static int UWRDMXLossDataLevelAdr
        {
            get { return uWRDMXLossDataLevelAdr; }
            set { uWRDMXLossDataLevelAdr = value; }
        }


        /// <summary>
        /// The last known function byte of each channel. The dim-curve step in WriteAdrDataInfo
        /// takes bits 1 and 2 from here.
        /// </summary>
        private static byte uExtendedFunCH1 = 0;
        /// <summary>
        /// Within this class only the property assigns these bytes. ReadFillDataInfo decodes the
        /// function bytes into flags but does not store them here. If this stays 0 while the device
        /// holds 0x02 and only the dim-curve group is written with curve 1, the byte sent is 0x01,
        /// which clears bit 1.
        /// </summary>
        public static byte UExtendedFunCH1
        {
            get { return uExtendedFunCH1; }
            set { uExtendedFunCH1 = value; }
        }

        private static byte uExtendedFunCH2 = 0;
        /// <summary>
        /// Stored function byte for channel 2, used as the starting value for its dim-curve,
        /// power-on and loss steps, and written back unchanged when none of them applies.
        /// </summary>
        public static byte UExtendedFunCH2
        {
            get { return uExtendedFunCH2; }
            set { uExtendedFunCH2 = value; }
        }

        private static byte uExtendedFunCH3 = 0;
        /// <summary>
        /// Stored function byte for channel 3. It is written to the image whenever UMulCount is
        /// above 2, even if no group is selected.
        /// </summary>
        public static byte UExtendedFunCH3
        {
            get { return uExtendedFunCH3; }
            set { uExtendedFunCH3 = value; }
        }

        private static byte uExtendedFunCH4 = 0;
        /// <summary>
        /// Stored function byte for channel 4. It is written to the image whenever UMulCount is
        /// above 3, even if no group is selected.
        /// </summary>
        public static byte UExtendedFunCH4
        {
            get { return uExtendedFunCH4; }
            set { uExtendedFunCH4 = value; }
        }
        /// <summary>
        /// Distance between one channel's block and the next. Set by EEPROMAdrIdentify and used in
        /// every address calculation as base + channel index * this value.
        /// </summary>
        private int uchoffsetvalue = 0x100;
        /// <summary>
        /// Page number used to place the block for the F011D_640_1 chip: 5 * 0x100 = 0x500.
        /// </summary>
        private int upageoffset = 2;
        /// <summary>
        /// Selects the EEPROM addresses for the chip type in use. All addresses are first reset to
        /// their defaults, so each call starts from the same base whatever the earlier chip was.
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // The seven static addresses are shared by all instances, so this reset also changes
            // the addresses another instance will use on its next write or read.
            uWRDMXEepAdr = 0x38;
            uWRDMXLossTimeEepAdr = 0x36;
            uWRDMXExpFunEepAdr = 0x212;
            uWRDMXMaxLevelAdr = 0x216;
            uWRDMXMinLevelAdr = 0x215;
            uWRDMXPowerOnLevelAdr = 0x213;
            uWRDMXLossDataLevelAdr = 0x214;
            // The stride is an instance field while the addresses are static. Another instance
            // keeps its own stride even after this call has moved the shared addresses. Write,
            // read and decode should run on the instance that ran this method.
            uchoffsetvalue = 0x100;
            // For this chip type only the DMX address moves, to 0x210. The other lines repeat the
            // default values.
            if (Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.EEPType_F006B_8838_8827)
            {
                // The DMX address pair becomes 0x210 and 0x211. The loss time stays at 0x36 and
                // the stride stays 0x100, so channel 4's function byte is still 0x512.
                uWRDMXEepAdr = 0x210;
                uWRDMXExpFunEepAdr = 0x212;
                uWRDMXMaxLevelAdr = 0x216;
                uWRDMXMinLevelAdr = 0x215;
                uWRDMXPowerOnLevelAdr = 0x213;
                uWRDMXLossDataLevelAdr = 0x214;
            }
            else if (Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.EEPType_F011D_640_1)
            {
                // Here the per-channel block starts at page 5 with a 0x100 stride. Example:
                // function byte 5 * 0x100 + 0x12 = 0x512, max level 0x516, min level 0x515,
                // power-on 0x513, loss level 0x514.
                upageoffset = 5;
                // With page 5 and a 0x100 stride the highest address used is channel 4's max
                // level, 0x516 + 3 * 0x100 = 0x816. The image must reach that index.
                uchoffsetvalue = 0x100;
                // Channel 4's function byte on this layout is 0x512 + 3 * 0x100 = 0x812. The DMX
                // address and loss time keep their defaults of 0x38 and 0x36.
                uWRDMXExpFunEepAdr = upageoffset * uchoffsetvalue + 0x12;
                uWRDMXMaxLevelAdr = upageoffset * uchoffsetvalue + 0x16;
                uWRDMXMinLevelAdr = upageoffset * uchoffsetvalue + 0x15;
                uWRDMXPowerOnLevelAdr = upageoffset * uchoffsetvalue + 0x13;
                uWRDMXLossDataLevelAdr = upageoffset * uchoffsetvalue + 0x14;
            }
            else if (Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.EEPType_F011D_256_2)
            {
                upageoffset = 0x4;
                // Here the stride is 0x200, and channel 1 is shifted by one stride from the
                // defaults. Example: function byte 0x212 + 0x200 = 0x412, max level 0x416; channel
                // 2 of the max level is then at 0x616.
                uchoffsetvalue = 0x200;
                // The defaults were set at the top of this method, so adding the stride here never
                // stacks over repeated calls.
                uWRDMXExpFunEepAdr = 0x212 + uchoffsetvalue;
                // These lines add the stride to the values just reset above. Example: min level
                // 0x215 + 0x200 = 0x415, and channel 4's min level is then 0x415 + 3 * 0x200 =
                // 0xA15. The largest index on this layout is channel 4's max level, 0xA16.
                uWRDMXMaxLevelAdr = uWRDMXMaxLevelAdr + uchoffsetvalue;
                uWRDMXMinLevelAdr = uWRDMXMinLevelAdr + uchoffsetvalue;
                uWRDMXPowerOnLevelAdr = uWRDMXPowerOnLevelAdr + uchoffsetvalue;
                uWRDMXLossDataLevelAdr = uWRDMXLossDataLevelAdr + uchoffsetvalue;
            }
        }

        /// <summary>
        /// Resets the user settings to their defaults. It does not touch the extended-function
        /// bytes or the EEPROM addresses; those come from EEPROMAdrIdentify and the device.
        /// </summary>
        public override void RestoreDefaultValue()
        {
            // All fields are static, so a restore through any instance resets the settings seen by
            // every instance. With both enables false, later writes and reads skip the DMX address
            // and loss time until they are enabled again.
            bWRDMXAdrEn = false;
            bWRLossDataTimeEn = false;
            uWRDMXAdrValue = 1;
            uWRSelectDMXDimPara = 1;
            uWRLossDataTimeValue = 2;
            // With every channel flag true and every group flag false, the next write queues only
            // the function bytes of channels up to UMulCount. Each byte equals its stored
            // uExtendedFun value.
            bWRSelectDMXDimCH1 = true;
            bWRSelectDMXDimCH2 = true;
            bWRSelectDMXDimCH3 = true;
            bWRSelectDMXDimCH4 = true;

            bSelectDimCurve = false;
            bSelectMaxLevelValue = false;
            bSelectMinLevelValue = false;
            bSelectPowerOnValue = false;
            bSelectLossLevelValue = false;

            // A curve of 0 clears bit 0 of the function byte once the dim-curve group is selected.
            // Example: stored 0x07 becomes 0x06.
            uDimCurveCH1 = 0;
            uDimCurveCH2 = 0;
            uDimCurveCH3 = 0;
            uDimCurveCH4 = 0;

            // The field initializers set the levels to 0, but this method sets the max, power-on
            // and loss levels to 0xFF and the min level to 1. Values seen before the first call to
            // this method therefore differ from those seen after it.
            uMaxLevelValueCH1 = 0xFF;
            uMaxLevelValueCH2 = 0xFF;
            uMaxLevelValueCH3 = 0xFF;
            uMaxLevelValueCH4 = 0xFF;

            uMinLevelValueCH1 = 1;
            uMinLevelValueCH2 = 1;
            uMinLevelValueCH3 = 1;
            uMinLevelValueCH4 = 1;

            // After a restore, power-on is enabled and loss disabled. Selecting both groups with a
            // stored byte of 0x01 and curve group off gives 0x01 & 0x05 = 0x01, plus 2 = 0x03,
            // then 0x03 & 0x03 = 0x03, plus 0 = 0x03.
            uPowerOnValueCH1 = 0xFF;
            bPowerOnEnCH1 = true;
            uPowerOnValueCH2 = 0xFF;
            bPowerOnEnCH2 = true;
            uPowerOnValueCH3 = 0xFF;
            bPowerOnEnCH3 = true;
            uPowerOnValueCH4 = 0xFF;
            bPowerOnEnCH4 = true;

            // The restored loss levels are 0xFF, but with bLossEn false bit 2 is cleared when the
            // loss group is written.
            uLossLevelValueCH1 = 0xFF;
            bLossEnCH1 = false;
            uLossLevelValueCH2 = 0xFF;
            bLossEnCH2 = false;
            uLossLevelValueCH3 = 0xFF;
            bLossEnCH3 = false;
            uLossLevelValueCH4 = 0xFF;
            bLossEnCH4 = false;
        }

        /// <summary>
        /// Queues the selected DMX settings into the shared EEPROM image and records each changed
        /// address with its byte count. Nothing is queued unless the protocol is USB MCP2221 or
        /// two-wire. Call EEPROMAdrIdentify first, because every address and the channel stride
        /// used here come from it.
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            // Any other protocol leaves the image and the write queue untouched. ReadAdrDataInfo
            // and ReadFillDataInfo test the same two protocols, so all three agree on whether the
            // item takes part.
            if ((Communication.ProtocolManager.eProtocolType == Communication.ProtocolType.ProtocolType_USB_MCP2221) ||
               (Communication.ProtocolManager.eProtocolType == Communication.ProtocolType.ProtocolType_TwoWire))
            {
                // These working copies collect the dim-curve, power-on and loss changes for each
                // channel. A channel whose steps do not apply keeps its stored byte.
                byte uch1extendfun = uExtendedFunCH1;
                byte uch2extendfun = uExtendedFunCH2;
                byte uch3extendfun = uExtendedFunCH3;
                byte uch4extendfun = uExtendedFunCH4;
                if (bWRDMXAdrEn)
                {
                    // The DMX address is stored big-endian over two bytes, high byte first.
                    // Example: 300 is written as 0x01 then 0x2C. ReadFillDataInfo rebuilds it as
                    // high * 256 + low.
                    ClassAdrSpace.ItemEEPAdr[uWRDMXEepAdr] = (byte)(uWRDMXAdrValue >> 8);
                    ClassAdrSpace.ItemEEPAdr[uWRDMXEepAdr + 1] = (byte)(uWRDMXAdrValue & 0xFFFF);
                    // The queued length of 2 covers both address bytes starting at uWRDMXEepAdr.
                    ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXEepAdr, 2);
                }
                // The loss time is queued with length 1 at its own address, independent of the
                // channel flags and UMulCount.
                if (bWRLossDataTimeEn)
                {
                    // The cast keeps only the low byte of the loss time. Example: 300 would be
                    // written as 44.
                    ClassAdrSpace.ItemEEPAdr[uWRDMXLossTimeEepAdr] = (byte)uWRLossDataTimeValue;
                    ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXLossTimeEepAdr, 1);
                }
                // The extended-function byte holds three flags per channel. Bit 0 is the dim
                // curve, bit 1 is the power-on enable (2) and bit 2 is the signal-loss enable (4).
                // ReadFillDataInfo decodes it with the same masks. Each step below masks off only
                // its own bit, so the steps can be combined.
                if (bWRSelectDMXDimCH1 & bSelectDimCurve)
                {
                    // The dim-curve step starts from the stored uExtendedFunCH1 value and not from
                    // the running copy, so it must stay the first of the three steps. If it ran
                    // after the power-on or loss step, it would discard their changes.
                    byte byContral = (byte)(uExtendedFunCH1 & 0x06);
                    // The curve value is added, not ORed, into bit 0. Example: stored 0x07 with
                    // curve 0 gives 0x06; with curve 1 it gives 0x07.
                    uch1extendfun = (byte)(byContral + uDimCurveCH1);
                }
                // Channels 2 to 4 repeat channel 1's step from their own stored bytes. UMulCount
                // is not tested here, so a byte is computed for each of the four channels, but
                // only those reached by the loop below are written.
                if (bWRSelectDMXDimCH2 & bSelectDimCurve)
                {
                    byte byContral = (byte)(uExtendedFunCH2 & 0x06);
                    uch2extendfun = (byte)(byContral + uDimCurveCH2);
                }
                if (bWRSelectDMXDimCH3 & bSelectDimCurve)
                {
                    byte byContral = (byte)(uExtendedFunCH3 & 0x06);
                    uch3extendfun = (byte)(byContral + uDimCurveCH3);
                }
                if (bWRSelectDMXDimCH4 & bSelectDimCurve)
                {
                    byte byContral = (byte)(uExtendedFunCH4 & 0x06);
                    uch4extendfun = (byte)(byContral + uDimCurveCH4);
                }
                // Example with all three groups selected for channel 1: stored 0x00 and curve 1
                // give 0x01, power-on enabled gives 0x01 & 0x05 = 0x01, plus 2 = 0x03, and loss
                // enabled gives 0x03 & 0x03 = 0x03, plus 4 = 0x07.
                if (bWRSelectDMXDimCH1 & bSelectPowerOnValue)
                {
                    // Mask 0x05 keeps bits 0 and 2 of the running value and clears bit 1. Example:
                    // 0x07 with power-on disabled gives 0x05; with it enabled, 0x05 + 2 gives
                    // 0x07.
                    byte byContral = (byte)(uch1extendfun & 0x05);
                    // The enable flag becomes exactly 2 or 0, so adding it to a value with bit 1
                    // already cleared sets or leaves only that bit.
                    byte byPowerOn = (byte)((bPowerOnEnCH1 == true) ? 2 : 0);
                    uch1extendfun = (byte)(byContral + byPowerOn);
                }
                // Channel 2 works from its running copy, which may already contain the result of
                // its dim-curve step.
                if (bWRSelectDMXDimCH2 & bSelectPowerOnValue)
                {
                    byte byContral = (byte)(uch2extendfun & 0x05);
                    byte byPowerOn = (byte)((bPowerOnEnCH2 == true) ? 2 : 0);
                    uch2extendfun = (byte)(byContral + byPowerOn);
                }
                if (bWRSelectDMXDimCH3 & bSelectPowerOnValue)
                {
                    byte byContral = (byte)(uch3extendfun & 0x05);
                    byte byPowerOn = (byte)((bPowerOnEnCH3 == true) ? 2 : 0);
                    uch3extendfun = (byte)(byContral + byPowerOn);
                }
                if (bWRSelectDMXDimCH4 & bSelectPowerOnValue)
                {
                    byte byContral = (byte)(uch4extendfun & 0x05);
                    byte byPowerOn = (byte)((bPowerOnEnCH4 == true) ? 2 : 0);
                    uch4extendfun = (byte)(byContral + byPowerOn);
                }
                // The loss step runs last, so its bit 2 is final. Example: stored 0x06, curve 0,
                // power-on disabled, loss enabled gives 0x06, then 0x04, then 0x00 + 4 = 0x04.
                if (bWRSelectDMXDimCH1 & bSelectLossLevelValue)
                {
                    // Mask 0x03 keeps bits 0 and 1 and clears bit 2. Example: 0x05 with loss
                    // enabled gives 0x01 + 4 = 0x05; with loss disabled it gives 0x01.
                    byte byContral = (byte)(uch1extendfun & 0x03);
                    // Like the power-on value, this is exactly 4 or 0, so it only ever sets bit 2
                    // on a value with that bit cleared.
                    byte byLoss = (byte)((bLossEnCH1 == true) ? 4 : 0);
                    uch1extendfun = (byte)(byContral + byLoss);
                }
                if (bWRSelectDMXDimCH2 & bSelectLossLevelValue)
                {
                    byte byContral = (byte)(uch2extendfun & 0x03);
                    byte byLoss = (byte)((bLossEnCH2 == true) ? 4 : 0);
                    uch2extendfun = (byte)(byContral + byLoss);
                }
                if (bWRSelectDMXDimCH3 & bSelectLossLevelValue)
                {
                    byte byContral = (byte)(uch3extendfun & 0x03);
                    byte byLoss = (byte)((bLossEnCH3 == true) ? 4 : 0);
                    uch3extendfun = (byte)(byContral + byLoss);
                }
                if (bWRSelectDMXDimCH4 & bSelectLossLevelValue)
                {
                    byte byContral = (byte)(uch4extendfun & 0x03);
                    byte byLoss = (byte)((bLossEnCH4 == true) ? 4 : 0);
                    uch4extendfun = (byte)(byContral + byLoss);
                }

                // This array has exactly four entries, one per channel. The loop below therefore
                // needs UMulCount to be at most 4.
                byte[] arExtenedFun = new byte[] { uch1extendfun, uch2extendfun, uch3extendfun, uch4extendfun };
                // The extended-function byte is written for every channel up to UMulCount, even
                // when no flag group is selected. A channel whose flags were not changed gets its
                // stored uExtendedFun value back unchanged. Channel h sits at base + h * stride.
                // Example with a 0x100 stride: 0x212, 0x312, 0x412, 0x512.
                for (int h = 0; h < itemtmp[0].UMulCount; h++)
                {
                    // On the F011D_256_2 layout with UMulCount 4, this writes 0x412, 0x612, 0x812
                    // and 0xA12. On F011D_640_1 it writes 0x512, 0x612, 0x712 and 0x812.
                    ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr + h * uchoffsetvalue] = arExtenedFun[h];
                    // Each function byte is queued with length 1 at its own address.
                    ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXExpFunEepAdr + h * uchoffsetvalue, 1);
                }

                // Channel 1's level is written without a UMulCount test. With UMulCount 0 it is
                // still queued, for example at 0x216 on the default layout.
                if (bWRSelectDMXDimCH1 & bSelectMaxLevelValue)
                {
                    // Level values are cast to a byte, so only 0..255 is written as given; larger
                    // values keep their low eight bits.
                    ClassAdrSpace.ItemEEPAdr[uWRDMXMaxLevelAdr] = (byte)uMaxLevelValueCH1;
                    // Level entries are added after all the function bytes, in the order max, min,
                    // power-on, loss, and within each group by channel.
                    ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXMaxLevelAdr,1);
                }
                // Channels 2 to 4 are written only when the item has that many channels. Each
                // channel's copy of a level sits one stride above the previous one.
                if (itemtmp[0].UMulCount > 1)
                {
                    // For channel 2 both the channel flag and the max-level group must be set. The
                    // address is one stride above channel 1's, for example 0x316 by default.
                    if (bWRSelectDMXDimCH2 & bSelectMaxLevelValue)
                    {
                        ClassAdrSpace.ItemEEPAdr[uWRDMXMaxLevelAdr + uchoffsetvalue] = (byte)uMaxLevelValueCH2;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXMaxLevelAdr + uchoffsetvalue, 1);
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectMaxLevelValue)
                    {
                        // Two strides above channel 1, for example 0x816 on the F011D_256_2
                        // layout.
                        ClassAdrSpace.ItemEEPAdr[uWRDMXMaxLevelAdr + 2* uchoffsetvalue] = (byte)uMaxLevelValueCH3;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXMaxLevelAdr + 2 * uchoffsetvalue, 1);
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectMaxLevelValue)
                    {
                        // Three strides above channel 1, the highest max-level address, for
                        // example 0xA16 on the F011D_256_2 layout.
                        ClassAdrSpace.ItemEEPAdr[uWRDMXMaxLevelAdr + 3* uchoffsetvalue] = (byte)uMaxLevelValueCH4;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXMaxLevelAdr + 3 * uchoffsetvalue, 1);
                    }
                }

                // The min-level writes mirror the max-level structure. The base is one byte lower,
                // for example 0x215, 0x315, 0x415 and 0x515 on the default layout.
                if (bWRSelectDMXDimCH1 & bSelectMinLevelValue)
                {
                    ClassAdrSpace.ItemEEPAdr[uWRDMXMinLevelAdr] = (byte)uMinLevelValueCH1;
                    ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXMinLevelAdr,1);
                }
                if (itemtmp[0].UMulCount > 1)
                {
                    if (bWRSelectDMXDimCH2 & bSelectMinLevelValue)
                    {
                        ClassAdrSpace.ItemEEPAdr[uWRDMXMinLevelAdr + uchoffsetvalue] = (byte)uMinLevelValueCH2;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXMinLevelAdr + uchoffsetvalue, 1);
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectMinLevelValue)
                    {
                        // With a negative loaded value the cast keeps the low eight bits. Example:
                        // -1 is written as 0xFF.
                        ClassAdrSpace.ItemEEPAdr[uWRDMXMinLevelAdr + 2* uchoffsetvalue] = (byte)uMinLevelValueCH3;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXMinLevelAdr + 2 * uchoffsetvalue, 1);
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectMinLevelValue)
                    {
                        ClassAdrSpace.ItemEEPAdr[uWRDMXMinLevelAdr + 3* uchoffsetvalue] = (byte)uMinLevelValueCH4;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXMinLevelAdr + 3 * uchoffsetvalue, 1);
                    }
                }

                // This block writes the level for the same channel and group test that changed bit
                // 1 above, so the enable bit and the level reach the queue together.
                if (bWRSelectDMXDimCH1 & bSelectPowerOnValue)
                {
                    ClassAdrSpace.ItemEEPAdr[uWRDMXPowerOnLevelAdr] = (byte)uPowerOnValueCH1;
                    ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXPowerOnLevelAdr,1);
                }
                if (itemtmp[0].UMulCount > 1)
                {
                    if (bWRSelectDMXDimCH2 & bSelectPowerOnValue)
                    {
                        // Channel 2's power-on level, for example 0x613 on either F011D layout.
                        ClassAdrSpace.ItemEEPAdr[uWRDMXPowerOnLevelAdr + uchoffsetvalue] = (byte)uPowerOnValueCH2;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXPowerOnLevelAdr + uchoffsetvalue, 1);
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectPowerOnValue)
                    {
                        ClassAdrSpace.ItemEEPAdr[uWRDMXPowerOnLevelAdr + 2* uchoffsetvalue] = (byte)uPowerOnValueCH3;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXPowerOnLevelAdr + 2 * uchoffsetvalue, 1);
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectPowerOnValue)
                    {
                        // Channel 4's power-on level, for example 0xA13 on the F011D_256_2 layout.
                        ClassAdrSpace.ItemEEPAdr[uWRDMXPowerOnLevelAdr + 3* uchoffsetvalue] = (byte)uPowerOnValueCH4;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXPowerOnLevelAdr + 3 * uchoffsetvalue, 1);
                    }
                }

                // This block writes the level for the same channel and group test that set or
                // cleared bit 2 above.
                if (bWRSelectDMXDimCH1 & bSelectLossLevelValue)
                {
                    ClassAdrSpace.ItemEEPAdr[uWRDMXLossDataLevelAdr] = (byte)uLossLevelValueCH1;
                    ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXLossDataLevelAdr,1);
                }
                if (itemtmp[0].UMulCount > 1)
                {
                    if (bWRSelectDMXDimCH2 & bSelectLossLevelValue)
                    {
                        // Channel 2's loss level, for example 0x314 on the default layout.
                        ClassAdrSpace.ItemEEPAdr[uWRDMXLossDataLevelAdr + uchoffsetvalue] = (byte)uLossLevelValueCH2;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXLossDataLevelAdr + uchoffsetvalue, 1);
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectLossLevelValue)
                    {
                        ClassAdrSpace.ItemEEPAdr[uWRDMXLossDataLevelAdr + 2* uchoffsetvalue] = (byte)uLossLevelValueCH3;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXLossDataLevelAdr + 2 * uchoffsetvalue, 1);
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectLossLevelValue)
                    {
                        // Channel 4's loss level, the last entry this method queues, for example
                        // 0x814 on F011D_640_1.
                        ClassAdrSpace.ItemEEPAdr[uWRDMXLossDataLevelAdr+ 3 * uchoffsetvalue] = (byte)uLossLevelValueCH4;
                        ClassAdrSpace.DicRecWriteAdr.Add(uWRDMXLossDataLevelAdr + 3 * uchoffsetvalue, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Queues the same addresses WriteAdrDataInfo would cover, so that ReadFillDataInfo can
        /// decode them after the read. It is limited to the same two protocols.
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            // For any other protocol nothing is queued for reading, and ReadFillDataInfo likewise
            // skips its decode.
            if ((Communication.ProtocolManager.eProtocolType == Communication.ProtocolType.ProtocolType_USB_MCP2221) ||
                (Communication.ProtocolManager.eProtocolType == Communication.ProtocolType.ProtocolType_TwoWire))
            {
                if (bWRDMXAdrEn)
                {
                    // Length 2 covers both DMX address bytes, matching the write entry, so both
                    // halves are present for the decode.
                    ClassAdrSpace.DicReadRecAdr.Add(uWRDMXEepAdr, 2);
                }
                if (bWRLossDataTimeEn)
                {
                    // One byte for the loss time, matching its write entry.
                    ClassAdrSpace.DicReadRecAdr.Add(uWRDMXLossTimeEepAdr, 1);
                }
                // The function byte of every channel is always read, because the dim-curve,
                // power-on and loss flags are all decoded from it.
                for (int h = 0; h < itemtmp[0].UMulCount; h++)
                {
                    // With the default stride and UMulCount 4, this queues 0x212, 0x312, 0x412 and
                    // 0x512 whatever the group flags are.
                    ClassAdrSpace.DicReadRecAdr.Add(uWRDMXExpFunEepAdr+ h * uchoffsetvalue, 1);
                }
                // Here the group flag is tested once around the channel tests, which selects the
                // same addresses as the combined channel-and-group conditions used in the write
                // and decode.
                if (bSelectMaxLevelValue)
                {
                    if (bWRSelectDMXDimCH1)
                    {
                        ClassAdrSpace.DicReadRecAdr.Add(uWRDMXMaxLevelAdr, 1);
                    }
                    if (itemtmp[0].UMulCount > 1)
                    {
                        if (bWRSelectDMXDimCH2)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXMaxLevelAdr+ uchoffsetvalue, 1);
                        }
                    }
                    if (itemtmp[0].UMulCount > 2)
                    {
                        if (bWRSelectDMXDimCH3)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXMaxLevelAdr+ 2* uchoffsetvalue, 1);
                        }
                    }
                    if (itemtmp[0].UMulCount > 3)
                    {
                        if (bWRSelectDMXDimCH4)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXMaxLevelAdr + 3* uchoffsetvalue, 1);
                        }
                    }
                }
                // The min levels are queued one byte below the max levels of the same channels.
                if (bSelectMinLevelValue)
                {
                    if (bWRSelectDMXDimCH1)
                    {
                        ClassAdrSpace.DicReadRecAdr.Add(uWRDMXMinLevelAdr, 1);
                    }
                    if (itemtmp[0].UMulCount > 1)
                    {
                        if (bWRSelectDMXDimCH2)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXMinLevelAdr + uchoffsetvalue, 1);
                        }
                    }
                    if (itemtmp[0].UMulCount > 2)
                    {
                        if (bWRSelectDMXDimCH3)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXMinLevelAdr + 2* uchoffsetvalue, 1);
                        }
                    }
                    if (itemtmp[0].UMulCount > 3)
                    {
                        if (bWRSelectDMXDimCH4)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXMinLevelAdr + 3* uchoffsetvalue, 1);
                        }
                    }
                }
                // Only the power-on level byte is queued here. Its enable bit comes from the
                // function byte already queued above.
                if (bSelectPowerOnValue)
                {
                    if (bWRSelectDMXDimCH1)
                    {
                        ClassAdrSpace.DicReadRecAdr.Add(uWRDMXPowerOnLevelAdr, 1);
                    }
                    if (itemtmp[0].UMulCount > 1)
                    {
                        if (bWRSelectDMXDimCH2)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXPowerOnLevelAdr + uchoffsetvalue, 1);
                        }
                    }
                    if (itemtmp[0].UMulCount > 2)
                    {
                        if (bWRSelectDMXDimCH3)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXPowerOnLevelAdr + 2* uchoffsetvalue, 1);
                        }
                    }
                    if (itemtmp[0].UMulCount > 3)
                    {
                        if (bWRSelectDMXDimCH4)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXPowerOnLevelAdr + 3* uchoffsetvalue, 1);
                        }
                    }
                }
                // Only the loss level byte is queued here. Its enable bit also comes from the
                // function byte queued above.
                if (bSelectLossLevelValue)
                {
                    if (bWRSelectDMXDimCH1)
                    {
                        ClassAdrSpace.DicReadRecAdr.Add(uWRDMXLossDataLevelAdr, 1);
                    }
                    if (itemtmp[0].UMulCount > 1)
                    {
                        if (bWRSelectDMXDimCH2)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXLossDataLevelAdr + uchoffsetvalue, 1);
                        }
                    }
                    if (itemtmp[0].UMulCount > 2)
                    {
                        if (bWRSelectDMXDimCH3)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXLossDataLevelAdr + 2 * uchoffsetvalue, 1);
                        }
                    }
                    if (itemtmp[0].UMulCount > 3)
                    {
                        if (bWRSelectDMXDimCH4)
                        {
                            // This is the last read entry. For UMulCount 4 on the F011D_256_2
                            // layout it is 0xA14.
                            ClassAdrSpace.DicReadRecAdr.Add(uWRDMXLossDataLevelAdr + 3 * uchoffsetvalue, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decodes the bytes fetched after ReadAdrDataInfo back into the settings. Only values
        /// whose enable and selection flags are set are overwritten; the rest keep their current
        /// values.
        /// </summary>
        public override void ReadFillDataInfo()
        {
            // The decode reads the image at the same addresses the read queue used. It relies on
            // ReadAdrDataInfo having run with the same flags, UMulCount and stride.
            if ((Communication.ProtocolManager.eProtocolType == Communication.ProtocolType.ProtocolType_USB_MCP2221) ||
                 (Communication.ProtocolManager.eProtocolType == Communication.ProtocolType.ProtocolType_TwoWire))
            {
                // The two bytes are each 0..255, so the rebuilt address is always 0..65535.
                if (bWRDMXAdrEn)
                {
                    // This reverses the high-then-low byte order used when writing. Example: 0x01
                    // and 0x2C give 300.
                    uWRDMXAdrValue = (ClassAdrSpace.ItemEEPAdr[uWRDMXEepAdr] * 256 + ClassAdrSpace.ItemEEPAdr[uWRDMXEepAdr + 1]);
                }
                if (bWRLossDataTimeEn)
                {
                    // The byte is copied as it is, so the loss time read back is 0..255.
                    uWRLossDataTimeValue = ClassAdrSpace.ItemEEPAdr[uWRDMXLossTimeEepAdr];
                }

                // Channel 1's curve is decoded without a UMulCount test, matching the write and
                // the level decodes.
                if (bWRSelectDMXDimCH1 & bSelectDimCurve)
                {
                    // Only bit 0 of the function byte is taken as the curve, so the curve read
                    // back is always 0 or 1.
                    uDimCurveCH1 = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr] & 0x01;
                }
                // For channels 2 to 4 the curve is decoded only when UMulCount reaches them, the
                // same condition under which their function bytes were queued.
                if (itemtmp[0].UMulCount > 1)
                {
                    if (bWRSelectDMXDimCH2 & bSelectDimCurve)
                    {
                        uDimCurveCH2 = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr + uchoffsetvalue] & 0x01;
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectDimCurve)
                    {
                        uDimCurveCH3 = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr+ 2*uchoffsetvalue] & 0x01;
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectDimCurve)
                    {
                        uDimCurveCH4 = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr+ 3* uchoffsetvalue] & 0x01;
                    }
                }
                if (bWRSelectDMXDimCH1 & bSelectPowerOnValue)
                {
                    // Masking with 0x02 leaves either 0 or 2. Example: 0x07 gives 2, so the flag
                    // becomes true; 0x05 gives 0, so it becomes false.
                    int iPowerValue = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr] & 0x02;
                    // Bit 1 set means power-on is enabled. This matches the value 2 written by
                    // WriteAdrDataInfo.
                    bPowerOnEnCH1 = (iPowerValue == 2) ? true : false;
                }
                if (itemtmp[0].UMulCount > 1)
                {
                    if (bWRSelectDMXDimCH2 & bSelectPowerOnValue)
                    {
                        // Channel 2's flag comes from the function byte one stride up, for example
                        // 0x612 on either F011D layout.
                        int iPowerValue = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr+ uchoffsetvalue] & 0x02;
                        bPowerOnEnCH2 = (iPowerValue == 2) ? true : false;
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectPowerOnValue)
                    {
                        int iPowerValue = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr+ 2*uchoffsetvalue] & 0x02;
                        bPowerOnEnCH3 = (iPowerValue == 2) ? true : false;
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectPowerOnValue)
                    {
                        int iPowerValue = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr+ 3* uchoffsetvalue] & 0x02;
                        bPowerOnEnCH4 = (iPowerValue == 2) ? true : false;
                    }
                }

                if (bWRSelectDMXDimCH1 & bSelectLossLevelValue)
                {
                    // Masking with 0x04 leaves either 0 or 4. Example: 0x04 gives 4, so the flag
                    // becomes true; 0x03 gives 0, so it becomes false.
                    int iLossValue = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr] & 0x04;
                    // Bit 2 set means loss is enabled. This matches the value 4 written by
                    // WriteAdrDataInfo.
                    bLossEnCH1 = (iLossValue == 4) ? true : false;
                }
                if (itemtmp[0].UMulCount > 1)
                {
                    if (bWRSelectDMXDimCH2 & bSelectLossLevelValue)
                    {
                        // Channel 2's loss flag comes from the same function byte as its power-on
                        // flag, at base plus one stride.
                        int iLossValue = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr + uchoffsetvalue] & 0x04;
                        bLossEnCH2 = (iLossValue == 4) ? true : false;
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectLossLevelValue)
                    {
                        int iLossValue = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr+ 2* uchoffsetvalue] & 0x04;
                        bLossEnCH3 = (iLossValue == 4) ? true : false;
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectLossLevelValue)
                    {
                        int iLossValue = ClassAdrSpace.ItemEEPAdr[uWRDMXExpFunEepAdr+ 3* uchoffsetvalue] & 0x04;
                        bLossEnCH4 = (iLossValue == 4) ? true : false;
                    }
                }

                // Level bytes are copied as they are, so each level read back is 0..255 even if a
                // larger value was set before.
                if (bWRSelectDMXDimCH1 & bSelectMaxLevelValue)
                {
                    uMaxLevelValueCH1 = ClassAdrSpace.ItemEEPAdr[uWRDMXMaxLevelAdr];
                }
                if (itemtmp[0].UMulCount > 1)
                {
                    if (bWRSelectDMXDimCH2 & bSelectMaxLevelValue)
                    {
                        uMaxLevelValueCH2 = ClassAdrSpace.ItemEEPAdr[uWRDMXMaxLevelAdr + uchoffsetvalue];
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectMaxLevelValue)
                    {
                        uMaxLevelValueCH3 = ClassAdrSpace.ItemEEPAdr[uWRDMXMaxLevelAdr+ 2* uchoffsetvalue];
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectMaxLevelValue)
                    {
                        uMaxLevelValueCH4 = ClassAdrSpace.ItemEEPAdr[uWRDMXMaxLevelAdr+ 3 * uchoffsetvalue];
                    }
                }

                // The min levels are decoded from one byte below the max levels of the same
                // channels.
                if (bWRSelectDMXDimCH1 & bSelectMinLevelValue)
                {
                    uMinLevelValueCH1 = ClassAdrSpace.ItemEEPAdr[uWRDMXMinLevelAdr];
                }
                if (itemtmp[0].UMulCount > 1)
                {
                    if (bWRSelectDMXDimCH2 & bSelectMinLevelValue)
                    {
                        uMinLevelValueCH2 = ClassAdrSpace.ItemEEPAdr[uWRDMXMinLevelAdr + uchoffsetvalue];
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectMinLevelValue)
                    {
                        uMinLevelValueCH3 = ClassAdrSpace.ItemEEPAdr[uWRDMXMinLevelAdr+ 2* uchoffsetvalue];
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectMinLevelValue)
                    {
                        uMinLevelValueCH4 = ClassAdrSpace.ItemEEPAdr[uWRDMXMinLevelAdr + 3* uchoffsetvalue];
                    }
                }

                // The power-on levels are decoded separately from the power-on enable flags above,
                // under the same group test.
                if (bWRSelectDMXDimCH1 & bSelectPowerOnValue)
                {
                    uPowerOnValueCH1 = ClassAdrSpace.ItemEEPAdr[uWRDMXPowerOnLevelAdr];
                }
                if (itemtmp[0].UMulCount > 1)
                {
                    if (bWRSelectDMXDimCH2 & bSelectPowerOnValue)
                    {
                        uPowerOnValueCH2 = ClassAdrSpace.ItemEEPAdr[uWRDMXPowerOnLevelAdr + uchoffsetvalue];
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectPowerOnValue)
                    {
                        uPowerOnValueCH3 = ClassAdrSpace.ItemEEPAdr[uWRDMXPowerOnLevelAdr+ 2* uchoffsetvalue];
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectPowerOnValue)
                    {
                        uPowerOnValueCH4 = ClassAdrSpace.ItemEEPAdr[uWRDMXPowerOnLevelAdr+ 3* uchoffsetvalue];
                    }
                }
                // The loss levels are decoded separately from the loss enable flags above, under
                // the same group test.
                if (bWRSelectDMXDimCH1 & bSelectLossLevelValue)
                {
                    uLossLevelValueCH1 = ClassAdrSpace.ItemEEPAdr[uWRDMXLossDataLevelAdr];
                }
                if (itemtmp[0].UMulCount > 1)
                {
                    if (bWRSelectDMXDimCH2 & bSelectLossLevelValue)
                    {
                        uLossLevelValueCH2 = ClassAdrSpace.ItemEEPAdr[uWRDMXLossDataLevelAdr+ uchoffsetvalue];
                    }
                }
                if (itemtmp[0].UMulCount > 2)
                {
                    if (bWRSelectDMXDimCH3 & bSelectLossLevelValue)
                    {
                        uLossLevelValueCH3 = ClassAdrSpace.ItemEEPAdr[uWRDMXLossDataLevelAdr + 2* uchoffsetvalue];
                    }
                }
                if (itemtmp[0].UMulCount > 3)
                {
                    if (bWRSelectDMXDimCH4 & bSelectLossLevelValue)
                    {
                        // Channel 4's loss level is the last value decoded. Channels not selected
                        // keep their earlier values.
                        uLossLevelValueCH4 = ClassAdrSpace.ItemEEPAdr[uWRDMXLossDataLevelAdr + 3* uchoffsetvalue];
                    }
                }
            }
        }

        /// <summary>
        /// Writes every DMX setting to the DMXPara section of the settings file. Flags are stored
        /// as 1 or 0, and numbers as decimal text. LoadCFGFile reads back the same key names, so a
        /// rename must be made in both methods.
        /// </summary>
        public override void SaveCFGFile(string sFileName)
        {
            // One int serves as scratch for all the flags. Each flag is turned into 1 or 0 just
            // before its key is written.
            int iDMXWRAdrValue = (bWRDMXAdrEn == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxAdrEn", iDMXWRAdrValue.ToString(), sFileName);
            // The address is saved as decimal text, for example 300 as "300". LoadCFGFile accepts
            // it back only up to 32767.
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxAdr", uWRDMXAdrValue.ToString(), sFileName);

            iDMXWRAdrValue = (bWRLossDataTimeEn == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxLossTimeEn", iDMXWRAdrValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxLossTime", uWRLossDataTimeValue.ToString(), sFileName);

            // The RWDmxSelAll value is saved and loaded here, but the shown methods do not read it
            // when writing or reading EEPROM.
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxSelAll", uWRSelectDMXDimPara.ToString(), sFileName);

            // The four channel flags go under RWDmxSelectParaCH1 to CH4. LoadCFGFile reads those
            // same names.
            iDMXWRAdrValue = (bWRSelectDMXDimCH1 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxSelectParaCH1", iDMXWRAdrValue.ToString(), sFileName);

            iDMXWRAdrValue = (bWRSelectDMXDimCH2 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxSelectParaCH2", iDMXWRAdrValue.ToString(), sFileName);

            iDMXWRAdrValue = (bWRSelectDMXDimCH3 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxSelectParaCH3", iDMXWRAdrValue.ToString(), sFileName);

            iDMXWRAdrValue = (bWRSelectDMXDimCH4 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxSelectParaCH4", iDMXWRAdrValue.ToString(), sFileName);

            // The five group flags are saved under their own keys, one flag per key.
            iDMXWRAdrValue = (bSelectDimCurve == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxSelectDimCurve", iDMXWRAdrValue.ToString(), sFileName);

            iDMXWRAdrValue = (bSelectMaxLevelValue == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxSelectMaxLevel", iDMXWRAdrValue.ToString(), sFileName);

            iDMXWRAdrValue = (bSelectMinLevelValue == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxSelectMinLevel", iDMXWRAdrValue.ToString(), sFileName);

            iDMXWRAdrValue = (bSelectPowerOnValue == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxSelectPowerOnLevel", iDMXWRAdrValue.ToString(), sFileName);

            iDMXWRAdrValue = (bSelectLossLevelValue == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxSelectLossLevel", iDMXWRAdrValue.ToString(), sFileName);

            // The curves are saved as plain numbers without a range limit, so a value loaded back
            // is the one saved.
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxDimCurveCH1", uDimCurveCH1.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxDimCurveCH2", uDimCurveCH2.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxDimCurveCH3", uDimCurveCH3.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxDimCurveCH4", uDimCurveCH4.ToString(), sFileName);

            // The levels are saved as they are held. Example: the restored max level 0xFF is
            // written as "255".
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxMaxLevelCH1", uMaxLevelValueCH1.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxMaxLevelCH2", uMaxLevelValueCH2.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxMaxLevelCH3", uMaxLevelValueCH3.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxMaxLevelCH4", uMaxLevelValueCH4.ToString(), sFileName);

            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxMinLevelCH1", uMinLevelValueCH1.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxMinLevelCH2", uMinLevelValueCH2.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxMinLevelCH3", uMinLevelValueCH3.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxMinLevelCH4", uMinLevelValueCH4.ToString(), sFileName);

            // Each power-on setting uses two keys: RWDmxPowerOnLevelCHnEn for the enable and
            // RWDmxPowerOnCHn for the level.
            iDMXWRAdrValue = (bPowerOnEnCH1 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxPowerOnLevelCH1En", iDMXWRAdrValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxPowerOnCH1", uPowerOnValueCH1.ToString(), sFileName);


            iDMXWRAdrValue = (bPowerOnEnCH2 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxPowerOnLevelCH2En", iDMXWRAdrValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxPowerOnCH2", uPowerOnValueCH2.ToString(), sFileName);


            iDMXWRAdrValue = (bPowerOnEnCH3 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxPowerOnLevelCH3En", iDMXWRAdrValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxPowerOnCH3", uPowerOnValueCH3.ToString(), sFileName);


            iDMXWRAdrValue = (bPowerOnEnCH4 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxPowerOnLevelCH4En", iDMXWRAdrValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxPowerOnCH4", uPowerOnValueCH4.ToString(), sFileName);


            // Each loss setting uses RWDmxLossLevelCHnEn for the enable and RWDmxLossLevelCHn for
            // the level.
            iDMXWRAdrValue = (bLossEnCH1 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxLossLevelCH1En", iDMXWRAdrValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxLossLevelCH1", uLossLevelValueCH1.ToString(), sFileName);


            iDMXWRAdrValue = (bLossEnCH2 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxLossLevelCH2En", iDMXWRAdrValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxLossLevelCH2", uLossLevelValueCH2.ToString(), sFileName);


            iDMXWRAdrValue = (bLossEnCH3 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxLossLevelCH3En", iDMXWRAdrValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxLossLevelCH3", uLossLevelValueCH3.ToString(), sFileName);


            iDMXWRAdrValue = (bLossEnCH4 == true) ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxLossLevelCH4En", iDMXWRAdrValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DMXPara", "RWDmxLossLevelCH4", uLossLevelValueCH4.ToString(), sFileName);

        }

        /// <summary>
        /// Loads the settings from the DMXPara section of the settings file. A key that is missing
        /// or empty leaves its current value unchanged. Convert.ToInt16 throws FormatException on
        /// text that is not a number and OverflowException outside -32768..32767. The method always
        /// returns an empty string.
        /// </summary>
        public override string LoadCFGFile(string sFileName)
        {
            // No try block wraps these steps. An exception on any key leaves the keys before it
            // already applied and those after it unchanged.
            string sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxAdrEn", null);
            if ((sValue != "") && (sValue != null))
            {
                // Any stored number other than 1 turns the flag off, so 0, 2 and -1 all read as
                // false.
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bWRDMXAdrEn = true;
                }
                else
                {
                    bWRDMXAdrEn = false;
                }
            }
            // A DMX address above 32767, which ReadFillDataInfo can produce and SaveCFGFile can
            // store, throws OverflowException here. Example: a stored "40000" stops the load at
            // this key.
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxAdr", null);
            if ((sValue != "") && (sValue != null))
            {
                // The DMX address is parsed as a 16-bit value. When written it is still split into
                // two bytes, high byte first.
                uWRDMXAdrValue = Convert.ToInt16(sValue);
            }


            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxLossTimeEn", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bWRLossDataTimeEn = true;
                }
                else
                {
                    bWRLossDataTimeEn = false;
                }
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxLossTime", null);
            if ((sValue != "") && (sValue != null))
            {
                // Any 16-bit value is accepted, but a write keeps only its low byte. Example: a
                // loaded 256 is written as 0.
                uWRLossDataTimeValue = Convert.ToInt16(sValue);
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxSelAll", null);
            if ((sValue != "") && (sValue != null))
            {
                // Loaded like the numeric settings, with no range check.
                uWRSelectDMXDimPara = Convert.ToInt16(sValue);
            }

            // The channel flags follow the same 1-means-true rule as the other flags.
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxSelectParaCH1", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bWRSelectDMXDimCH1 = true;
                }
                else
                {
                    bWRSelectDMXDimCH1 = false;
                }
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxSelectParaCH2", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bWRSelectDMXDimCH2 = true;
                }
                else
                {
                    bWRSelectDMXDimCH2 = false;
                }
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxSelectParaCH3", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bWRSelectDMXDimCH3 = true;
                }
                else
                {
                    bWRSelectDMXDimCH3 = false;
                }
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxSelectParaCH4", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bWRSelectDMXDimCH4 = true;
                }
                else
                {
                    bWRSelectDMXDimCH4 = false;
                }
            }


            // The group flags are loaded before the values they govern, but the order does not
            // matter because loading only sets fields.
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxSelectDimCurve", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bSelectDimCurve = true;
                }
                else
                {
                    bSelectDimCurve = false;
                }
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxSelectMaxLevel", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bSelectMaxLevelValue = true;
                }
                else
                {
                    bSelectMaxLevelValue = false;
                }
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxSelectMinLevel", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bSelectMinLevelValue = true;
                }
                else
                {
                    bSelectMinLevelValue = false;
                }
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxSelectPowerOnLevel", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bSelectPowerOnValue = true;
                }
                else
                {
                    bSelectPowerOnValue = false;
                }
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxSelectLossLevel", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bSelectLossLevelValue = true;
                }
                else
                {
                    bSelectLossLevelValue = false;
                }
            }

            // The curves are loaded as given and take effect on the next write with the dim-curve
            // group selected.
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxDimCurveCH1", null);
            if ((sValue != "") && (sValue != null))
            {
                uDimCurveCH1 = Convert.ToInt16(sValue);
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxDimCurveCH2", null);
            if ((sValue != "") && (sValue != null))
            {
                uDimCurveCH2 = Convert.ToInt16(sValue);
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxDimCurveCH3", null);
            if ((sValue != "") && (sValue != null))
            {
                uDimCurveCH3 = Convert.ToInt16(sValue);
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxDimCurveCH4", null);
            if ((sValue != "") && (sValue != null))
            {
                uDimCurveCH4 = Convert.ToInt16(sValue);
            }


            // A negative level such as -1 loads without error and is later written as the byte
            // 0xFF.
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxMaxLevelCH1", null);
            if ((sValue != "") && (sValue != null))
            {
                uMaxLevelValueCH1 = Convert.ToInt16(sValue);
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxMaxLevelCH2", null);
            if ((sValue != "") && (sValue != null))
            {
                uMaxLevelValueCH2 = Convert.ToInt16(sValue);
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxMaxLevelCH3", null);
            if ((sValue != "") && (sValue != null))
            {
                uMaxLevelValueCH3 = Convert.ToInt16(sValue);
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxMaxLevelCH4", null);
            if ((sValue != "") && (sValue != null))
            {
                uMaxLevelValueCH4 = Convert.ToInt16(sValue);
            }


            // The min levels go through the same 16-bit parse as the max levels.
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxMinLevelCH1", null);
            if ((sValue != "") && (sValue != null))
            {
                uMinLevelValueCH1 = Convert.ToInt16(sValue);
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxMinLevelCH2", null);
            if ((sValue != "") && (sValue != null))
            {
                uMinLevelValueCH2 = Convert.ToInt16(sValue);
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxMinLevelCH3", null);
            if ((sValue != "") && (sValue != null))
            {
                uMinLevelValueCH3 = Convert.ToInt16(sValue);
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxMinLevelCH4", null);
            if ((sValue != "") && (sValue != null))
            {
                uMinLevelValueCH4 = Convert.ToInt16(sValue);
            }

            // Each power-on enable is read before its level. They are independent keys, so one can
            // be present without the other.
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxPowerOnLevelCH1En", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bPowerOnEnCH1 = true;
                }
                else
                {
                    bPowerOnEnCH1 = false;
                }
            }

            // A missing level key keeps the current value, for example the 0xFF left by
            // RestoreDefaultValue.
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxPowerOnCH1", null);
            if ((sValue != "") && (sValue != null))
            {
                uPowerOnValueCH1 = Convert.ToInt16(sValue);
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxPowerOnLevelCH2En", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bPowerOnEnCH2 = true;
                }
                else
                {
                    bPowerOnEnCH2 = false;
                }
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxPowerOnCH2", null);
            if ((sValue != "") && (sValue != null))
            {
                uPowerOnValueCH2 = Convert.ToInt16(sValue);
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxPowerOnLevelCH3En", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bPowerOnEnCH3 = true;
                }
                else
                {
                    bPowerOnEnCH3 = false;
                }
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxPowerOnCH3", null);
            if ((sValue != "") && (sValue != null))
            {
                uPowerOnValueCH3 = Convert.ToInt16(sValue);
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxPowerOnLevelCH4En", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bPowerOnEnCH4 = true;
                }
                else
                {
                    bPowerOnEnCH4 = false;
                }
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxPowerOnCH4", null);
            if ((sValue != "") && (sValue != null))
            {
                uPowerOnValueCH4 = Convert.ToInt16(sValue);
            }

            // The loss enables use the same 1-means-true rule. A stored 0 or any other number
            // clears them.
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxLossLevelCH1En", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bLossEnCH1 = true;
                }
                else
                {
                    bLossEnCH1 = false;
                }
            }
            // The loss levels are loaded as 16-bit numbers and cut to one byte only when written
            // to the image.
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxLossLevelCH1", null);
            if ((sValue != "") && (sValue != null))
            {
                uLossLevelValueCH1 = Convert.ToInt16(sValue);
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxLossLevelCH2En", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bLossEnCH2 = true;
                }
                else
                {
                    bLossEnCH2 = false;
                }
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxLossLevelCH2", null);
            if ((sValue != "") && (sValue != null))
            {
                uLossLevelValueCH2 = Convert.ToInt16(sValue);
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxLossLevelCH3En", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bLossEnCH3 = true;
                }
                else
                {
                    bLossEnCH3 = false;
                }
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxLossLevelCH3", null);
            if ((sValue != "") && (sValue != null))
            {
                uLossLevelValueCH3 = Convert.ToInt16(sValue);
            }

            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxLossLevelCH4En", null);
            if ((sValue != "") && (sValue != null))
            {
                int iDMXWRAdrValue = Convert.ToInt16(sValue);
                if (iDMXWRAdrValue == 1)
                {
                    bLossEnCH4 = true;
                }
                else
                {
                    bLossEnCH4 = false;
                }
            }
            sValue = ClassRorWINI.INIGetStringValue(sFileName, "DMXPara", "RWDmxLossLevelCH4", null);
            if ((sValue != "") && (sValue != null))
            {
                uLossLevelValueCH4 = Convert.ToInt16(sValue);
            }
            // No error text is built, so callers always get string.Empty; failures show up only as
            // exceptions from the parse.
            return string.Empty;
        }
    }
}
