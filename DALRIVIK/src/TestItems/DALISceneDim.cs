/*
 * Holds the settings for 16 DALI scene levels in static fields shared by every instance: an enable
 * flag per scene, a value string in decimal or hex, and the format flag. The value strings default
 * to 255. For the DALI programmer protocol, writing and reading build DALI command lists in
 * ClassAdrSpace. For the NFC protocol, writing stores each scene in the EEPROM image
 * ClassAdrSpace.ItemEEPAdr twice, once as a logarithmic level and once as a linear level. For
 * other protocols, reading requests both copies and ReadFillDataInfo takes the one that matches
 * the current dimming curve. EEPROMAdrIdentify must run first, because it chooses the page that
 * every EEPROM address is built from. The settings are saved to and loaded from the DALIPara
 * section of an INI file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClassGrp;
using CommonLanguage;
using CommonDB;
using CydeTec;
using Communication;

namespace DALRIVIK.TestItems
{
    public class DALISceneDim : ItemBase
    {
        #region 项目参数选项变量定义
        private static bool bMdyDALIScene = false;
        /// <summary>
        /// One enable flag per scene, all false until loaded or set. Only enabled scenes are
        /// written, read or filled from EEPROM.
        /// </summary>
        private static bool[] bDALISceneEn = new bool[16];
        /// <summary>
        /// Each value is read as decimal when bDALISceneDecDataFormat is true and as hex otherwise.
        /// </summary>
        private static String[] sDALISceneValue = new string[16] { "255", "255", "255", "255", "255", "255", "255", "255", "255", "255", "255", "255", "255", "255", "255", "255" };
        private static bool bDALISceneDecDataFormat = true;
        #endregion

        private CommonClassGrp.ItemSeriesInfo[] itemtmp;
        /// <summary>
        /// The defaults match the EEP113 layout. The log block starts at 0x4d (77) and the linear
        /// block at 0x63 (99), so each 16-byte block (77–92 and 99–114) fits without overlap.
        /// </summary>
        private static int uDALISceneLogStartPage = 2;
        private static int uDALISceneLogStartAdr = 0x4d;
        private static int uDALISceneLineStartAdr = 0x63;

        private static byte uDALIShortAdr = 255;

        /// <summary>
        /// Bytes per page. An address is page times this value plus an offset within the page.
        /// </summary>
        private int uchoffsetvalue =256;

        /// <summary>
        /// Number of pages between neighbouring channels when each channel's scenes are stored
        /// separately.
        /// </summary>
        private int upageoffset = 1;

        public DALISceneDim(CommonClassGrp.ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;
        }

        #region 项目数据参数/配置数据属性定义

        public static bool BMdyDALIScene
        {
            get { return DALISceneDim.bMdyDALIScene; }
            set { DALISceneDim.bMdyDALIScene = value; }
        }
        public static bool[] BDALISceneEn
        {
            get { return DALISceneDim.bDALISceneEn; }
            set { DALISceneDim.bDALISceneEn = value; }
        }
        public static String[] SDALISceneValue
        {
            get { return DALISceneDim.sDALISceneValue; }
            set { DALISceneDim.sDALISceneValue = value; }
        }

        public static bool BDALISceneDecDataFormat
        {
            get { return DALISceneDim.bDALISceneDecDataFormat; }
            set { DALISceneDim.bDALISceneDecDataFormat = value; }
        }
        /// <summary>
        /// EEP113使用Page值为2，EEP178使用Page值为5
        /// </summary>
       public static int UDALISceneLogStartPage
        {
           set { uDALISceneLogStartPage = value; }
           get { return uDALISceneLogStartPage; }
        }
       /// <summary>
        /// EEP113使用addr值为0x4d，EEP178使用adr值为0x4d
        /// </summary>
       public static int UDALISceneLogStartAdr
       {
           get { return DALISceneDim.uDALISceneLogStartAdr; }
           set { DALISceneDim.uDALISceneLogStartAdr = value; }
       }

       public static int UDALISceneLineStartAdr
       {
           get { return DALISceneDim.uDALISceneLineStartAdr; }
           set { DALISceneDim.uDALISceneLineStartAdr = value; }
       }

       public static byte UDALIShortAdr
       {
           get { return DALISceneDim.uDALIShortAdr; }
           set { DALISceneDim.uDALIShortAdr = value; }
       }

        #endregion

       public override void EEPROMAdrIdentify()
       {
           // Resets the offsets on every call. For an EEPROM type other than the three listed, the
           // page keeps whatever value the static field last held.
           uDALISceneLogStartAdr = 0x4d;
           uDALISceneLineStartAdr = 0x63;
           uchoffsetvalue = 256;
           upageoffset = 1;
           //113
           if (ProtocolManager.eEEPROMType == EEPROMType.EEP113)
           {
               uDALISceneLogStartPage = 2;
           }
           //178
           else if (ProtocolManager.eEEPROMType == EEPROMType.EEP178)
           {
               // In the EEP178 multi-channel layout with output selection 0 the page is 4; in
               // every other EEP178 case it is 5.
               if (itemtmp[0].UMulCount > 1)
               {
                   if(DALIDT6Item.UDALIOutFatSel ==0)
                   {
                       uDALISceneLogStartPage = 4;
                   }
                   else 
                   {
                       uDALISceneLogStartPage = 5;
                   }
               }
               else 
               {
                 uDALISceneLogStartPage = 5;

               }
           }//EEP179
           else if(ProtocolManager.eEEPROMType == EEPROMType.EEP179)
           {
               if (itemtmp[0].UMulCount > 1)
               {
                   if(DALIDT6Item.UDALIOutFatSel ==0)
                   {
                       uDALISceneLogStartPage = 2;
                   }
                   else 
                   {
                       uDALISceneLogStartPage = 4;
                       // Only this EEP179 case spaces channels 2 pages apart. For example, channel
                       // index 1 starts at (4 + 1*2)*256 = 1536.
                       upageoffset = 2;
                   }
               }
               else 
               {
                 uDALISceneLogStartPage = 4;

               }
           }
       }

        public override void RestoreDefaultValue()
        {
            bDALISceneDecDataFormat = true;
            bMdyDALIScene = false;
            for (int ii = 0; ii < 16; ii++)
            {
                bDALISceneEn[ii] = false;
                sDALISceneValue[ii] = "255";
            }
        }

        public override void WriteAdrDataInfo()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                for (int ii = 0; ii < 16; ii++)
                {
                    bool lbtmp = bDALISceneEn[ii];
                    if (lbtmp)
                    {
                        // The entered value is normalized to a hex string, whichever input format
                        // is in use, before the DALI bytes are built.
                        String lstmp = CovertClass.ConvertHexValue(sDALISceneValue[ii], bDALISceneDecDataFormat);
                        //DTR赋值
                        ClassAdrSpace.DALIParaCMDInfo msg = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xA3, (byte)Convert.ToInt16(lstmp, 16) }, false, "Scene" + ii.ToString(), "", 1);
                        ClassAdrSpace.lstDALICMDInfo.Add(msg);
                        //存储DTR为场景值
                        msg = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { uDALIShortAdr, (byte)(0x40 + ii) }, false, "Scene" + ii.ToString(), "", 2);
                        ClassAdrSpace.lstDALICMDInfo.Add(msg);
                        //查询场景值进行校验
                        msg = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { uDALIShortAdr, (byte)(0xB0 + ii) }, true, "Scene" + ii.ToString(), lstmp, 1);
                        ClassAdrSpace.lstDALICMDInfo.Add(msg);
                    }
                }
            }


            else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
            {


                //EEPROM的通讯方式不需要存储非参数配置到EEPROM中

                for (int ii = 0; ii < 16; ii++)
                {
                    bool lbtmp = bDALISceneEn[ii];
                    if (lbtmp)
                    {
                        String lstmp = CovertClass.ConvertHexValue(sDALISceneValue[ii], bDALISceneDecDataFormat);

                        byte lbAdr = (byte)Convert.ToInt16(lstmp, 16);

                        byte lbAdrLog = lbAdr;

                        byte lbAdrLine = lbAdr;

                        // Whichever curve is active, the entered level is taken as that curve's
                        // value and the other curve's value is computed from it. Both copies
                        // therefore hold the same level.
                        if (DALIDimSetting.BDimCurveLog == true)
                        {
                            lbAdrLog = lbAdr;
                            //转换为线性输出地址处理
                            lbAdrLine = ClassDaliCurve.DALIV_GetPendingCurveLevel(lbAdrLog, (!DALIDimSetting.BDimCurveLog));
                        }
                        else
                        {
                            lbAdrLine = lbAdr;
                            //转换为对数输出地址处理
                            lbAdrLog = ClassDaliCurve.DALIV_GetPendingCurveLevel(lbAdrLine, (!DALIDimSetting.BDimCurveLog));
                        }

                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            // Per-channel addressing. For example, with page 5, channel index 1,
                            // upageoffset 1 and scene 2, the log byte is (5+1)*256 + 77 + 2 =
                            // 1615.
                            ClassAdrSpace.ItemEEPAdr[((uDALISceneLogStartPage + ClassMulInfo.uMulCHindex*upageoffset)*uchoffsetvalue) + uDALISceneLogStartAdr + ii] = lbAdrLog;
                            ClassAdrSpace.ItemEEPAdr[((uDALISceneLogStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALISceneLineStartAdr + ii] = lbAdrLine;
                            ClassAdrSpace.DicRecWriteAdr.Add(((uDALISceneLogStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALISceneLogStartAdr + ii, 1); //scene0-15
                            ClassAdrSpace.DicRecWriteAdr.Add(((uDALISceneLogStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALISceneLineStartAdr + ii, 1); //scene0-15
                        }
                        else 
                        {
                            // Single-block addressing. For example, on EEP113 (page 2), scene 3's
                            // log byte is 2*256 + 77 + 3 = 592 and its linear byte is 512 + 99 + 3
                            // = 614.
                            ClassAdrSpace.ItemEEPAdr[(uDALISceneLogStartPage*uchoffsetvalue) + uDALISceneLogStartAdr + ii] = lbAdrLog;
                            ClassAdrSpace.ItemEEPAdr[(uDALISceneLogStartPage*uchoffsetvalue) + uDALISceneLineStartAdr + ii] = lbAdrLine;
                            // Each written byte's address is also recorded with length 1, so that
                            // this byte is sent to the device.
                            ClassAdrSpace.DicRecWriteAdr.Add((uDALISceneLogStartPage * uchoffsetvalue) + uDALISceneLogStartAdr + ii, 1); //scene0-15
                            ClassAdrSpace.DicRecWriteAdr.Add((uDALISceneLogStartPage * uchoffsetvalue) + uDALISceneLineStartAdr + ii, 1); //scene0-15
                        }

                    }
                }
            }
        }

        public override void ReadAdrDataInfo()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                for (int i = 0; i < sDALISceneValue.Length; i++)
                {
                    bool lbtmp = bDALISceneEn[i];
                    if (lbtmp)
                    {
                        //查询场景值
                        ClassAdrSpace.DALIParaCMDInfo msg = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { uDALIShortAdr, (byte)(0xB0 + i) }, true, "Scene" + i.ToString(), "", 1);
                        ClassAdrSpace.lstDALICMDInfo.Add(msg);
                    }
                }
            }
            else
            {          
                //EEPROM从EEPROM中读配置
                for (int i = 0; i < 16; i++)
                {
                    // Every protocol other than DALI takes this EEPROM path, whereas
                    // WriteAdrDataInfo writes only for ProtocolType.NFC_Programmer. Both copies are
                    // requested, and ReadFillDataInfo picks one by curve.
                    bool lbtmp = bDALISceneEn[i];
                    if (lbtmp)
                    {
                        // The address choice must match WriteAdrDataInfo exactly; otherwise
                        // ReadFillDataInfo reads bytes that were never requested.
                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            ClassAdrSpace.DicReadRecAdr.Add(((uDALISceneLogStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALISceneLogStartAdr + i, 1);
                            ClassAdrSpace.DicReadRecAdr.Add(((uDALISceneLogStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALISceneLineStartAdr + i, 1);
                        }
                        else 
                        {
                            ClassAdrSpace.DicReadRecAdr.Add((uDALISceneLogStartPage * uchoffsetvalue) + uDALISceneLogStartAdr + i, 1);
                            ClassAdrSpace.DicReadRecAdr.Add((uDALISceneLogStartPage * uchoffsetvalue) + uDALISceneLineStartAdr + i, 1);
                        }
                    }
                }
            }    
        }

        public override void ReadFillDataInfo()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                String lstmp;
                // Keys look like "Scene12". Substring(5) yields "12", which indexes
                // sDALISceneValue. Replies are filled whatever the enable flags say.
                foreach (KeyValuePair<string, string> s in ClassAdrSpace.lstDALICMDRead)
                {
                    lstmp = s.Value;
                    if (s.Key.Contains("Scene") && s.Key.Length > 5)
                    {
                        String svalue = s.Key.Substring(5);
                        int ivalue = Convert.ToInt16(svalue);
                        if (bDALISceneDecDataFormat)
                        {
                            // Replies are hex strings. For example, "C8" becomes "200" in decimal
                            // format and is kept as "C8" otherwise.
                            sDALISceneValue[ivalue] = Convert.ToInt16(lstmp, 16).ToString();
                        }
                        else
                        {
                            sDALISceneValue[ivalue] = lstmp;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < 16; i++)
                {
                    bool lbtmp = bDALISceneEn[i];
                    if (lbtmp)
                    {
                        // 255 is only a starting value; one of the branches below always replaces
                        // it with the stored byte.
                        Byte lbA = 255;
                        
                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            // Takes the copy that matches the current dimming curve, so the value
                            // shown is in that curve's terms.
                            if (DALIDimSetting.BDimCurveLog == true)
                            {
                                lbA = ClassAdrSpace.ItemEEPAdr[((uDALISceneLogStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALISceneLogStartAdr + i];
                            }
                            else
                            {
                                lbA = ClassAdrSpace.ItemEEPAdr[((uDALISceneLogStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALISceneLineStartAdr + i];
                            }

                        }
                        else 
                        {
                            if (DALIDimSetting.BDimCurveLog == true)
                            {
                                lbA = ClassAdrSpace.ItemEEPAdr[(uDALISceneLogStartPage * uchoffsetvalue) + uDALISceneLogStartAdr + i];
                            }
                            else
                            {
                                lbA = ClassAdrSpace.ItemEEPAdr[(uDALISceneLogStartPage * uchoffsetvalue) + uDALISceneLineStartAdr + i];
                            }
                        }


                        if (bDALISceneDecDataFormat)
                        {
                            sDALISceneValue[i] = lbA.ToString();
                        }
                        else
                        {
                            // X2 gives two uppercase hex digits. For example, 200 becomes "C8" and
                            // 5 becomes "05".
                            sDALISceneValue[i] = lbA.ToString("X2");
                        }
                    }
                }
            } 
        }

        public override void SaveCFGFile(string sFileName)
        {
            // Flags are stored as 1 or 0. Values pass through ConvertDecData with the current
            // format flag before they are written.
            int itmp = bMdyDALIScene ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DALIPara", "SelectScene", itmp.ToString(), sFileName);
            itmp = bDALISceneDecDataFormat ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("DALIPara", "SceneDataFormat", itmp.ToString(), sFileName);
            for (int i = 0; i < 16; i++)
            {
                itmp = (bDALISceneEn[i]) ? 1 : 0;
                ClassRorWINI.WritePrivateProfileString("DALIPara", "DimScene" + i.ToString() + "En", itmp.ToString(), sFileName);
      
                String sDatavlaue = CovertClass.ConvertDecData(sDALISceneValue[i], bDALISceneDecDataFormat);
                ClassRorWINI.WritePrivateProfileString("DALIPara", "DimScene" + i.ToString(), sDatavlaue, sFileName);
            }
        }
        public override String LoadCFGFile(string sFileName)
        {
            String stmp = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "SelectScene", null);
            if (!String.IsNullOrEmpty(stmp))
            {
                if (Convert.ToInt16(stmp) == 0)
                {
                    bMdyDALIScene = false;
                }
                else
                {
                    bMdyDALIScene = true;
                }
            }
            // The format flag is loaded before the values because GetCFGData interprets each value
            // using it.
            stmp = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "SceneDataFormat", null);
            if (!String.IsNullOrEmpty(stmp))
            {
                if (Convert.ToInt16(stmp) == 0)
                {
                    bDALISceneDecDataFormat = false;
                }
                else
                {
                    bDALISceneDecDataFormat = true;
                }
            }
            for (int i = 0; i < 16; i++)
            {
                stmp = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimScene" + i.ToString(), null);
                // A missing or empty key leaves the current setting unchanged. A non-numeric flag
                // makes Convert.ToInt16 throw a FormatException, and any nonzero number counts as
                // true.
                if (stmp != "" && stmp != null)
                {
                    String ss = CovertClass.GetCFGData(stmp, bDALISceneDecDataFormat);
                    sDALISceneValue[i]=ss;
                }
                stmp =ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimScene" + i.ToString() + "En", null);
                if (stmp != "" && stmp != null)
                {
                    if (Convert.ToInt16(stmp) == 0)
                    {
                        bDALISceneEn[i]=false;
                    }
                    else
                    {
                        bDALISceneEn[i]=true;
                    }
                }
            }
            // Always reports no error.
            return String.Empty;
        }
    }
}
