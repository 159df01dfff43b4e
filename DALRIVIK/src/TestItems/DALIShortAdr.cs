/*
 * Edits, stores and reloads one DALI short address as a single EEPROM byte, alongside the other
 * ItemBase items. EEPROMAdrIdentify first picks the EEPROM page from the EEPROM type and the
 * output setup. WriteAdrDataInfo and ReadAdrDataInfo then use that page, either queuing DALI
 * programmer commands or marking a device byte to write or read. ReadFillDataInfo turns the byte
 * read back into text. The enable flag, the text value and the page and start address are static,
 * so every instance shares them, while the page step per channel belongs to each instance.
 */
using System;
using DALRIVIK.Main;
using CommonClassGrp;
using Communication;
using CommonLanguage;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// 设置DALIAdr
    /// </summary>
    public class DALIShortAdr : ItemBase
    {
        /// <summary>
        /// Series info from the constructor; only element 0 is used, and its UMulCount above 1
        /// picks the per-channel address paths.
        /// </summary>
        ItemSeriesInfo[] itemtmp;
        /// <summary>
        /// Multiplier that turns a page number into a byte address: address = page * 0x100 + start
        /// address.
        /// </summary>
        int uchoffsetvalue = 0x0100;            //通道地址偏移值
        /// <summary>
        /// Pages skipped per channel index on the per-channel path; EEPROMAdrIdentify sets it to 2
        /// only for RelayDali with an output format other than 0.
        /// </summary>
        int upageoffset = 1;

        public DALIShortAdr(ItemSeriesInfo[] ic)
            :base(ic)
        {
            this.itemtmp = ic;
        }


        /// <summary>
        /// While false, WriteAdrDataInfo, ReadAdrDataInfo and ReadFillDataInfo do nothing.
        /// </summary>
        static bool bMdyDALIAdr = false;
        /// <summary>
        /// 修改DAlIAdr
        /// </summary>
        public static bool BMdyDALIAdr
        {
            get { return bMdyDALIAdr; }
            set { bMdyDALIAdr = value; }
        }
        /// <summary>
        /// Holds either a decimal short address or the translated "Unaddressed" text, which the
        /// write and read paths treat as the byte 0xFF.
        /// </summary>
        static string sDALIShortAdrValue = TransCtr.Translate("Unaddressed");
        /// <summary>
        /// DALI短地址值
        /// </summary>
        public static string SDALIShortAdrValue
        {
            get { return sDALIShortAdrValue; }
            set { sDALIShortAdrValue = value; }
        }
        static int uDALIShortAdrStartPage = 0x02;

        public static int UDALIShortAdrStartPage
        {
            get { return uDALIShortAdrStartPage; }
            set { uDALIShortAdrStartPage = value; }
        }
        static int uDALIShortAdrStartAdr = 0x42;

        public static int UDALIShortAdrStartAdr
        {
            get { return uDALIShortAdrStartAdr; }
            set { uDALIShortAdrStartAdr = value; }
        }

        /// <summary>
        /// eeprom地址确定
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // Resets the instance values first, so an upageoffset of 2 from an earlier RelayDali
            // call does not carry into later calls.
            uchoffsetvalue = 0x0100;
            upageoffset = 1;

            uDALIShortAdrStartAdr = 0x42;

            // EEPROM types other than these three leave the shared start page at its previous
            // value.
            switch (ProtocolManager.eEEPROMType)
            {
                case EEPROMType.IR:
                    uDALIShortAdrStartPage = 0x02;
                    break;
                case EEPROMType.DALI:
                    //双路输出
                    if (itemtmp[0].UMulCount > 1)
                    {
                        if (DALIDT6Item.UDALIOutFatSel == 0)
                        {
                            uDALIShortAdrStartPage = 0x04;                  //短地址
                        }
                        else
                        {
                            uDALIShortAdrStartPage = 0x05;
                        }
                    }
                    else
                    {
                        uDALIShortAdrStartPage = 5;
                    }
                    break;
                case EEPROMType.RelayDali:
                    //双路输出
                    if (itemtmp[0].UMulCount > 1)
                    {
                        if (DALIDT6Item.UDALIOutFatSel == 0)
                        {
                            uDALIShortAdrStartPage = 0x02;                  //短地址
                        }
                        else
                        {
                            uDALIShortAdrStartPage = 0x04;
                            // Example: channel index 1 gives (4 + 1 * 2) * 0x100 + 0x42 = 0x642.
                            upageoffset = 2;
                        }
                    }
                    else
                    {
                        uDALIShortAdrStartPage = 0x04;
                    }
                    break;
            }
        }

        public override void RestoreDefaultValue()
        {
            sDALIShortAdrValue = TransCtr.Translate("Unaddressed");
            BMdyDALIAdr = false;
        }

        public override void WriteAdrDataInfo()
        {
            if (BMdyDALIAdr)
            {
                byte bshoartadrvalue = 0xFF;
                // Text that is not a number, such as "Unaddressed" in any UI language, keeps 0xFF.
                short ishortadr;
                if (short.TryParse(sDALIShortAdrValue, out ishortadr))
                {
                    // Encodes address n as 2n + 1, e.g. "5" gives 11 (0x0B); above 127 the result
                    // no longer fits a byte and only its low eight bits are kept in an unchecked
                    // context.
                    bshoartadrvalue = (byte)(ishortadr * 2 + 1);
                }

                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    // Three commands are appended in this order: 0xA3 with the encoded value, then
                    // the store step marked in the next comment, then a command flagged for
                    // verification that carries the same value.
                    ClassAdrSpace.DALIParaCMDInfo tmpinfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[]{0xA3,bshoartadrvalue},false,"ShortAdr","",1);
                    ClassAdrSpace.lstDALICMDInfo.Add(tmpinfo);

                    //写地址到ROM
                    tmpinfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0x80}, false, "ShortAdr", "", 2);
                    ClassAdrSpace.lstDALICMDInfo.Add(tmpinfo);

                    //写系列号验证查表验证机写入是否成功
                    tmpinfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { bshoartadrvalue, 0xA5 }, true, "Verify", "1",1);
                    ClassAdrSpace.lstDALICMDInfo.Add(tmpinfo);
                }
                else if(ProtocolManager.eProtocolType == ProtocolType.IR_Interface)
                {
                    // The per-channel address is used only when the format selector is exactly 1,
                    // e.g. on DALI with page 5 and channel index 1: (5 + 1) * 0x100 + 0x42 =
                    // 0x642; otherwise page 5 gives 0x542.
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        ClassAdrSpace.ItemEEPAdr[((uDALIShortAdrStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIShortAdrStartAdr] = bshoartadrvalue;
                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIShortAdrStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIShortAdrStartAdr, 1);
                    }
                    else
                    {
                        ClassAdrSpace.ItemEEPAdr[(uDALIShortAdrStartPage * uchoffsetvalue) + uDALIShortAdrStartAdr] = bshoartadrvalue;
                        ClassAdrSpace.DicRecWriteAdr.Add((uDALIShortAdrStartPage * uchoffsetvalue) + uDALIShortAdrStartAdr, 1);
                    }
                }
            }
        }

        public override void ReadAdrDataInfo()
        {
            if (ProtocolManager.eProtocolType != ProtocolType.PRG_DALI_Programmer)
            {
                if (BMdyDALIAdr)
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount>1)
                    {
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIShortAdrStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIShortAdrStartAdr, 1);
                    }
                    else
                    {
                        ClassAdrSpace.DicReadRecAdr.Add((uDALIShortAdrStartPage * uchoffsetvalue) + uDALIShortAdrStartAdr, 1);
                    }
                }
            }
        }

        public override void ReadFillDataInfo()
        {
            if (ProtocolManager.eProtocolType != ProtocolType.PRG_DALI_Programmer)
            {
                if (BMdyDALIAdr)
                {
                    // Reads the base address first, so the per-channel branch below only needs to
                    // replace it.
                    int intAddresvalue = ClassAdrSpace.ItemEEPAdr[(uDALIShortAdrStartPage * uchoffsetvalue) + uDALIShortAdrStartAdr];
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        intAddresvalue = ClassAdrSpace.ItemEEPAdr[((uDALIShortAdrStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIShortAdrStartAdr];
                    }
                    if (intAddresvalue == 0xFF)
                    {
                        sDALIShortAdrValue = TransCtr.Translate("Unaddressed");
                    }
                    else
                    {
                        // Reverses the 2n + 1 encoding, e.g. 11 gives 5; an even byte rounds down
                        // (10 gives 4), and 0 gives 0 because integer division truncates toward
                        // zero.
                        sDALIShortAdrValue = ((intAddresvalue - 1) / 2).ToString();
                    }
                }
            }
        }
        public override void SaveCFGFile(string sFileName)
        {
            int iEn = bMdyDALIAdr ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DALIPara", "ShortAddEn", iEn.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("DALIPara", "ShortAdd", sDALIShortAdrValue, sFileName);
        }
        public override string LoadCFGFile(string sFileName)
        {
            string strtmpValue = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "ShortAddEn", null);
            if (!string.IsNullOrEmpty(strtmpValue))
            {
                // Any nonzero number enables the item; text that is not a number makes
                // Convert.ToInt16 throw.
                if (System.Convert.ToInt16(strtmpValue) == 0)
                {
                    bMdyDALIAdr = false;
                }
                else
                {
                    bMdyDALIAdr = true;
                }
            }

            // A missing or empty key keeps the current text, so a loaded file can leave the
            // earlier value in place.
            strtmpValue = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "ShortAdd", null);
            if(!string.IsNullOrEmpty(strtmpValue))
            {
                sDALIShortAdrValue = strtmpValue;
            }

            return string.Empty;
        }




    }
}
