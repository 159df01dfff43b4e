using FEDM.Core.TagHandler;
using System;
using System.Collections.Generic;
using CommonClassGrp;

namespace Communication
{
    /// <summary>
    /// 标签存储读写: byte addresses over the tag's 4-byte blocks (address = block*4 + offset).
    /// </summary>
    public partial class NfcFEIGWapper
    {
        /// <summary>
        /// 写数据: writes data at byte address EepromAdr. A range that does not start or end on a
        /// block boundary keeps the other bytes of its first and last blocks. CodeID and uRepflag
        /// are not used by the tag. Returns 0 on success, 0xFF with Errflag set otherwise.
        /// </summary>
        public uint ProgrammTransmit(string CodeID, uint EepromAdr, byte[] data, ref string Errflag, int uRepflag = 1)
        {
            return TagTransmit(delegate (TH_ISO15693 tag, ref string sErr)
            {
                uint uOffset = EepromAdr % 4;
                uint uBlocklen = (uOffset + (uint)data.Length + 3) / 4;
                byte[] uBlockData = new byte[uBlocklen * 4];
                if (uOffset != 0 || (data.Length % 4) != 0)
                {
                    byte[] uReadByte;
                    if (ReadMultipleBlocks(tag, EepromAdr / 4, uBlocklen, out uReadByte) != 0)
                    {
                        sErr = "No response!";
                        return 0xFF;
                    }
                    if (uReadByte.Length < uBlockData.Length)
                    {
                        sErr = "Response Error!";
                        return 0xFF;
                    }
                    Array.Copy(uReadByte, uBlockData, uBlockData.Length);
                }
                Array.Copy(data, 0, uBlockData, uOffset, data.Length);
                return WriteMultipleBlocks(tag, uBlockData, EepromAdr / 4, uBlocklen) == 0 ? 0u : 0xFF;
            }, out Errflag);
        }

        /// <summary>
        /// 读数据: reads Length bytes from byte address EepromAdr. BlockSize is the tag's block
        /// size (4). On failure ReadData is empty, Errflag set and 0xFF returned.
        /// </summary>
        public uint ReadfromTransmit(string CodeID, uint EepromAdr, uint Length, string wdata,
            out uint BlockSize, out byte[] ReadData, out string Errflag)
        {
            BlockSize = 4;
            byte[] uData = new byte[0];
            uint Res = TagTransmit(delegate (TH_ISO15693 tag, ref string sErr)
            {
                uint uOffset = EepromAdr % 4;
                byte[] uReadByte;
                if (ReadMultipleBlocks(tag, EepromAdr / 4, (uOffset + Length + 3) / 4, out uReadByte) != 0)
                {
                    sErr = "No response!";
                    return 0xFF;
                }
                if (uReadByte.Length < uOffset + Length)
                {
                    sErr = "Response Error!";
                    return 0xFF;
                }
                uData = new byte[Length];
                Array.Copy(uReadByte, uOffset, uData, 0, Length);
                return 0;
            }, out Errflag);
            ReadData = uData;
            return Res;
        }

        private delegate uint TagAccess(TH_ISO15693 tag, ref string Errflag);

        /// <summary>
        /// 标签访问: runs one access on the first tag of the inventory. An exception gives
        /// "Exception error!", a failure without a message (also: no tag) "No response!". Returns
        /// the access's result, 0 on success, else 0xFF.
        /// </summary>
        private uint TagTransmit(TagAccess access, out string Errflag)
        {
            uint Res = 0xFF;
            Errflag = "";
            try
            {
                foreach (TH_Base tag in this.listTagHandler)
                {
                    Res = access((TH_ISO15693)tag, ref Errflag);
                    break;
                }
            }
            catch
            {
                Errflag = "Exception error!";
            }
            if (Res != 0 && Errflag == "")
            {
                Errflag = "No response!";
            }
            return Res;
        }

        /// <summary>
        /// 标签系统信息: ISO 15693 Extended Get System Information (22 3B, asking for DSFID, AFI,
        /// memory size and IC reference) to the first inventoried tag. On failure the outputs are
        /// the defaults: empty UID, 2048 bytes, IC reference 0x24.
        /// </summary>
        public uint GetSystemInformationTag(out string ReaderUID, out int Memsize, out int NfcIcRef)
        {
            uint Res = 0xFF;
            ReaderUID = "";
            Memsize = 2048;
            NfcIcRef = 0x24;
            try
            {
                foreach (KeyValuePair<string, TH_Base> tag in this.tagList)
                {
                    byte[] cmdbyte = null;
                    byte[] blockaddr = ClassFuncation.GetHexStringBytes("223B0F" + ReverseChar(tag.Key));
                    // reply: flags, info flags, UID(8), DSFID, AFI, blocks-1 (2, LSB first), block size-1, IC ref, CRC(2)
                    int res = ((TH_ISO15693)tag.Value).TransparentCommand(2, 18 * 8, 0, 0, 0, blockaddr, out cmdbyte);
                    if (res == 0 && cmdbyte.Length >= 18 && cmdbyte[1] == 0x0F)
                    {
                        ReaderUID = tag.Key;
                        Memsize = (cmdbyte[12] + cmdbyte[13] * 256 + 1) * ((cmdbyte[14] & 0x1F) + 1);
                        NfcIcRef = cmdbyte[15];
                        Res = 0;
                    }
                    break;
                }
            }
            catch
            {
                Res = 0xFF;
            }
            return Res;
        }
    }
}
