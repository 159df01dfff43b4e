/*
 * Keeps the DALI group membership settings as two static bitmask bytes, one for groups 0 to 7 and
 * one for groups 8 to 15. It moves them between an INI config file, the device EEPROM image used
 * by the NFC programmer, and the command queues used by the DALI programmer. EEPROMAdrIdentify
 * picks the EEPROM start page and per-channel stride, and the NFC write, read and fill methods
 * compute their addresses from that page. On the DALI path, writes and reads are queued in
 * ClassAdrSpace.lstDALICMDInfo, and replies are parsed from lstDALICMDRead. Every transfer does
 * nothing unless bMdyDALIGroup is set.
 */
using System;
using System.Windows.Forms;
using DALRIVIK;
using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
	public class DALIGroup:ItemBase
	{

		/// <summary>
		/// Gate for all three transfer methods; RestoreDefaultValue clears it, and the config file
		/// stores it as GrpAddEn.
		/// </summary>
		private static bool bMdyDALIGroup = false;
		public static bool BMdyDALIGroup { 
			get { return DALIGroup.bMdyDALIGroup; }
			set { DALIGroup.bMdyDALIGroup = value; }
		}
		/// <summary>
		/// All state here is static, so every DALIGroup instance reads and writes the same masks
		/// and layout.
		/// </summary>
		private static byte uGroup0to7Value = 0;
		public static byte UGroup0to7Value { 
			get { return DALIGroup.uGroup0to7Value; }
			set { DALIGroup.uGroup0to7Value = value; }
		}
		private static byte uGroup8to15Value = 0;
		public static byte UGroup8to15Value { 
			get { return DALIGroup.uGroup8to15Value; }
			set { DALIGroup.uGroup8to15Value = value; }
		}
		/// <summary>
		/// When false, the NFC write stores zero in both mask bytes instead of the chosen groups.
		/// </summary>
		private static bool bJoinGroup = true;
		public static bool BJoinGroup { 
			get { return DALIGroup.bJoinGroup; }
			set { DALIGroup.bJoinGroup = value; }
		}
		/// <summary>
		/// An EEPROM address is page * uchoffsetvalue + byte offset, so page 2 puts the two masks
		/// at 2*256+71 = 583 and 584.
		/// </summary>
		private static int uDALIGroupStartPage = 2;
		public static int UDALIGroupStartPage { 
			get { return DALIGroup.uDALIGroupStartPage; }
			set { DALIGroup.uDALIGroupStartPage = value; }
		}
		private static int uGroup0to7Adr = 71;
		public static int UGroup0to7Adr { 
			get { return DALIGroup.uGroup0to7Adr; }
			set { DALIGroup.uGroup0to7Adr = value; }
		}
		private static int uGroup8to15Adr = 72;
		public static int UGroup8to15Adr { 
			get { return DALIGroup.uGroup8to15Adr; }
			set { DALIGroup.uGroup8to15Adr = value; }
		}
		/// <summary>
		/// Bytes per page in the address formula; 0x100 is 256.
		/// </summary>
		private int uchoffsetvalue = 0x100;
		/// <summary>
		/// Pages between consecutive channels when groups are stored per channel.
		/// </summary>
		private int upageoffset = 1;
		private ItemSeriesInfo[] itemtmp;
		public DALIGroup( ItemSeriesInfo[] ic)
			: base(ic)
		{
			itemtmp = ic;

		}
		/// <summary>
		/// Resets the offsets, then chooses the start page. PageSize8 gives page 2. PageSize32
		/// gives page 4 for a multi-channel item with UDALIOutFatSel 0, otherwise page 5.
		/// PageSize16 gives page 2 for multi-channel with selection 0, page 4 with stride 2 for
		/// multi-channel with another selection, and page 4 for a single channel. Any other EEPROM
		/// type keeps the previous start page.
		/// </summary>
		public override void EEPROMAdrIdentify()
		{

			uGroup0to7Adr = 71;
			uGroup8to15Adr = 72;
			uchoffsetvalue = 0x100;
			upageoffset = 1;
			if (ProtocolManager.eEEPROMType == EEPROMType.PageSize8 )
			{
				uDALIGroupStartPage = 2;
			}
			else if (ProtocolManager.eEEPROMType == EEPROMType.PageSize32)
			{
				if (itemtmp[0].UMulCount > 1)
				{
					if(DALIDT6Item.UDALIOutFatSel==0)
					uDALIGroupStartPage = 4;
					else
					uDALIGroupStartPage = 5;
				}
				else
					uDALIGroupStartPage = 5;
			}
			else if (ProtocolManager.eEEPROMType == EEPROMType.PageSize16)
			{
				if (itemtmp[0].UMulCount > 1)
				{
					if(DALIDT6Item.UDALIOutFatSel==0)
					uDALIGroupStartPage = 2;
					else
					{
						uDALIGroupStartPage = 4;
						// upageoffset is reset to 1 above and set to 2 only here, so the
						// per-channel stride is one page in every other case.
						upageoffset = 2;

					}
				}
				else
					uDALIGroupStartPage = 4;
			}
				
		}
		/// <summary>
		/// Only the flag and both masks are cleared; bJoinGroup and the address layout keep their
		/// values.
		/// </summary>
		public override void RestoreDefaultValue()
		{
			bMdyDALIGroup = false;

			uGroup0to7Value = 0;
			uGroup8to15Value = 0;
		}
		public override void WriteAdrDataInfo()
		{
			if (bMdyDALIGroup)
			{
				byte BS0B7 = uGroup0to7Value;
				byte BS8B15 = uGroup8to15Value;
				if (!bJoinGroup)
				{
					BS0B7 = 0;
					BS8B15 = 0;
				}

				// Each byte becomes an 8-character bit string with group 0 or 8 as the leftmost
				// bit, as WriteGrpPara reads it. For example, 0x05 gives "10100000". The low
				// string comes first in the 16-character string.
				string sBinJoinLog = Convert.ToString(ClassGroup.BitChange(uGroup0to7Value), 2).PadLeft(8, '0');
				string sBinJoinHight = Convert.ToString(ClassGroup.BitChange(uGroup8to15Value), 2).PadLeft(8, '0');
				// Each returned string is parsed as hex into one command byte; entry 1 is labelled
				// Group8to15 and every other index Group0to7.
				System.Collections.Generic.List<string> lst = ClassGroup.WriteGrpPara(sBinJoinLog+ sBinJoinHight);

				if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
				{
					for (int i = 0; i < lst.Count; i++)
					{
						string sTmp = "Group0to7";
						if (i == 1)
						{
							sTmp = "Group8to15";
						}
						// Each command carries the device short address followed by the parsed
						// value.
						ClassAdrSpace.DALIParaCMDInfo cDall = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, (byte)Convert.ToInt16(lst[i],16) }, false, sTmp, "", 2);

						ClassAdrSpace.lstDALICMDInfo.Add(cDall);
					}
					// One closing command goes after the group values, labelled GroupSend.
					ClassAdrSpace.DALIParaCMDInfo cDall2 = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xc1 }, false, "GroupSend", "", 1);
					ClassAdrSpace.lstDALICMDInfo.Add(cDall2);

					
				}
				else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
				{

					// Repeats the join choice for the NFC path, so unjoined devices get both bytes
					// written as zero.
					if (!bJoinGroup)
					{
						BS0B7 = 0;
						BS8B15 = 0;

					}
					else
					{
						BS0B7 = uGroup0to7Value;
						BS8B15 = uGroup8to15Value;


					}
					

					// Per-channel storage adds the channel index times the stride to the start
					// page. For example, PageSize32 with four channels and selection 1 gives page
					// 5 and stride 1, so channel 2 writes (5+2)*256+71 = 1863 and 1864.
					if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
					{
						ClassAdrSpace.ItemEEPAdr[(uDALIGroupStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue + uGroup0to7Adr] = BS0B7;
						ClassAdrSpace.ItemEEPAdr[(uDALIGroupStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue + uGroup8to15Adr] = BS8B15;

						// Each written byte is recorded separately with value 1, while the read
						// path registers one entry with value 2 at the 0–7 address, whose 8–15
						// byte follows at the next address.
						ClassAdrSpace.DicRecWriteAdr.Add((uDALIGroupStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue + uGroup0to7Adr, 1);
						ClassAdrSpace.DicRecWriteAdr.Add((uDALIGroupStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue + uGroup8to15Adr, 1);
					}
					else
					{
						ClassAdrSpace.ItemEEPAdr[uDALIGroupStartPage * uchoffsetvalue + uGroup0to7Adr] = BS0B7;
						ClassAdrSpace.ItemEEPAdr[uDALIGroupStartPage * uchoffsetvalue + uGroup8to15Adr] = BS8B15;

						ClassAdrSpace.DicRecWriteAdr.Add(uDALIGroupStartPage * uchoffsetvalue + uGroup0to7Adr, 1);
						ClassAdrSpace.DicRecWriteAdr.Add(uDALIGroupStartPage * uchoffsetvalue + uGroup8to15Adr, 1);
					}
				}


			}


		}
		public override void ReadAdrDataInfo()
		{
			if (bMdyDALIGroup)
			{
				if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
				{
					// Queues two query commands flagged true, labelled so that ReadFillDataInfo
					// can match their replies by key.
					ClassAdrSpace.DALIParaCMDInfo cDall = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xc0 }, true, "Group0to7", "", 1);

					ClassAdrSpace.lstDALICMDInfo.Add(cDall);
					cDall = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xc1 }, true, "Group8to15", "", 1);

					ClassAdrSpace.lstDALICMDInfo.Add(cDall);

				}
				else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
				{

			


					if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
					{
						ClassAdrSpace.DicReadRecAdr.Add((uDALIGroupStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue + uGroup0to7Adr, 2);
					}
					else
					{
						ClassAdrSpace.DicReadRecAdr.Add(uDALIGroupStartPage * uchoffsetvalue + uGroup0to7Adr, 2);
					}
				}
			}


		}
		public override void ReadFillDataInfo()
		{
			if (bMdyDALIGroup)
			{
				if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
				{
					// Replies are hex strings. Convert.ToInt16 followed by a byte cast keeps the
					// low 8 bits, so "1FF" yields 0xFF, and a reply that is not hex throws
					// FormatException.
					foreach (System.Collections.Generic.KeyValuePair<string,string> pair in ClassAdrSpace.lstDALICMDRead)
					{
						string sTmpKey = pair.Key;
						if (pair.Key.Contains("Group"))
						{
							string sTmpValue = pair.Value;
							if (sTmpKey == "Group0to7")
							{
								uGroup0to7Value = (byte)Convert.ToInt16(sTmpValue, 16);
							}
							else if (sTmpKey == "Group8to15")
							{
								uGroup8to15Value = (byte)Convert.ToInt16(sTmpValue, 16);
							}
						}

					}
				}
				else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
				{
					// Reads the shared-page bytes first, then overwrites them from the channel's
					// page when storage is per channel, matching the write path's choice.
					uGroup0to7Value = ClassAdrSpace.ItemEEPAdr[uDALIGroupStartPage * uchoffsetvalue + uGroup0to7Adr];
					uGroup8to15Value = ClassAdrSpace.ItemEEPAdr[uDALIGroupStartPage * uchoffsetvalue + uGroup8to15Adr];

					if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
					{
						uGroup0to7Value = ClassAdrSpace.ItemEEPAdr[(uDALIGroupStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue + uGroup0to7Adr];
						uGroup8to15Value = ClassAdrSpace.ItemEEPAdr[(uDALIGroupStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue + uGroup8to15Adr];
					}


				}
			}
		}
		/// <summary>
		/// Writes four keys under DALIPara: the two flags as 1 or 0, and each mask as two uppercase
		/// hex digits, so 5 is saved as "05".
		/// </summary>
		public override void SaveCFGFile(string sFileName)
		{
			int nTmp = bMdyDALIGroup ? 1 : 0;
			ClassRorWINI.WritePrivateProfileString("DALIPara", "GrpAddEn", nTmp.ToString(), sFileName);

			nTmp = bJoinGroup ? 1 : 0;
			ClassRorWINI.WritePrivateProfileString("DALIPara", "GrpJoinEn", nTmp.ToString(), sFileName);
			ClassRorWINI.WritePrivateProfileString("DALIPara", "GrpJoin0to7", uGroup0to7Value.ToString("X2"), sFileName);
			ClassRorWINI.WritePrivateProfileString("DALIPara", "GrpJoin8to15", uGroup8to15Value.ToString("X2"), sFileName);

		}
		/// <summary>
		/// A key that is missing or empty leaves its current value unchanged. Any nonzero number
		/// turns a flag on, and a value that is not a number throws. The method returns an empty
		/// string in every case that completes.
		/// </summary>
		public override string LoadCFGFile(string sFileName)
		{
			string sTmp = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "GrpAddEn", null);
			if (!string.IsNullOrEmpty(sTmp))
			{
				if (Convert.ToInt16(sTmp) == 0)
				{
					bMdyDALIGroup = false;
				}
				else
				{

					bMdyDALIGroup = true;
				}
			}

			sTmp = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "GrpJoinEn", null);
			if (!string.IsNullOrEmpty(sTmp))
			{
				if (Convert.ToInt16(sTmp) == 0)
				{
					bJoinGroup = false;
				}
				else
				{

					bJoinGroup = true;
				}
			}

			sTmp = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "GrpJoin0to7", null);
			if (!string.IsNullOrEmpty(sTmp))
			{
				uGroup0to7Value = (byte)Convert.ToInt16(sTmp, 16);
			}

			sTmp = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "GrpJoin8to15", null);
			if (!string.IsNullOrEmpty(sTmp))
			{
				uGroup8to15Value = (byte)Convert.ToInt16(sTmp, 16);
			}
			return string.Empty;
		}
	}
}
